namespace MelbeTra.BVCP
{
    /// <summary>
    /// A two-byte option/length header, with the value starting at offset 2.
    /// </summary>
    public struct BVCPConfigureFields
    {
        /// <summary>
        /// 选项，1 个字节。
        /// </summary>
        public static readonly int Option = 1;

        /// <summary>
        /// 长度，1 个字节。
        /// </summary>
        public static readonly int Length = 1;

        /// <summary>
        /// 选项，1 个字节。
        /// </summary>
        public static readonly int OptionPostion = 0;

        /// <summary>
        /// 长度，1 个字节。
        /// </summary>
        public static readonly int LengthPostion = OptionPostion + Option;

        /// <summary>
        /// 载荷。
        /// </summary>
        public static readonly int PayloadPostion = LengthPostion + Length;
    }
}
