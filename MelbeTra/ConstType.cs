/*
 * Names the numeric codes that the packet classes read from raw bytes, one enum per protocol
 * field, plus the CommandTypeHead struct for command-plus-string payloads. Most enums set an
 * underlying type (byte, ushort or int) to match the width of the field they describe, so a value
 * read from a buffer can be cast directly. Casting a number that no member names still succeeds
 * and yields an unnamed enum value rather than an error. Members without an explicit value take
 * the previous value plus one.
 */
namespace MelbeTra
{
    /// <summary>
    /// RouteRequest is pinned at 1, so RouteReply, RouteError and RouteReplyAcknowledgment become
    /// 2, 3 and 4.
    /// </summary>
    public enum AodvType : byte
    {
        RouteRequest = 1,//路由请求
        RouteReply,//路由回复
        RouteError,//路由错误
        RouteReplyAcknowledgment,//路由回复确认
    }
}
namespace MelbeTra
{
    /// <summary>
    /// 应用层分过住协议类型
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// No explicit values or underlying type: these are int 0, 1 and 2 in declaration order, so
        /// inserting a member renumbers the ones after it.
        /// </summary>
        CommandStrType, //包载荷 命令+string 类型
        BitsType, //位 类型
        OtherType, //非以上类型
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Codes run 0 through 7 in order, VendorSpecific through CodeReject.
    /// </summary>
    public enum BVCPCodeType : byte
    {
        VendorSpecific = 0,
        ConfigureRequest,
        ConfigureAck,
        ConfigureNak,
        ConfigureReject,
        TerminateRequest,
        TerminateAck,
        CodeReject
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Open is 1, so Update is 2, Notification 3, KeepAlive 4 and Router_Refresh 5.
    /// </summary>
    public enum BgpType : byte
    {
        Open = 1,
        Update,
        Notification,
        KeepAlive,
        Router_Refresh
    }
}
namespace MelbeTra
{//https://tools.ietf.org/html/rfc2189
    /// <summary>
    /// CbtPacket fills this from the low nibble of a byte, so only values 0 to 15 can arrive; the
    /// members here cover 0 to 8.
    /// </summary>
    public enum CBTType : byte
    {
        /// <summary>
        /// 点对点在接口下建立了树
        /// </summary>
        Hello=0,//x000 0000
        /// <summary>
        /// 加入请求
        /// </summary>
        JoinRequest =1,//x001 0000
        /// <summary>
        /// 加入确认
        /// </summary>
        JoinAck,//0010
        /// <summary>
        /// 退出通知
        /// </summary>
        QuitNotification,//0011
        /// <summary>
        /// 太求回声
        /// </summary>
        EchoRequest,//0100
        /// <summary>
        /// 回声回复
        /// </summary>
        EchoReply,//0101
        /// <summary>
        /// 切断树
        /// </summary>
        FlushTree,//0110
        /// <summary>
        /// 引导信息
        /// </summary>
        BootstrapBessage,//0111
        /// <summary>
        /// 候选核心广告
        /// </summary>
        CandidateCoreAdvertisement//1000
    }
}
namespace MelbeTra
{
    /// <summary>
    /// ConfigureAck through CodeReject continue from 1 as 2 to 7; the numbering then jumps to 14
    /// for ResetRequest, making ResetReply 15.
    /// </summary>
    public enum CcpCodeType : byte
    {
        VendorSpecific = 0,
        ConfigureRequestRequest = 1,
        ConfigureAck,
        ConfigureNak,
        ConfigureReject,
        TerminateRequest,
        TerminateAck,
        CodeReject,
        ResetRequest = 14,
        ResetReply
    }
}
namespace MelbeTra
{
    public enum ChapCodeType : byte
    {
        Challenge=1,
        Response,
        Success,
        Failure,
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Stored as int, with values 0, 1 and 2 in order.
    /// </summary>
    public enum CiscoSlarpOpCode:int
    {
        AddressRequest=0,
        AddressReply,
        LineKeepalive
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Only a carrier of three values; nothing in the struct sets, checks or relates them.
    /// </summary>
    public struct CommandTypeHead//应用层命令+string类型协议 载荷格式 | 命令:Content:Length:Postion
    {
        public string  Content;
        public int Postion;
        public int Length;
    }
}
namespace MelbeTra
{
    /// <summary>
    /// https://tools.ietf.org/html/rfc2748
    /// </summary>
    public enum CopsClientType : ushort//COPS 协议中定义的，不完整
    {
        /// <summary>
        /// RSVP is 1 and DiffServQoS 2; numbering then restarts at 0x8005, so the next three are
        /// 0x8006 to 0x8008 and COPSusagefor3GPPGOinterface is 0x8009.
        /// </summary>
        RSVP=1,
        DiffServQoS,
        FujitsuApplicationServerSoftwareDivision = 0x8005,
        HPOpenViewPolicyXpert,
        HPOpenViewPolicyXpertCOPSPRPXPIB,
        PacketCableDynamicQualityofService ,
        COPSusagefor3GPPGOinterface
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Request is 1 and the rest follow in order up to SynchronizeComplete at 10.
    /// </summary>
    public enum CopsOpcodeType : byte
    {
        Request = 1,
        Decision,
        ReportState,
        DeleteRequestState,
        SynchronizeStateReq,
        ClientOpen,
        ClientAccept,
        ClientClose,
        KeepAlive,
        SynchronizeComplete
    }
}
namespace MelbeTra
{
    /// <summary>
    /// Implicit members count up from 1, so FCM_Frame is 15 and 16 has no name; DGRM_Frame restarts
    /// at 17 through Close_Peer_Requence at 20, and Peer_Test_REQ and Peer_Test_RSP are 29 and 30.
    /// </summary>
    public enum DCAPType : byte
    {
        Can_U_Reach=1,
        I_Can_Reach,
        I_CanNot_Reach,
        Start_DL,
        DL_Started,
        Start_DL_Failed,
        XID_Frame,
        Contact_STN,
        STN_Contacted,
        DATA_Frame,
        Info_Frame,
        Halt_DL,
        Halt_DL_Noack,
        DL_Halted,
        FCM_Frame,
        DGRM_Frame=17,
        CAP_XChange,
        Close_Peer_Request,
        Close_Peer_Requence,
        Peer_Test_REQ=29,
        Peer_Test_RSP
    }
}
namespace MelbeTra
{
    /// <summary>
    /// All sixteen values 0 to 15 are named, so any 4-bit type value casts to a named member.
    /// </summary>
    public enum DCCPType : byte
    {
        DCCPRequest = 0,
        DCCPResponse = 1,
        DCCPData = 2,
        DCCPAck = 3,
        DCCPDataAck = 4,
        DCCPCloseReq = 5,
        DCCPClose = 6,
        DCCPReset = 7,
        DCCPSync = 8,
        DCCPSyncAck = 9,
        DCCPListen = 10,
        reserved=11,
        reserved1=12,
        reserved2=13,
        Experimentalandtestinguse=14,
        Known=15
    }
}
namespace MelbeTra
{
    /// <summary>
    /// 以太网类型（EtherType）
    /// </summary>
    public enum EthernetProtocolType : ushort
    {
        /// <summary>
        /// ushort because EtherType is a 16-bit field; every value here is above 255 and would not
        /// fit a byte.
        /// </summary>
        IpV4 = 0x0800,
        Arp = 0x0806,
        ReverseArp = 0x8035,
        VLanTaggedFrame = 0x8100,
        Ipx = 0x8137,
        IpV6 = 0x86DD,
        Ppp = 0x880B
    }
}
namespace MelbeTra
{
    /// <summary>
    /// ARP硬件类型（RFC 826）
    /// </summary>
    public enum HardLayers : byte
    {
        Ethernet = 1,
        ExperimentalEthernet = 2,
        AX25 = 3,
        ProNet = 4,
        Chaos = 5,
        IEEE802 = 6,
        ARCNET = 7
    }
}
namespace MelbeTra
{
    /// <summary>
    /// ARP操作码（RFC 826，RFC 903）
    /// </summary>
    public enum RawARPOperation : ushort
    {
        Request = 1,
        Reply = 2,
        ReverseRequest = 3,
        ReverseReply = 4
    }
}
namespace MelbeTra
{
    /// <summary>
    /// IP协议号
    /// </summary>
    public enum IPType : byte
    {
        /// <summary>
        /// Byte-sized to match the IPv4 protocol field; the gaps between numbers are codes with no
        /// member here.
        /// </summary>
        ICMP = 1,
        IGMP = 2,
        IPinIP = 4,
        TCP = 6,
        EGP = 8,
        UDP = 17,
        IPv6 = 41,
        GRE = 47,
        ESP = 50,
        AH = 51,
        ICMPv6 = 58,
        OSPF = 89,
        SCTP = 132
    }
}
namespace MelbeTra
{
    /// <summary>
    /// DNS资源记录类型（RFC 1035，RFC 3596）
    /// </summary>
    public enum DnsType : ushort
    {
        A = 1,
        NS = 2,
        CNAME = 5,
        SOA = 6,
        PTR = 12,
        HINFO = 13,
        MX = 15,
        TXT = 16,
        AAAA = 28,
        ANY = 255
    }
}
namespace MelbeTra
{
    /// <summary>
    /// DHCP选项类型（RFC 2132）
    /// </summary>
    public enum DhcpOptionType : byte
    {
        /// <summary>
        /// Pad at 0 and End at 255 sit at the two ends of the range a byte can hold; the values
        /// between are option codes.
        /// </summary>
        Pad = 0,
        SubnetMask = 1,
        Router = 3,
        DomainNameServer = 6,
        HostName = 12,
        DomainName = 15,
        RequestedIPAddress = 50,
        IPAddressLeaseTime = 51,
        DhcpMessageType = 53,
        ServerIdentifier = 54,
        ParameterRequestList = 55,
        RenewalTimeValue = 58,
        RebindingTimeValue = 59,
        ClientIdentifier = 61,
        End = 255
    }
}
namespace MelbeTra
{
    /// <summary>
    /// SCTP块类型（RFC 4960）
    /// </summary>
    public enum SctpChunkType : byte
    {
        Data = 0,
        Init = 1,
        InitAck = 2,
        SAck = 3,
        Heartbeat = 4,
        HeartbeatAck = 5,
        Abort = 6,
        Shutdown = 7,
        ShutdownAck = 8,
        Error = 9,
        CookieEcho = 10,
        CookieAck = 11,
        ECNE = 12,
        CWR = 13,
        ShutdownComplete = 14
    }
}
namespace MelbeTra
{
    /// <summary>
    /// TELNET命令（RFC 854）
    /// </summary>
    public enum TelnetCommandType : byte
    {
        /// <summary>
        /// Commands occupy 240 to 255, the top of the byte range; IAC at 255 is the escape byte
        /// that precedes the other commands in a TELNET stream.
        /// </summary>
        SE = 240,
        NOP = 241,
        DM = 242,
        BRK = 243,
        IP = 244,
        AO = 245,
        AYT = 246,
        EC = 247,
        EL = 248,
        GA = 249,
        SB = 250,
        Will = 251,
        WillNot = 252,
        Do = 253,
        DoNot = 254,
        IAC = 255
    }
}
namespace MelbeTra
{
    /// <summary>
    /// TELNET选项
    /// </summary>
    public enum TelnetOptions : byte
    {
        BinaryTransmission = 0,
        Echo = 1,
        SuppressGoAhead = 3,
        Status = 5,
        TimingMark = 6,
        TerminalType = 24,
        NegotiateAboutWindowSize = 31,
        TerminalSpeed = 32,
        RemoteFlowControl = 33,
        Linemode = 34,
        EnvironmentOption = 36
    }
}
