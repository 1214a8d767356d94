/*
 * Decodes the first four bytes of a GRE header. Byte 0 carries the C, R, K, S and s flags and the
 * 3-bit Recur count. Byte 1 holds the version in its low 3 bits, with further flag bits above it.
 * Bytes 2 and 3 give the encapsulated protocol. The flag getters read rawData on every call, while
 * A and Flags first read Version to choose a bit mask and throw for versions they do not handle.
 */
using System;

namespace MelbeTra
{
    public class GREPacket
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
        /// 创建GRE数据包。
        /// </summary>
        /// <param name="data">GRE二进制裸数据</param>
        public GREPacket(byte[] data)
        {
            rawData = data;
        }

        #region Field Properties

        /// <summary>
        /// C RKS s Recur A Flags Version，2字节。
        /// </summary>
        public ushort CRKSsAFlagsVersion
        {
            get
            {
                // Reads both header bytes in one call, so the result is the flag byte and the
                // version byte combined by ByteConvert.ToUInt16.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, GREFields.CRKSsRecurtPostion, GREFields.CRKSsRecur + GREFields.FlagsVersion));
            }
        }


        /// <summary>
        /// C 1bit。
        /// </summary>
        public ushort C
        {
            get
            {
                // Each single-flag getter masks one bit of byte 0 and shifts it down to 0 or 1.
                // For example, byte 0x90 gives C = 1 (0x80) and S = 1 (0x10), with R, K and s all
                // 0.
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x80) >> 7);
            }
        }

        /// <summary>
        /// R 1bit。
        /// </summary>
        public ushort R
        {
            get
            {
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x40) >> 6);
            }
        }

        /// <summary>
        /// K 1bit。
        /// </summary>
        public ushort K
        {
            get
            {
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x20) >> 5);
            }
        }

        /// <summary>
        /// S 1bit。
        /// </summary>
        public ushort S
        {
            get
            {
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x10) >> 4);
            }
        }


        /// <summary>
        /// s 1bit。
        /// </summary>
        public ushort s
        {
            get
            {
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x08) >> 3);
            }
        }

        /// <summary>
        /// Recur 3bit。
        /// </summary>
        public ushort Recur
        {
            get
            {
                // Keeps the low three bits, so Recur ranges from 0 to 7: 0x90 gives 0 and 0x95
                // gives 5.
                return (ushort)((rawData[GREFields.CRKSsRecurtPostion] & 0x07));
            }
        }

        /// <summary>
        /// 版本。
        /// </summary>
        public GREVersion Version
        {
            get
            {
                // Only the low 3 bits are kept before the cast, so the value lies between 0 and 7;
                // a byte of 0x81 gives 1.
                return (GREVersion)(rawData[GREFields.FlagsVersionPostion] & 0x07);
            }
        }

        /// <summary>
        /// A。
        /// </summary>
        public ushort A
        {
            get
            {
                // A is decoded only for GREv1. Any other version throws NotImplementedException,
                // so callers must check Version before reading A.
                if (Version == GREVersion.GREv1)
                {
                    return (ushort)((rawData[GREFields.FlagsVersionPostion] & 0x80) >> 7);
                }
                else
                {
                    throw new NotImplementedException("其他版本不支持！");
                }
            }
        }
        /// <summary>
        /// Flags。
        /// </summary>
        public ushort Flags
        {
            get
            {
                if (Version == GREVersion.GREv1)
                {
                    // For GREv1 the top bit belongs to A, so Flags takes only the four bits under
                    // mask 0x78. A byte of 0xC9 gives A = 1 and Flags = 0x48 >> 3 = 9.
                    return (ushort)((rawData[GREFields.FlagsVersionPostion] & 0x78) >> 3);
                }
                else if (Version == GREVersion.GREv0)
                {
                    // For GREv0 all five upper bits count as flags, so the result ranges from 0 to
                    // 31. Versions other than GREv0 and GREv1 fall through to the exception below.
                    return (ushort)((rawData[GREFields.FlagsVersionPostion] & 0xF8) >> 3);
                }
                else
                {
                    throw new NotImplementedException("未知的GRE版本！");
                }
            }
        }


        public EthernetProtocolType Protocol
        {
            get
            {
                // The two bytes at offset 2 are cast to EthernetProtocolType, so the encapsulated
                // protocol is reported in the Ethernet type numbering.
                return (EthernetProtocolType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, GREFields.ProtocolPostion, GREFields.Protocol));
            }
        }

        #endregion
    }

    #region GRE 字段

    /// <summary>
    /// Each offset is the previous offset plus that field's length: 0, then 0 + 1 = 1, then 1 + 1 =
    /// 2. The protocol field therefore occupies bytes 2 and 3.
    /// </summary>
    public struct GREFields
    {
        #region Length

        /// <summary>
        /// C RKS s Recur。
        /// </summary>
        public static readonly int CRKSsRecur = 1;

        /// <summary>
        /// A Flags Version。
        /// </summary>
        public static readonly int FlagsVersion = 1;

        /// <summary>
        /// 上层协议。
        /// </summary>
        public static readonly int Protocol = 2;
        #endregion

        #region Postion

        /// <summary>
        /// C RKS s Recur。
        /// </summary>
        public static readonly int CRKSsRecurtPostion = 0;

        /// <summary>
        /// Flags Version。
        /// </summary>
        public static readonly int FlagsVersionPostion = CRKSsRecur + CRKSsRecurtPostion;

        /// <summary>
        /// 上层协议数据
        /// </summary>
        public static readonly int ProtocolPostion = FlagsVersion + FlagsVersionPostion;
        #endregion

    }
    #endregion
}
