namespace MelbeTra
{
    /// <summary>
    /// The common header is 12 bytes: ports 0–3, verification tag 4–7, checksum 8–11; chunks start
    /// at 12.
    /// </summary>
    public struct SCTPFields
    {
        /// <summary>
        /// 源端口, 2字节
        /// </summary>
        public static readonly int SourcePort = 2;

        /// <summary>
        /// 目标端口, 2字节
        /// </summary> 
        public static readonly int DestinationPort = 2;

        /// <summary>
        /// 验证, 4字节
        /// </summary> 
        public static readonly int VerificationTag = 4;

        /// <summary>
        /// 校验和, 4字节
        /// </summary> 
        public static readonly int Checksum = 4;


        /// <summary>
        /// 源端口, 2字节
        /// </summary>
        public static readonly int SourcePortPostion = 0;

        /// <summary>
        /// 目标端口, 2字节
        /// </summary> 
        public static readonly int DestinationPortPostion = SourcePortPostion + SourcePort;

        /// <summary>
        /// 验证, 4字节
        /// </summary> 
        public static readonly int VerificationTagPostion = DestinationPortPostion + DestinationPort;

        /// <summary>
        /// 校验和, 4字节
        /// </summary> 
        public static readonly int ChecksumPostion = VerificationTagPostion + VerificationTag;

        /// <summary>
        /// 载荷
        /// </summary> 
        public static readonly int PayloadPostion = ChecksumPostion + Checksum;
    }
}
