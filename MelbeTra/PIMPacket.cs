/*
 * Reads a PIM header from rawData: one byte with the version in its high nibble and the message
 * type in its low nibble, a reserved byte, a 16-bit checksum, and then the payload. Offsets come
 * from PIMFields, and each getter rereads rawData. The checksum is only read, never verified.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class PIMPacket
    {
        /// <summary>
        /// 二进制裸数据
        /// </summary>
        public byte[] rawData
        {
            get;
            set;
        }

        /// <summary>
        /// 创建PIM数据包。
        /// </summary>
        /// <param name="data">PIM二进制裸数据</param>
        public PIMPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据包头长度。
        /// </summary>
        public int PacketHeadLength
        {
            get
            {
                return PIMFields.PacketHeadLength;
            }
        }       

        /// <summary>
        /// 版本+类型，1字节。
        /// </summary>
        public byte Version_Type
        {
            get
            {
                return rawData[PIMFields.Version_TypePostion];
            }
        }

        /// <summary>
        /// Version，4bit（高位）。
        /// </summary>
        public int Version
        {
            get
            {
                // Takes the high nibble: byte 0x23 gives Version 2, and PimType below gives type
                // 3.
                return (Version_Type & 0xF0) >> 4;
            }
        }

        /// <summary>
        /// PimType，4bit（低位）。
        /// </summary>
        public PIMType PimType
        {
            get
            {
                // The low nibble is cast to PIMType; all values from 0 to 15 convert, even those
                // with no named member.
                return (PIMType)(Version_Type & 0x0F);
            }
        }

        /// <summary>
        /// Reserved+Null，1字节，8bit。
        /// </summary>
        public byte RecBits
        {
            get
            {
                return rawData[PIMFields.RecBitsPostion];
            }
        }

        /// <summary>
        /// 校验和，2字节。
        /// </summary>
        public UInt16 Checksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, PIMFields.ChecksumPostion, PIMFields.Checksum));
            }
        }

        /// <summary>
        /// 载荷数据。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Everything after the header is returned, or an empty array if rawData ends
                // there.
                return rawData.Skip(PIMFields.PayloadPostion).ToArray();
            }
        }
    }
}
