/*
 * Gives the byte layout of one IPv6CP configuration option: a one-byte option type and a one-byte
 * length ahead of the data.
 */
namespace MelbeTra.IPv6CP
{
    public struct Ipv6cpConfigureFields
    {
        /// <summary>
        /// 配置选项
        /// </summary>
        public static readonly int Option;
        /// <summary>
        /// 长度
        /// </summary>
        public static readonly int Length;

        /// <summary>
        /// 配置选项在数据中的相对起始位置
        /// </summary>
        public static readonly int OptionPostion;
        /// <summary>
        /// 长度在数据中的相对起始位置
        /// </summary>
        public static readonly int LengthPostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;

        static Ipv6cpConfigureFields()
        {
            Option = 1;
            Length = 1;
            
            // Each offset adds the previous field's length, putting the type at 0, the length at 1
            // and the data at 2.
            OptionPostion = 0;
            LengthPostion = OptionPostion + Option;
            PayloadPostion = LengthPostion + Length;
        }
    }
}
