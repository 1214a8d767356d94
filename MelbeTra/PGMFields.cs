using System;

namespace MelbeTra
{
    /// <summary>
    /// PGM字段
    /// </summary>
    public struct PGMFields
    {
        /// <summary>
        /// 源端口
        /// </summary>
        public static readonly int SourcePort;
        /// <summary>
        /// 目的端口
        /// </summary>
        public static readonly int DestinationPort;
        /// <summary>
        /// 标志
        /// </summary>
        public static readonly int Flags;
        /// <summary>
        /// 选项
        /// </summary>
        public static readonly int Options;
        /// <summary>
        /// 校验和
        /// </summary>
        public static readonly int Checksum;
        /// <summary>
        /// 全局ID
        /// </summary>
        public static readonly int GlobalSourceID;
        /// <summary>
        /// 数据区域长度
        /// </summary>
        public static readonly int TSDULength;
        
        /// <summary>
        /// 源端口在数据中的位置
        /// </summary>
        public static readonly int SourcePortPostion;
        /// <summary>
        /// 目的端口
        /// </summary>
        public static readonly int DestinationPortPostion;
        /// <summary>
        /// 标志
        /// </summary>
        public static readonly int FlagsPostion;
        /// <summary>
        /// 选项
        /// </summary>
        public static readonly int OptionsPostion;
        /// <summary> 
        /// 校验和
        /// </summary>
        public static readonly int ChecksumPostion;
        /// <summary>
        /// 全局ID
        /// </summary>
        public static readonly int GlobalSourceIDPostion;
        /// <summary>
        /// 数据区域长度
        /// </summary>
        public static readonly int TSDULengthPostion;
        /// <summary>
        /// 负载
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// 头部长度
        /// </summary>
        public static readonly int PacketHeadLength;
        static PGMFields()
        {
            SourcePort = 2;
            DestinationPort = 2;
            Flags = 1;
            Options = 1;
            Checksum = 2;
            GlobalSourceID = 6;
            TSDULength = 2;
            
            SourcePortPostion = 0;
            DestinationPortPostion = SourcePortPostion + SourcePort;
            FlagsPostion = DestinationPortPostion + DestinationPort;
            OptionsPostion = FlagsPostion + Flags;
            ChecksumPostion = OptionsPostion + Options;
            GlobalSourceIDPostion = ChecksumPostion + Checksum;
            TSDULengthPostion = GlobalSourceIDPostion + GlobalSourceID;
            PacketHeadLength = TSDULengthPostion + TSDULength;
            PayloadPostion = TSDULengthPostion + TSDULength;
        }
    }


}
