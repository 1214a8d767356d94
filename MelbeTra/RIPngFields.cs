using System;

namespace MelbeTra
{
    /// <summary>
    /// RIPng字段
    /// </summary>
    public struct RIPngFields
    {
        /// <summary>
        /// 命令
        /// </summary>
        public static readonly int Command;
        /// <summary>
        /// 版本
        /// </summary>
        public static readonly int Version;
        /// <summary>
        /// Recommended值
        /// </summary>
        public static readonly int RecBits;

        /// <summary>
        /// 命令字段的相对起始位置
        /// </summary>
        public static readonly int CommandPostion;
        /// <summary>
        /// 版本的相对起始位置
        /// </summary>
        public static readonly int VersionPostion;
        /// <summary>
        /// Recommended值
        /// </summary>
        public static readonly int RecBitsPostion;
        /// <summary>
        /// 数据的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// Widths come first, since the position sums read them.
        /// </summary>
        static RIPngFields()
        {
            Command = 1;
            Version = 1;
            RecBits = 2;

            CommandPostion = 0;
            VersionPostion = CommandPostion + Command;
            RecBitsPostion = VersionPostion + Version;
            // Example: command 0, version 1, RecBits 2 and 3, payload from 4.
            PayloadPostion = RecBitsPostion + RecBits;
        }
    }
}
