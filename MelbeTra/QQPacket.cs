/*
 * Reads the header of a QQ protocol packet from a byte array, at offsets defined by QqFields.
 * Every property reads rawData again on each access. Command casts its two bytes to QqCommandType,
 * and Commandzh_CN passes that value to ByteConvert.QQCommandToZH_CN for a Chinese label.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// PacketHeadLength returns the whole buffer length, not a header size, and PayloadData runs
    /// from QqFields.PayloadPostion to the end of the array.
    /// </summary>
    public class QqPacket
    {
        public byte[] rawData
        {
            set;
            get;
        }

        /// <summary>
        /// The array is stored as given; the getters read whatever bytes sit at their offsets,
        /// whether or not Flag holds 0x02.
        /// </summary>
        public QqPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength { get { return rawData.Length; } }

        /// <summary>
        /// 包起始标记固定为0x02
        /// </summary>
        public byte Flag { get { return rawData[QqFields.FlagPostion]; } }

        /// <summary>
        /// QQ 协议版本信息（0x0802）
        /// </summary>
        public ushort Version { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, QqFields.VersionPostion, QqFields.Version)); } }


        /// <summary>
        /// 命令
        /// </summary>
        public QqCommandType Command { get { return (QqCommandType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, QqFields.CommandPostion, QqFields.Command)); } }

        /// <summary>
        /// 包序列，每发送一个新的非重发包+1
        /// </summary>
        public ushort Sequence { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, QqFields.SequencePostion, QqFields.Sequence)); } }

        /// <summary>
        /// QQ号
        /// </summary>
        public int QQNumber { get { return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, QqFields.QQNumberPostion, QqFields.QQNumber)); } }

        /// <summary>
        /// QQ命令 中文翻译
        /// </summary>
        public string Commandzh_CN { get { return ByteConvert.QQCommandToZH_CN(Command); } }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData { get { return rawData.Skip(QqFields.PayloadPostion).ToArray(); } }
    }
}
