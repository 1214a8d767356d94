
/*
 * Describes the fixed CBT header layout as three field lengths, with each offset derived by adding
 * the previous field's length to the previous offset.
 */
namespace MelbeTra
{
    /// <summary>
    /// CBT字段
    /// </summary>
    public struct CbtFields
    {
        /// <summary>
        /// VersionType字段的长度
        /// </summary>
        public static readonly int VersionType;
        /// <summary>
        /// AddressLength字段的长度
        /// </summary>
        public static readonly int AddressLength;
        /// <summary>
        /// Checksum字段的长度
        /// </summary>
        public static readonly int Checksum;
        
        /// <summary>
        /// VersionType在数据中的相对起始位置
        /// </summary>
        public static readonly int VersionTypePostion;
        /// <summary>
        /// AddressLength在数据中的相对起始位置
        /// </summary>
        public static readonly int AddressLengthPostion;
        /// <summary>
        /// Checksum在数据中的相对起始位置
        /// </summary>
        public static readonly int ChecksumPostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// Lengths are set first because the offset sums below read them.
        /// </summary>
        static CbtFields() 
        {
            VersionType = 1;
            AddressLength = 1;
            Checksum = 2;
            
            // Offsets work out to 0 for version/type, 1 for address length and 2 for checksum,
            // with the payload starting at byte 4.
            VersionTypePostion = 0;
            AddressLengthPostion = VersionTypePostion + VersionType;
            ChecksumPostion=AddressLengthPostion+AddressLength;
            PayloadPostion=ChecksumPostion+Checksum;
        }
    }
}
