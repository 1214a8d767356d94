namespace MelbeTra.RIPng
{
    /// <summary>
    /// RIPng 数据包里的条目域
    /// </summary>
    public struct RouteEntryFields
    {
        /// <summary>
        /// IPv6地址前缀
        /// </summary>
        public static readonly int IPv6Prefix = 16;

        /// <summary>
        /// 路由标记
        /// </summary>
        public static readonly int RouteTag = 2;

        /// <summary>
        /// 前缀长度
        /// </summary>
        public static readonly int PrefixLength = 1;

        /// <summary>
        /// 跳度
        /// </summary>
        public static readonly int Metric = 1;

        /// <summary>
        /// IPv6地址前缀
        /// </summary>
        public static readonly int IPv6PrefixPostion = 0;

        /// <summary>
        /// 路由标记
        /// </summary>
        public static readonly int RouteTagPostion = IPv6PrefixPostion + IPv6Prefix;

        /// <summary>
        /// 前缀长度
        /// </summary>
        public static readonly int PrefixLengthPostion = RouteTagPostion + RouteTag;

        /// <summary>
        /// 跳度
        /// </summary>
        public static readonly int MetricPostion = PrefixLengthPostion + PrefixLength;

        /// <summary>
        /// 头部长度
        /// </summary>
        public static readonly int PacketHeadLength = MetricPostion + Metric;
    }
}
