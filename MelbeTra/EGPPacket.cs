using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// EGP(Exterior Gateway Protocol, 外部网关协议)
    /// </summary>
    public class EGPPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public EGPPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 头部长度
        /// </summary>
        public int PacketHeadLength
        {
            get { return this.rawData.Length; }
        }

        /// <summary>
        /// 协议的版本
        /// </summary>
        public byte Version
        {
            get { return rawData[EGPFields.VersionPostion]; }
        }

        /// <summary>
        /// 协议的类型
        /// </summary>
        public EgpType Type
        {
            get { return (EgpType)rawData[EGPFields.TypePostion]; }
        }

        /// <summary>
        /// 编码::标识消息的类型
        /// </summary>
        public byte Code
        {
            get { return rawData[EGPFields.CodePostion]; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public byte Status
        {
            get { return rawData[EGPFields.StatusPostion]; }
        }

        /// <summary>
        /// 16位的校验和，采用反码算术运算对帧头中所有的数值加总后的结果
        /// </summary>
        public ushort Checksum
        {
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, EGPFields.ChecksumPostion, EGPFields.Checksum)); }
        }


        /// <summary>
        /// 自治系统号
        /// </summary>
        public ushort AutonomousSystem
        {
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, EGPFields.AutonomousSystemPostion, EGPFields.AutonomousSystem)); }
        }

        /// <summary>
        /// 报文的序列号
        /// </summary>
        public ushort Sequence
        {
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, EGPFields.SequencePostion, EGPFields.Sequence)); }
        }


        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            get { return rawData.Skip(EGPFields.PayloadPostion).ToArray(); }
        }

    }

    /// <summary>
    /// EGP字段
    /// </summary>
    public struct EGPFields
    {
        /// <summary>
        /// 版本的长度，1个八位字节
        /// </summary>
        public static readonly int Version;
        /// <summary>
        /// 类型的长度，1个八位字节
        /// </summary>
        public static readonly int Type;
        /// <summary>
        /// 编码的长度，1个八位字节
        /// </summary>
        public static readonly int Code;

        /// <summary>
        /// 状态的长度，1个八位字节
        /// </summary>
        public static readonly int Status;

        /// <summary>
        /// 校验和的长度，2个八位字节
        /// </summary>
        public static readonly int Checksum;

        /// <summary>
        /// 自治系统号的长度，2个八位字节
        /// </summary>
        public static readonly int AutonomousSystem;

        /// <summary>
        /// 序列号的长度，2个八位字节
        /// </summary>
        public static readonly int Sequence;

        /// <summary>
        /// 版本的相对EGP起始位置
        /// </summary>
        public static readonly int VersionPostion;
        /// <summary>
        /// 类型的相对EGP起始位置
        /// </summary>
        public static readonly int TypePostion;
        /// <summary>
        /// 编码的相对EGP起始位置
        /// </summary>
        public static readonly int CodePostion;

        /// <summary>
        /// 状态的相对EGP起始位置
        /// </summary>
        public static readonly int StatusPostion;

        /// <summary>
        /// 校验和的相对EGP起始位置
        /// </summary>
        public static readonly int ChecksumPostion;

        /// <summary>
        /// 自治系统的相对EGP起始位置
        /// </summary>
        public static readonly int AutonomousSystemPostion;

        /// <summary>
        /// 序列号的相对EGP起始位置
        /// </summary>
        public static readonly int SequencePostion;

        /// <summary>
        /// 数据的相对EGP起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        static EGPFields()
        {
            Version = 1;
            Type = 1;
            Code = 1;
            Status = 1;
            Checksum = 2;
            AutonomousSystem = 2;
            Sequence = 2;

            VersionPostion = 0;
            TypePostion = VersionPostion + Version;
            CodePostion = TypePostion + Type;
            StatusPostion = CodePostion + Code;
            ChecksumPostion = StatusPostion + Status;
            AutonomousSystemPostion = ChecksumPostion + Checksum;
            SequencePostion = AutonomousSystemPostion + AutonomousSystem;
            PayloadPostion = SequencePostion + Sequence;
        }
    }
}
