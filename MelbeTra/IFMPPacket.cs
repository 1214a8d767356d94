/*
 * Reads an IPv4-style header held in rawData. The first byte packs the version and header length,
 * 16-bit words carry the total length and identification, and a further word packs 3 flag bits
 * with a 13-bit fragment offset. TTL, protocol, checksum and the two addresses follow. Every
 * getter rereads rawData at an offset from IFMPFields, and the packed values are split out of
 * their whole-byte or whole-word getters rather than stored.
 */
using System;
using System.Linq;
using System.Net;

namespace MelbeTra
{
    public class IFMPPacket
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
        /// 创建IFMP数据包。
        /// </summary>
        /// <param name="data">IFMP二进制裸数据</param>
        public IFMPPacket(byte[] data)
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
                // A constant from IFMPFields, returned whatever IHL holds.
                return IFMPFields.PacketHeadLength;
            }
        }

        /// <summary>
        /// Version和IHL。
        /// </summary>
        public byte VersionIHL
        {
            get { return rawData[IFMPFields.VersionIHLPostion]; }
        }

        /// <summary>
        /// 版本。
        /// </summary>
        public int Version
        {
            get
            {
                // Takes the high nibble: a first byte of 0x45 gives Version 4, and the IHL getter
                // below gives 5.
                return (VersionIHL & 0xF0) >> 4;
            }
        }

        /// <summary>
        /// 首部长度。
        /// </summary>
        public int IHL
        {
            get
            {
                // Takes the low nibble, so the result ranges from 0 to 15.
                return VersionIHL & 0x0F;
            }
        }


        /// <summary>
        /// 服务类型。
        /// </summary>
        public byte TOS
        {
            get
            {
                return rawData[IFMPFields.TOSPostion];
            }
        }

        /// <summary>
        /// 总长度。
        /// </summary>
        public ushort TotalLength
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IFMPFields.TotalLengthPostion, IFMPFields.TotalLength));
            }
        }

        /// <summary>
        /// 标识。
        /// </summary>
        public ushort Identification
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IFMPFields.IdentificationPostion, IFMPFields.Identification));
            }
        }

        /// <summary>
        /// 标志和片偏移。
        /// </summary>
        public ushort Flags_FragmentOffset
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IFMPFields.Flags_FragmentOffsetPostion, IFMPFields.Flags_FragmentOffset));
            }
        }

        /// <summary>
        /// 标志，3 bit。
        /// </summary>
        public int Flags
        {
            get
            {
                // Takes the top three bits of the 16-bit word: 0x4000 gives Flags 2 and
                // FragmentOffset 0.
                return (Flags_FragmentOffset & 0xE000) >> 13;
            }
        }

        /// <summary>
        /// 片偏移，13 bit。
        /// </summary>
        public int FragmentOffset
        {
            get
            {
                // Takes the low 13 bits, so the range is 0 to 8191: 0x2005 gives Flags 1 and
                // offset 5.
                return Flags_FragmentOffset & 0x1FFF;
            }
        }

        /// <summary>
        /// 生存时间。
        /// </summary>
        public byte TTL
        {
            get
            {
                return rawData[IFMPFields.TTLPostion];
            }
        }

        /// <summary>
        /// 协议。
        /// </summary>
        public byte Protocol
        {
            get
            {
                return rawData[IFMPFields.ProtocolPostion];
            }
        }

        /// <summary>
        /// 校验和。
        /// </summary>
        public ushort HeaderChecksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IFMPFields.HeaderChecksumPostion, IFMPFields.HeaderChecksum));
            }
        }

        /// <summary>
        /// 源IP地址。
        /// </summary>
        public IPAddress SourceIPAddress
        {
            get
            {
                // ByteConvert.getIPv4Address turns the bytes at the offset into a string, and
                // IPAddress.Parse turns that string into an address. IPAddress.Parse throws
                // FormatException if the string is not a valid address.
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, IFMPFields.SourceIPAddressPostion));
            }
        }

        /// <summary>
        /// 目的IP地址。
        /// </summary>
        public IPAddress DestinationIPAddress
        {
            get
            {
                // Same path as the source address, reading from DestinationIPAddressPostion.
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, IFMPFields.DestinationIPAddressPostion));
            }
        }


        /// <summary>
        /// 数据报内容。
        /// </summary>
        public byte[] PayloadData
        {
            // Everything after the fixed header offset is returned; TotalLength and IHL are not
            // consulted when cutting.
            get
            {
                // Everything after the 20-byte header.
                return rawData.Skip(IFMPFields.PayloadPostion).ToArray();
            }
        }
    }
}
