/*
 * Reads the fields of an HSRP message from a byte array, at fixed offsets given by HSRPFields.
 * Each property reads rawData on every access rather than parsing once, so replacing rawData
 * changes all values. The enum properties cast the raw byte, so an unknown opcode or state still
 * yields a value. PacketHeadLength is the constant from HSRPFields, not anything read from the
 * data, and PayloadData is whatever follows HSRPFields.PayloadPostion.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// VirtualIPAddress builds an address string with ByteConvert.getIPv4Address and parses it
    /// through IPAddress.Parse. AuthenticationData is at most HSRPFields.AuthenticationData bytes,
    /// fewer if the array ends first.
    /// </summary>
    public class HSRPPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        /// <summary>
        /// Keeps the caller's array as it is; nothing is checked or copied.
        /// </summary>
        public HSRPPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength { get { return HSRPFields.PacketHeadLength; } }

        /// <summary>
        /// HSRP版本
        /// </summary>
        public byte Version { get { return rawData[HSRPFields.VersionPostion]; } }

        /// <summary>
        /// HSRPOpcode
        /// </summary>
        public HsrpOpcodeType Opcode { get { return (HsrpOpcodeType)rawData[HSRPFields.OpcodePostion]; } }

        /// <summary>
        /// HSRPState
        /// </summary>
        public HsrpStateType State { get { return (HsrpStateType)rawData[HSRPFields.StatePostion]; } }

        /// <summary>
        /// HSRP消息之间的毫秒数
        /// </summary>
        public byte Hellotime { get { return rawData[HSRPFields.HellotimePostion]; } }

        /// <summary>
        /// 当前备用路由器有效状态
        /// </summary>
        public byte Holdtime { get { return rawData[HSRPFields.HoldtimePostion]; } }

        /// <summary>
        /// HSRP备选优先级
        /// </summary>
        public byte Priority { get { return rawData[HSRPFields.PriorityPostion]; } }

        /// <summary>
        /// HSRP备用路由器组号
        /// </summary>
        public byte Group { get { return rawData[HSRPFields.GroupPostion]; } }

        /// <summary>
        /// 保留域，一般设置为0
        /// </summary>
        public byte ResBits { get { return rawData[HSRPFields.ResBitsPostion]; } }

        /// <summary>
        /// 认证数据
        /// </summary>
        public byte[] AuthenticationData { get { return rawData.Skip(HSRPFields.AuthenticationDataPostion).Take(HSRPFields.AuthenticationData).ToArray(); } }

        /// <summary>
        /// HSRP备用路由器IP地址
        /// </summary>
        public System.Net.IPAddress VirtualIPAddress { get { return System.Net.IPAddress.Parse(ByteConvert.getIPv4Address(rawData, HSRPFields.VirtualIPAddressPostion)); } }


        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData { get { return rawData.Skip(HSRPFields.PayloadPostion).ToArray(); } }
    }
}
