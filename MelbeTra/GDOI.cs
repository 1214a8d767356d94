using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// Offsets are built by adding each field's size to the previous offset, so the header is 28
    /// bytes: 8+8+1+1+1+1+4+4, and the payload starts at 28.
    /// </summary>
    public struct GDOIFields
    {
        /// <summary>
        /// 起始识别号Cookie,8字节。
        /// </summary>
        public static readonly int InitiatorCookie = 8;

        /// <summary>
        /// 响应方识别号 Cookie,8字节。
        /// </summary>
        public static readonly int ResponderCookie = 8;

        /// <summary>
        /// 载荷域,用来表示载荷类型。1字节。
        /// </summary>
        public static readonly int NextPayload = 1;

        /// <summary>
        /// 主版本+次版本。1字节。
        /// </summary>
        public static readonly int MjrVersionMnrVersion = 1;

        /// <summary>
        /// 交换类型。1字节。
        /// </summary>
        public static readonly int ExchangeType = 1;

        /// <summary>
        /// 标志。1字节。
        /// </summary>
        public static readonly int Flags = 1;

        /// <summary>
        /// 消息标识。4字节。
        /// </summary>
        public static readonly int MessageID = 4;

        /// <summary>
        /// 长度。4字节。
        /// </summary>
        public static readonly int Length = 4;

        /// <summary>
        /// 起始识别号Cookie，8字节。
        /// </summary>
        public static readonly int InitiatorCookiePostion = 0;

        /// <summary>
        /// 响应方识别号 Cookie,8字节。
        /// </summary>
        public static readonly int ResponderCookiePostion = InitiatorCookiePostion + InitiatorCookie;

        /// <summary>
        /// 载荷域,用来表示载荷类型。1字节。
        /// </summary>
        public static readonly int NextPayloadPostion = ResponderCookiePostion + ResponderCookie;

        /// <summary>
        /// 主版本+次版本。1字节。
        /// </summary>
        public static readonly int MjrVersionMnrVersionPostion = NextPayloadPostion + NextPayload;

        /// <summary>
        /// 交换类型。1字节。
        /// </summary>
        public static readonly int ExchangeTypePostion = MjrVersionMnrVersionPostion + MjrVersionMnrVersion;

        /// <summary>
        /// 标志。1字节。
        /// </summary>
        public static readonly int FlagsPostion = ExchangeTypePostion + ExchangeType;

        /// <summary>
        /// 消息标识。4字节。
        /// </summary>
        public static readonly int MessageIDPostion = FlagsPostion + Flags;

        /// <summary>
        /// 长度。4字节。
        /// </summary>
        public static readonly int LengthPostion = MessageIDPostion + MessageID;

        /// <summary>
        /// 载荷数据
        /// </summary>
        public static readonly int PayloadPostion = LengthPostion + Length;
    }

    /// <summary>
    /// GDOI Packet
    /// </summary>
    public class GDOIPacket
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
        /// 创建GDOIPacket数据包。
        /// </summary>
        /// <param name="data">二进制数据</param>
        public GDOIPacket(byte[] data)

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
                // The fixed header is 28 bytes; the payload follows it.
                return GDOIFields.PayloadPostion;
            }
        }

        /// <summary>
        /// 起始识别号Cookie。
        /// </summary>
        public string InitiatorCookie
        {
            get
            {
                // The cookie is turned into text for display, not used as a number.
                return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, GDOIFields.InitiatorCookiePostion, GDOIFields.InitiatorCookie));
            }
        }

        /// <summary>
        /// 响应方识别号 Cookie。
        /// </summary>
        public string ResponderCookie
        {
            get
            {
                return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, GDOIFields.ResponderCookiePostion, GDOIFields.ResponderCookie));
            }
        }

        /// <summary>
        /// 载荷域,用来表示载荷类型。
        /// </summary>
        public byte NextPayload
        {
            get
            {
                return rawData[GDOIFields.NextPayloadPostion];
            }
        }

        /// <summary>
        /// 主版本+次版本。
        /// </summary>
        public byte MjrVersionMnrVersion
        {
            get
            {
                return rawData[GDOIFields.MjrVersionMnrVersionPostion];
            }
        }

        /// <summary>
        /// 主版本 4bit。
        /// </summary>
        public int MjrVersion
        {
            get
            {
                // High nibble; for a byte of 0x10 this gives major version 1.
                return (MjrVersionMnrVersion & 0xF0) >> 4;
            }
        }       

        /// <summary>
        /// 次版本 4bit。
        /// </summary>
        public int MnrVersion
        {
            get
            {
                // Low nibble; for 0x10 this gives minor version 0.
                return (MjrVersionMnrVersion & 0x0F);
            }
        }

        /// <summary>
        /// 交换类型。
        /// </summary>
        public byte ExchangeType
        {
            get
            {
                return rawData[GDOIFields.ExchangeTypePostion];
            }
        }

        /// <summary>
        /// 标志。
        /// </summary>
        public byte Flags
        {
            get
            {
                return rawData[GDOIFields.FlagsPostion];
            }
        }

        /// <summary>
        /// 消息标识。
        /// </summary>
        public string MessageID
        {
            get
            {
                return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, GDOIFields.MessageIDPostion, GDOIFields.MessageID));
            }
        }

        /// <summary>
        /// 长度。
        /// </summary>
        public int Length
        {
            get
            {
                // Read as a signed 32-bit value, so a field with the top bit set comes out
                // negative.
                return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, GDOIFields.LengthPostion, GDOIFields.Length));
            }
        }


        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Starts at offset 28; the Length field is not used to trim the result.
                return rawData.Skip(GDOIFields.PayloadPostion).ToArray();
            }
        }
    }
}
