using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// DCAP(数据采集与分析协议Data Collection & Analyze Protocol)是系统在进行数据流传输时具有统一认可的数据流格式
    /// </summary>
    public class DCAPPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData { get; set; }
        public DCAPPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 头部字段的长度
        /// </summary>
        public int PacketHeadLength
        {
            get { return DCAPFields.PacketHeadLength; }
        }
        /// <summary>
        /// 协议的版本
        /// </summary>
        public byte ProtocolVersion
        {
            get { return rawData[DCAPFields.ProtocolVersionPostion]; }
        }
        /// <summary>
        /// 传输协议类型
        /// </summary>
        public DCAPType Protocol
        {
            get { return (DCAPType)((this.ProtocolVersion & 0xF0) >> 4); }
        }
        /// <summary>
        /// 采集的报文内部版本
        /// </summary>
        public int Version
        {
            get { return this.ProtocolVersion & 0x0F; }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public DCAPType Type
        {
            get { return (DCAPType)(rawData[DCAPFields.TypePostion]); }
        }
        /// <summary>
        /// 消息长度
        /// </summary>
        public ushort Length
        {
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DCAPFields.LengthPostion, DCAPFields.Length)); }
        }
        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            get { return rawData.Skip(DCAPFields.PayloadPostion).ToArray(); }
        }
    }
    /// <summary>
    /// DCAP字段
    /// </summary>
    public struct DCAPFields
    {
        /// <summary>
        /// 版本，1个八位字节
        /// </summary>
        public static readonly int Version;
        /// <summary>
        /// 协议类型，1个八位字节
        /// </summary>
        public static readonly int Protocol;
        /// <summary>
        /// 协议类型及版本，1个八位字节
        /// </summary>
        public static readonly int ProtocolVersion;
        /// <summary>
        /// 类型，1个八位字节
        /// </summary>
        public static readonly int Type;
        /// <summary>
        /// 长度，2个八位字节
        /// </summary>
        public static readonly int Length;
        /// <summary>
        /// 协议类型及版本相对DCAP数据起始位置
        /// </summary>
        public static readonly int ProtocolVersionPostion;
        /// <summary>
        /// 类型的相对起始位置
        /// </summary>
        public static readonly int TypePostion;
        /// <summary>
        /// 长度的相对起始位置
        /// </summary>
        public static readonly int LengthPostion;
        /// <summary>
        /// 数据的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// DCAP头部的长度
        /// </summary>
        public static readonly int PacketHeadLength;
        static DCAPFields()
        {
            Version = 1;
            Protocol = 1;
            ProtocolVersion = 1;
            Type = 1;
            Length = 2;
            
            ProtocolVersionPostion = 0;
            TypePostion =  ProtocolVersionPostion +  ProtocolVersion;
            LengthPostion=TypePostion + Type;
            PayloadPostion = LengthPostion + Length;
            PacketHeadLength = LengthPostion + Length;
        }
    }
}
