/*
 * Gives each OPEN message field its width in bytes and its offset, each offset being the previous
 * offset plus the previous width. Static readonly initializers run in declaration order, so the
 * widths are set before the offsets read them.
 */
namespace MelbeTra.BGP
{
    /// <summary>
    /// OPEN消息字段（RFC 4271 4.2）：版本1，本地AS号2，保持时间2，标识符4，可选参数长度1，之后为载荷
    /// </summary>
    public struct OpenMessageFields
    {
        public static readonly int Version = 1;
        public static readonly int MyAs = 2;
        public static readonly int HoldTime = 2;
        public static readonly int Identifier = 4;
        public static readonly int OptionalParametersLength = 1;
        public static readonly int VersionPostion = 0;
        public static readonly int MyAsPostion = VersionPostion + Version;
        public static readonly int HoldTimePostion = MyAsPostion + MyAs;
        public static readonly int IdentifierPostion = HoldTimePostion + HoldTime;
        public static readonly int OptionalParametersLengthPostion = IdentifierPostion + Identifier;
        /// <summary>
        /// Offsets work out to 0, 1, 3, 5 and 9, so the payload starts at byte 10.
        /// </summary>
        public static readonly int PayloadPostion = OptionalParametersLengthPostion + OptionalParametersLength;
    }
}
