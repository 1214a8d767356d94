namespace MelbeTra
{
    /// <summary>
    /// These are the fixed BOOTP fields, 236 bytes in total: 1+1+1+1+4+2+2+4*4+16+64+128. Options
    /// start at 236.
    /// </summary>
    public struct DhcpFields
    {
        /// <summary>
        /// 操作码, 1字节
        /// </summary>
        public static readonly int OP = 1;

        /// <summary>
        /// 硬件类型, 1字节
        /// </summary>
        public static readonly int HType = 1;

        /// <summary>
        /// 硬件地址长度, 1字节
        /// </summary>
        public static readonly int HLen = 1;

        /// <summary>
        /// 跳数, 1字节
        /// </summary>
        public static readonly int Hops = 1;

        /// <summary>
        /// 事务ID, 4字节
        /// </summary>
        public static readonly int XID = 4;

        /// <summary>
        /// 秒数, 2字节
        /// </summary>
        public static readonly int secs = 2;

        /// <summary>
        /// 标志, 2字节
        /// </summary>
        public static readonly int flags = 2;

        /// <summary>
        /// 客户端IP地址, 4字节
        /// </summary>
        public static readonly int CIPAdd = 4;

        /// <summary>
        /// 分配的IP地址, 4字节
        /// </summary>
        public static readonly int YIPAdd = 4;

        /// <summary>
        /// 服务器IP地址, 4字节
        /// </summary>
        public static readonly int SIPAdd = 4;

        /// <summary>
        /// 中继代理IP地址, 4字节
        /// </summary>
        public static readonly int GIPAdd = 4;

        /// <summary>
        /// 客户端硬件地址, 16字节
        /// </summary>
        public static readonly int CHAdd = 16;

        /// <summary>
        /// 服务器名称, 64字节
        /// </summary>
        public static readonly int Sname = 64;

        /// <summary>
        /// 启动文件名, 128字节
        /// </summary>
        public static readonly int @file = 128;


        /// <summary>
        /// 操作码, 1字节
        /// </summary>
        public static readonly int OPPostion = 0;

        /// <summary>
        /// 硬件类型, 1字节
        /// </summary>
        public static readonly int HTypePostion = OPPostion + OP;

        /// <summary>
        /// 硬件地址长度, 1字节
        /// </summary>
        public static readonly int HLenPostion = HTypePostion + HType;

        /// <summary>
        /// 跳数, 1字节
        /// </summary>
        public static readonly int HopsPostion = HLenPostion + HLen;

        /// <summary>
        /// 事务ID, 4字节
        /// </summary>
        public static readonly int XIDPostion = HopsPostion + Hops;

        /// <summary>
        /// 秒数, 2字节
        /// </summary>
        public static readonly int secsPostion = XIDPostion + XID;

        /// <summary>
        /// 标志, 2字节
        /// </summary>
        public static readonly int flagsPostion = secsPostion + secs;

        /// <summary>
        /// 客户端IP地址, 4字节
        /// </summary>
        public static readonly int CIPAddPostion = flagsPostion + flags;

        /// <summary>
        /// 分配的IP地址, 4字节
        /// </summary>
        public static readonly int YIPAddPostion = CIPAddPostion + CIPAdd;

        /// <summary>
        /// 服务器IP地址, 4字节
        /// </summary>
        public static readonly int SIPAddPostion = YIPAddPostion + YIPAdd;

        /// <summary>
        /// 中继代理IP地址, 4字节
        /// </summary>
        public static readonly int GIPAddPostion = SIPAddPostion + SIPAdd;

        /// <summary>
        /// 客户端硬件地址, 16字节
        /// </summary>
        public static readonly int CHAddPostion = GIPAddPostion + GIPAdd;

        /// <summary>
        /// 服务器名称, 64字节
        /// </summary>
        public static readonly int SnamePostion = CHAddPostion + CHAdd;

        /// <summary>
        /// 启动文件名, 128字节
        /// </summary>
        public static readonly int filePostion = SnamePostion + Sname;

        /// <summary>
        /// 选项
        /// </summary>
        public static readonly int optionPostion = filePostion + @file;
    }
}
