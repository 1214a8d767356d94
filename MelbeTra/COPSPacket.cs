/*
 * Reads COPS header fields straight from a byte array on each property access, using the offsets
 * in COPSFields. Nothing is parsed or checked when the object is built. Getters that index the
 * array directly throw if it is shorter than the byte they read.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// COPS数据包
    /// </summary>
    public class COPSPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public COPSPacket(byte[] data)
        {
            // Stores the caller's array reference, not a copy, so later changes to that array show
            // in every getter.
            rawData = data;
        }

        /// <summary>
        /// 头部长度
        /// </summary>
        public int PacketHeadLength
        {
            // Returns the whole array length, header and payload together, not just the 8-byte
            // header.
            get { return rawData.Length; }
        }

        /// <summary>
        ///  版本和保留位S
        /// </summary>
        private byte VersionReservedS
        {
            get { return rawData[COPSFields.VersionReservedSPostion]; }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public int Version
        {
            // Version is the high four bits of the first byte: for 0x11, (0x11 & 0xF0) >> 4 gives
            // 1.
            get { return (rawData[COPSFields.VersionReservedSPostion] & 0xF0) >> 4; }
        }

        /// <summary>
        /// 保留位S:0表示PEP向PDP发送消息、1表示是对上一个查询消息的响应
        /// </summary>
        public int S
        {
            // S is only the lowest bit of that same byte, so 0x11 gives 1 and 0x10 gives 0.
            get { return rawData[COPSFields.VersionReservedSPostion] & 0x01; }
        }

        /// <summary>
        /// 操作码,标识COPS消息的作用
        /// </summary>
        public CopsOpcodeType Opcode
        {
            get { return (CopsOpcodeType)rawData[COPSFields.OpcodePostion]; }
        }

        /// <summary>
        /// 客户端类型，当客户端有多种时借助该字段进行区分
        /// </summary>
        public CopsClientType ClientType
        {
            get
            {
                // Takes the two bytes at offset 2 and converts them with ByteConvert.ToUInt16
                // before casting to the client type enum.
                return (CopsClientType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, COPSFields.ClientTypePostion, COPSFields.ClientType));
            }
        }

        /// <summary>
        /// 表示整个消息的长度，以字节为单位
        /// </summary>
        public int MessageLength
        {
            // Reads the four bytes at offset 4; the value comes from the packet and is not
            // compared with the array length.
            get { return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, COPSFields.MessageLengthPostion, COPSFields.MessageLength)); }
        }


        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // Copies every byte from offset 8 on; an array of 8 bytes or fewer yields an empty
            // array.
            get { return rawData.Skip(COPSFields.PayloadPostion).ToArray(); }
        }
    }
}
