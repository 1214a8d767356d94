/*
 * Defines the HSRP message layout as one-byte fields, an 8-byte authentication block and a 4-byte
 * virtual IP address, with offsets chained from the sizes. Static readonly initializers run in
 * textual order, so the sizes must stay above the offsets.
 */
using System;

namespace MelbeTra
{
    public struct HSRPFields
    { 
        public static readonly int Version = 1;//协议版本
        public static readonly int Opcode = 1;//操作码
        public static readonly int State = 1;//状态
        public static readonly int Hellotime = 1;//Hello包之间的秒数
        public static readonly int Holdtime = 1;//和保持时间相关联的Hello包的次数
        public static readonly int Priority = 1;//备用组中路由器的优先级
        public static readonly int Group = 1;//备用组号（0至255）
        public static readonly int ResBits = 1;//保留8位
        public static readonly int AuthenticationData = 8;//明文8位，必须。默认“Cisco”
        public static readonly int VirtualIPAddress = 4;//备用组使用的IP地址


        /// <summary>
        /// Worked offsets: version 0 through the reserved byte at 7, one byte apart; authentication
        /// data 8; virtual IP 16; the header ends at 20.
        /// </summary>
        public static readonly int VersionPostion = 0;//协议版本
        public static readonly int OpcodePostion = VersionPostion+Version;//操作码
        public static readonly int StatePostion = OpcodePostion+Opcode;//状态
        public static readonly int HellotimePostion = StatePostion+State;//Hello包之间的秒数
        public static readonly int HoldtimePostion = HellotimePostion + Hellotime;//和保持时间相关联的Hello包的次数
        public static readonly int PriorityPostion = HoldtimePostion + Holdtime;//备用组中路由器的优先级
        public static readonly int GroupPostion = PriorityPostion + Priority;//备用组号（0至255）
        public static readonly int ResBitsPostion = GroupPostion + Group;//保留8位
        public static readonly int AuthenticationDataPostion = ResBitsPostion + ResBits;//明文8位，必须。默认“Cisco”
        public static readonly int VirtualIPAddressPostion = AuthenticationDataPostion + AuthenticationData;//备用组使用的IP地址
        public static readonly int PacketHeadLength = VirtualIPAddressPostion + VirtualIPAddress;//协议头长度
        /// <summary>
        /// Equal to PacketHeadLength: the payload begins where the 20-byte header ends.
        /// </summary>
        public static readonly int PayloadPostion = VirtualIPAddressPostion + VirtualIPAddress;//HSRP嵌套的协议位置
    }
}
