namespace MelbeTra
{
    /// <summary>
    /// Starts at 1. Each following member is one higher.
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
    public enum ApplicationTyep
    {
        /// <summary>
        /// CommandStrType payloads are command plus text and are parsed with CommandTypeHead.
        /// </summary>
        CommandStrType, //包载荷 命令+string 类型
        BitsType, //位 类型
        OtherType, //非以上类型
    }
}
namespace MelbeTra
{
    public enum BVCTType : byte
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
    /// Values fit the 4-bit type nibble of the first byte. Implicit members continue from 1 up to
    /// 8.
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
    /// Codes 1 to 7 are consecutive. ResetRequest jumps to 14 and ResetReply follows at 15.
    /// </summary>
    public enum CcpCodeTtyep : byte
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
    /// Describes one command token: its text, its byte offset and its length in the payload.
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
        RSVP=1,
        DiffServQoS,
        /// <summary>
        /// A jump to 0x8005 for the members after DiffServQoS. Each later member adds 1.
        /// </summary>
        FujitsuApplicationServerSoftwareDivision = 0x8005,
        HPOpenViewPolicyXpert,
        HPOpenViewPolicyXpertCOPSPRPXPIB,
        PacketCableDynamicQualityofService ,
        COPSusagefor3GPPGOinterface
    }
}
namespace MelbeTra
{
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
        /// <summary>
        /// Skips 16. Peer_Test_REQ jumps to 29, and the values between are unnamed.
        /// </summary>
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
        /// <summary>
        /// Values 11 to 15 are not assigned message types. They still fill the 4-bit range.
        /// </summary>
        reserved=11,
        reserved1=12,
        reserved2=13,
        Experimentalandtestinguse=14,
        Known=15
    }
}
