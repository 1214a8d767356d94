/*
 * Fixes the layout of one IPCP configuration option: a one-byte type, a one-byte length, then
 * data.
 */
namespace MelbeTra.IPCP
{
    public struct IpcpConfigureFields
    {
        /// <summary>
        /// 配置项类型
        /// </summary>
        public static readonly int Option;
        /// <summary>
        /// 长度域，包括Option，Length,Data三部分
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

        /// <summary>
        /// Offsets come out as 0 for the type, 1 for the length and 2 for the data. Lengths are set
        /// first because the offset sums read them.
        /// </summary>
        static IpcpConfigureFields()
        {
            Option = 1;
            Length = 1;
            
            OptionPostion = 0;
            LengthPostion = OptionPostion + Option;
            PayloadPostion = LengthPostion + Length;
        }
    }
}
