/*
 * Gives the fixed four-byte SCTP chunk header layout: the type, flags and length sizes, their
 * offsets, and where chunk data begins.
 */
namespace MelbeTra
{
    /// <summary>
    /// SCTP数据块字段
    /// </summary>
    public struct SctpChunkFields
    {
        /// <summary>
        /// 块类型，1个八位字节
        /// </summary>
        public static readonly int ChunkType;
        /// <summary>
        /// 块标志，1个八位字节
        /// </summary>
        public static readonly int ChunkFlags;
        /// <summary>
        /// 块长度，2个八位字节
        /// </summary>
        public static readonly int ChunkLength;

        /// <summary>
        /// 块类型在数据中的相对起始位置
        /// </summary>
        public static readonly int ChunkTypePostion;
        /// <summary>
        /// 块标志在数据中的相对起始位置
        /// </summary>
        public static readonly int ChunkFlagsPostion;
        /// <summary>
        /// 块长度在数据中的相对起始位置
        /// </summary>
        public static readonly int ChunkLengthPostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// 头部长度
        /// </summary>
        public static readonly int PacketHeadLength;

        /// <summary>
        /// Lengths are set before offsets because each offset expression reads them.
        /// </summary>
        static SctpChunkFields()
        {
            ChunkType = 1;
            ChunkFlags = 1;
            ChunkLength = 2;

            // Offsets are type 0, flags 1 and length 2. Head length and payload offset are both 2
            // + 2 = 4, and since both use the same sum they always agree.
            ChunkTypePostion = 0;
            ChunkFlagsPostion = ChunkTypePostion + ChunkType;
            ChunkLengthPostion = ChunkFlagsPostion + ChunkFlags;
            PacketHeadLength = ChunkLengthPostion + ChunkLength;
            PayloadPostion = ChunkLengthPostion + ChunkLength;
        }
    }
}
