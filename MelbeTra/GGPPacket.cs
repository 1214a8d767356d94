/*
 * Reads a GGP header straight from the byte array given to the constructor. Each property indexes
 * rawData at an offset from GGPFields on every call, so nothing is cached and later changes to
 * rawData show up at once. PayloadData copies whatever lies past the header.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class GGPPacket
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
        /// 创建GGP数据包。
        /// </summary>
        /// <param name="data">二进制裸数据</param>
        public GGPPacket(byte[] data)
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
                // Gateway type, reserved byte and sequence number: 4 bytes.
                return GGPFields.PayloadPostion;
            }
        }

        /// <summary>
        /// 网关类型。
        /// </summary>
        public GGPGatewayType GatewayType
        {
            get
            {
                // The single byte is cast to GGPGatewayType as it stands; numbers with no named
                // member still convert without error.
                return (GGPGatewayType)rawData[GGPFields.GatewayTypePostion];
            }
        }


        /// <summary>
        /// 保留未用。
        /// </summary>
        public byte BitRes
        {
            get
            {
                return rawData[GGPFields.BitResPostion];
            }
        }

        /// <summary>
        /// 序列号。
        /// </summary>
        public UInt16 SequenceNumber
        {
            get
            {
                // The two bytes at SequenceNumberPostion are combined by ByteConvert into one
                // unsigned 16-bit value.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, GGPFields.SequenceNumberPostion, GGPFields.SequenceNumber));
            }
        }

        /// <summary>
        /// 载荷数据。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Skip yields an empty array, not an exception, when rawData is no longer than the
                // header.
                return rawData.Skip(GGPFields.PayloadPostion).ToArray();
            }
        }
    }
}
