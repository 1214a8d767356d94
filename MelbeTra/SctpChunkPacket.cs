using System.Linq;

namespace MelbeTra
{
    public class SctpChunkPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public SctpChunkPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength { get { return SctpChunkFields.PacketHeadLength; } }

        /// <summary>
        /// Chunk类型
        /// </summary>
        public SctpChunkType ChunkType { get { return (SctpChunkType)rawData[SctpChunkFields.ChunkTypePostion]; } }

        /// <summary>
        /// Chunk参数
        /// </summary>
        public byte ChunkFlags { get { return rawData[SctpChunkFields.ChunkFlagsPostion]; } }


        /// <summary>
        /// Chunk长度
        /// </summary>
        public ushort ChunkLength
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, SctpChunkFields.ChunkLengthPostion, SctpChunkFields.ChunkLength));
            }
        }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Chunk Length counts the 4-byte chunk header (RFC 4960 3.2), so the payload is cut
                // to ChunkLength less the header, or shorter if the buffer ends first.
                return rawData.Skip(SctpChunkFields.PayloadPostion).Take(ChunkLength - SctpChunkFields.PayloadPostion).ToArray();
            }
        }
    }
}
