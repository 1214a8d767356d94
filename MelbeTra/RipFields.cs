/*
 * Gives the RIP header fields their widths and offsets, each offset built from the one before it.
 */
namespace MelbeTra
{
    /// <summary>
    /// RIP字段：命令1，版本1，两个零字节，之后为路由条目
    /// </summary>
    public struct RipFields
    {
        public static readonly int Command = 1;
        public static readonly int Version = 1;
        public static readonly int Zero = 2;
        public static readonly int CommandPostion = 0;
        public static readonly int VersionPostion = CommandPostion + Command;
        public static readonly int ZeroPostion = VersionPostion + Version;
        /// <summary>
        /// The offsets come to 0, 1 and 2, so route entries start at byte 4.
        /// </summary>
        public static readonly int RouterItemPostion = ZeroPostion + Zero;
    }
}
