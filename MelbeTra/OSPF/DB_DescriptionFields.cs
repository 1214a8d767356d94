/*
 * Lays out the fixed fields of an OSPF database description body as byte lengths and offsets. Each
 * offset is the prior field's offset plus that field's length.
 */
namespace MelbeTra.OSPF
{
    public struct DB_DescriptionFields
    {
        /// <summary>
        /// 接口MTU，2个八位字节
        /// </summary>
        public static readonly int InterfaceMTU;
        /// <summary>
        /// 选项，1个八位字节
        /// </summary>
        public static readonly int Options;
        /// <summary>
        /// 数据库描述标志位，1个八位字节
        /// </summary>
        public static readonly int DBDescription;
        /// <summary>
        /// DD序列号，4个八位字节
        /// </summary>
        public static readonly int DDSequenceNumber;
        /// <summary>
        /// 接口MTU在数据中的相对起始位置
        /// </summary>
        public static readonly int InterfaceMTUPostion;
        /// <summary>
        /// 选项在数据中的相对起始位置
        /// </summary>
        public static readonly int OptionsPostion;
        /// <summary>
        /// 数据库描述标志位在数据中的相对起始位置
        /// </summary>
        public static readonly int DBDescriptionPostion;
        /// <summary>
        /// DD序列号在数据中的相对起始位置
        /// </summary>
        public static readonly int DDSequenceNumberPostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadDataPostion;
        /// <summary>
        /// Lengths must be assigned before offsets, since each offset sum reads a length set
        /// earlier in this constructor.
        /// </summary>
        static DB_DescriptionFields()
        {
            InterfaceMTU = 2;
            Options = 1;
            DBDescription = 1;
            DDSequenceNumber = 4; 
            // Resulting offsets: interface MTU at 0, options at 2, flags at 3 and DD sequence
            // number at 4, with the data after it starting at 8.
            InterfaceMTUPostion = 0;
            OptionsPostion = InterfaceMTU + InterfaceMTUPostion;
            DBDescriptionPostion = Options + OptionsPostion;
            DDSequenceNumberPostion = DBDescription + DBDescriptionPostion;
            PayloadDataPostion = DDSequenceNumber + DDSequenceNumberPostion;
        }
    }
}
