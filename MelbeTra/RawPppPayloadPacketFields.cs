/*
 * Gives the PPP control packet header fields their widths and offsets; each offset is the previous
 * offset plus the previous field's width.
 */
namespace MelbeTra
{
    /// <summary>
    /// PPP控制协议字段（RFC 1661 第5节）：代码1，标识符1，长度2，之后为载荷
    /// </summary>
    public struct RawPppPayloadPacketFields
    {
        public static readonly int Code = 1;
        public static readonly int Identifier = 1;
        public static readonly int Length = 2;
        public static readonly int CodePostion = 0;
        public static readonly int IdentifierPostion = CodePostion + Code;
        public static readonly int LengthPostion = IdentifierPostion + Identifier;
        /// <summary>
        /// 0 + 1 + 1 + 2 puts the payload at byte 4, after the 2-byte length.
        /// </summary>
        public static readonly int PayloadPostion = LengthPostion + Length;
    }
}
