/*
 * Describes the byte layout of the LSA header fields in an OSPF link state acknowledgment. It
 * lists eight field lengths and derives their offsets one after another, so the fields span 20
 * bytes before any following data. Changing one length shifts the offset of every field that
 * follows it.
 */
namespace MelbeTra.OSPF
{
    public struct LS_AcknowledgeFields
    {
        /// <summary>
        /// LS老化时间，2个八位字节
        /// </summary>
        public static readonly int LSAge;
        /// <summary>
        /// 选项，1个八位字节
        /// </summary>
        public static readonly int Options;
        /// <summary>
        /// LSA类型，1个八位字节
        /// </summary>
        public static readonly int LSType;
        /// <summary>
        /// 链路状态ID，4个八位字节
        /// </summary>
        public static readonly int LinkStateID;
        /// <summary>
        /// 通告路由器，4个八位字节
        /// </summary>
        public static readonly int AdvertisingRouter;
        /// <summary>
        /// LS序列号，4个八位字节
        /// </summary>
        public static readonly int LSSequenceNumber;
        /// <summary>
        /// LS校验和，2个八位字节
        /// </summary>
        public static readonly int LSChecksum;
        /// <summary>
        /// 长度，2个八位字节
        /// </summary>
        public static readonly int Length;

        /// <summary>
        /// LS老化时间在数据中的相对起始位置
        /// </summary>
        public static readonly int LSAgePostion;
        /// <summary>
        /// 选项在数据中的相对起始位置
        /// </summary>
        public static readonly int OptionsPostion;
        /// <summary>
        /// LSA类型在数据中的相对起始位置
        /// </summary>
        public static readonly int LSTypePostion;
        /// <summary>
        /// 链路状态ID在数据中的相对起始位置
        /// </summary>
        public static readonly int LinkStateIDPostion;
        /// <summary>
        /// 通告路由器在数据中的相对起始位置
        /// </summary>
        public static readonly int AdvertisingRouterPostion;
        /// <summary>
        /// LS序列号在数据中的相对起始位置
        /// </summary>
        public static readonly int LSSequenceNumberPostion;
        /// <summary>
        /// LS校验和在数据中的相对起始位置
        /// </summary>
        public static readonly int LSChecksumPostion;
        /// <summary>
        /// 长度在数据中的相对起始位置
        /// </summary>
        public static readonly int LengthPostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadDataPostion;
        /// <summary>
        /// The static constructor runs once, before any field is first used. Lengths are assigned
        /// before offsets because each offset expression adds a length.
        /// </summary>
        static LS_AcknowledgeFields()
        {
            LSAge = 2;
            Options = 1;
            LSType = 1;
            LinkStateID = 4;
            AdvertisingRouter = 4;
            LSSequenceNumber = 4;
            LSChecksum = 2;
            Length = 2;
            
            // Worked offsets: age 0, options 2, type 3, link state ID 4, advertising router 8,
            // sequence number 12, checksum 16, length 18, data 20.
            LSAgePostion = 0;
            OptionsPostion = LSAge + LSAgePostion;
            LSTypePostion = Options + OptionsPostion;
            LinkStateIDPostion = LSType + LSTypePostion;
            AdvertisingRouterPostion = LinkStateID + LinkStateIDPostion;
            LSSequenceNumberPostion = AdvertisingRouter + AdvertisingRouterPostion;
            LSChecksumPostion = LSSequenceNumber + LSSequenceNumberPostion;
            LengthPostion = LSChecksum + LSChecksumPostion;
            // PayloadDataPostion equals the sum of all eight lengths, 2+1+1+4+4+4+2+2 = 20.
            PayloadDataPostion = Length + LengthPostion;
        }
    }
}
