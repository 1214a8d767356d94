/*
 * Defines the fixed COPS header layout as byte lengths and offsets, each offset being the previous
 * offset plus the previous field's length.
 */
namespace MelbeTra
{
    public struct COPSFields
    {
        /// <summary>
        /// 版本及保留位S，1个八位字节
        /// </summary>
        public static readonly int VersionReservedS;
        /// <summary>
        /// 操作码，1个八位字节
        /// </summary>
        public static readonly int Opcode;
        /// <summary>
        /// 客户端类型，2个八位字节
        /// </summary>
        public static readonly int ClientType;
        /// <summary>
        /// 消息长度，4个八位字节
        /// </summary>
        public static readonly int MessageLength;

        /// <summary>
        /// 版本及保留位S的相对COPS起始位置
        /// </summary>
        public static readonly int VersionReservedSPostion;
        /// <summary>
        /// 操作码的相对COPS起始位置
        /// </summary>
        public static readonly int OpcodePostion;
        /// <summary>
        /// 客户端类型的相对COPS起始位置
        /// </summary>
        public static readonly int ClientTypePostion;
        /// <summary>
        /// 消息长度的相对COPS起始位置
        /// </summary>
        public static readonly int MessageLengthPostion;

        /// <summary>
        /// 数据的相对COPS起始位置
        /// </summary>
        public static readonly int PayloadPostion;

        /// <summary>
        /// Lengths are assigned before offsets because every offset sum reads them in this same
        /// constructor.
        /// </summary>
        static COPSFields()
        {
            VersionReservedS = 1;
            Opcode = 1;
            ClientType = 2;
            MessageLength = 4;
            
            // Worked offsets: version/S at 0, opcode at 1, client type at 2, message length at 4
            // and payload at 8, so the header spans 8 bytes.
            VersionReservedSPostion = 0;
            OpcodePostion = VersionReservedSPostion + VersionReservedS;
            ClientTypePostion = OpcodePostion + Opcode;
            MessageLengthPostion = ClientTypePostion + ClientType;
            PayloadPostion = MessageLengthPostion + MessageLength;
        }
    }
}
