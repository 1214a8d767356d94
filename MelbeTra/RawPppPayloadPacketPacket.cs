/*
 * Decodes the common header of a PPP control-protocol packet (code, identifier and a two-byte
 * length) from offsets in RawPppPayloadPacketFields; ECPPacket builds on it. Each getter reads
 * rawData anew, so replacing the array changes every value.
 */
using System.Linq;

namespace MelbeTra
{
    public class RawPppPayloadPacketPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public RawPppPayloadPacketPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength { 
            get
            {
                // Code, identifier and length: 4 bytes.
                return RawPppPayloadPacketFields.PayloadPostion;
            }
        }

        /// <summary>
        /// 代码类型
        /// </summary>
        public byte Code {
            get
            {
                return rawData[RawPppPayloadPacketFields.CodePostion];
            }
        }

        /// <summary>
        /// 标识符
        /// </summary>
        public byte Identifier
        {
            get
            {
                return rawData[RawPppPayloadPacketFields.IdentifierPostion];
            }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public ushort Length
        {
            get
            {
                // The length is read from the packet but is not used to bound PayloadData.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, RawPppPayloadPacketFields.LengthPostion, RawPppPayloadPacketFields.Length));
            }
        }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Runs to the end of the buffer, so any bytes past Length are part of the payload.
                return rawData.Skip(RawPppPayloadPacketFields.PayloadPostion).ToArray();
            }
        }
    }
}
