namespace MelbeTra
{
    /// <summary>
    /// GRE版本1字段
    /// </summary>
    internal struct GREv1Fields
    {
        /// <summary>
        /// 负载长度，2个八位字节
        /// </summary>
        public static readonly int PayloadLength;
        /// <summary>
        /// 呼叫ID，2个八位字节
        /// </summary>
        public static readonly int CallID;
        /// <summary>
        /// 序列号或确认号，4个八位字节
        /// </summary>
        public static readonly int SeqorAck;

        /// <summary>
        /// 负载长度在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadLengthPostion;
        /// <summary>
        /// 呼叫ID在数据中的相对起始位置
        /// </summary>
        public static readonly int CallIDPostion;
        /// <summary>
        /// 序列号或确认号在数据中的相对起始位置
        /// </summary>
        public static readonly int SeqorAckPostion;

        static GREv1Fields()
        {
            PayloadLength = 2;
            CallID = 2;
            SeqorAck = 4;

            // Counting starts at 4, not 0, so the first four bytes belong to fields this struct
            // does not list.
            PayloadLengthPostion = 4;
            CallIDPostion = PayloadLengthPostion + PayloadLength;
            // Example: payload length at 4 and 5, call ID at 6 and 7, sequence or acknowledgment
            // number at 8 to 11.
            SeqorAckPostion = CallIDPostion + CallID;
        }
    }
}
