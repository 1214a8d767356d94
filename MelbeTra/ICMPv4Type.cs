/*
 * Names ICMPv4 type bytes in MelbeTra. Names the code byte, in MelbeTra.ICMPv4, for four of those
 * types: destination unreachable, redirect, router advertisement and time exceeded. Each code enum
 * is a separate byte type whose name matches its message type. Values that are not listed still
 * fit in a byte but match no member, so such a value prints as a plain number.
 */
namespace MelbeTra
{
    //http://en.wikipedia.org/wiki/Internet_Control_Message_Protocol
    #region ICMPv4Type
    public enum ICMPv4Type : byte
    {
        /*type  code  Status  description */
        EchoReply = 0x00,         /* 0 x=0     Reserved  
                                                      * Echo Reply。要求端点传送响应确认封包. 
                                                      * Code值一般为0   
                                                      */
        Unassigned1 = 0x01,
        /// <summary>
        /// Together with Unassigned1 and Unassigned7, this keeps every type byte from 0 to 0x12
        /// tied to a named member.
        /// </summary>
        Unassigned2 = 0x02,
        DestinationUnreachable = 0x03,   //3 x=0~15  Destination Unreachable. 由于网络的拓朴架构变化，封包无法被送达目的地. 
        SourceQuench = 0x04,             /* 4 x=0 Deprecated Source Quench. 由于网络拥塞有关. 
                                                      * Code值一般为0 
                                                      */
        Redirect = 0x05,                 // Redirect. 要求端点将封包送到别的router和提供给router关于网络的拓朴资讯. 
        AlternateHostAddress = 0x06,     /* 6  x=0	 Deprecated  
                                                      * Alternate Host Address。用来告诉主机一个比较好的路由器地址资讯. 
                                                      * Code值一般为0 
                                                      */
        Unassigned7 = 0x07,
        EchoRequest = 0x08,              // 8 x=0    Echo Request. 要求endpoint回应关于网路的状态. 
        RouterAdvertisement = 0x09,   //9 Router Advertisement 即Router Discovery  路由器发现 附带包含router相关讯息。
        RouterSolicitation = 0x0A,       // 10
        TimeExceeded = 0x0B,          //Time Exceeded for a Datagram. 通知搜寻的主机有网路塞车的问题.
        Parameterproblem = 0x0C,              // 12
        TimestampRequest = 0x0D,
        TimestampReply = 0x0E,
        InformationRequest = 0x0F,
        InformationReply = 0x10,
        AddressMaskRequest = 0x11,       //17 x=0    Address Mask Request 同ICMPv6 Neighbor Discover  Protocol
        AddressMaskReply = 0x12,   //18 x=0    Address Mask Reply 同ICMPv6 Neighbor Discover  Protocol
        /// <summary>
        /// The values jump from 0x12 to 0x1E (30), so types 19 to 29 have no member.
        /// </summary>
        Traceroute = 0x1E,                /* 30 x=0     Deprecated
                                                      * Traceroute  。用来探测网络的一种工具. 
                                                      */
        ConversionError = 0x1F,           //Datagram Conversion Error.
        MobileHostRedirect = 0x20,        //Mobile Host Redirect
        IPv6Where_Are_You = 0x21,         // 33
        IPv6I_Am_Here = 0x22,             // 34
        MobileRegistrationRequest = 0x23,	// 35
        MobileRegistrationReply = 0x24,		// 36
        DomainNameRequest = 0x25,			// 37
        DomainNamereply = 0x26,				// 38
        SKIP = 0x27,						// 39
        Photuris = 0x28,					// 40
        /// <summary>
        /// This is the last member, 0x29 (41); any higher type byte matches nothing.
        /// </summary>
        ExperimentalMobilityProtocols = 0x29,// 41
    };
    #endregion
}

namespace MelbeTra.ICMPv4
{
    #region Unreach
    /// <summary>
    /// Gives one member for each code from 0x00 to 0x0F of a destination unreachable message; for
    /// example, code 4 is FragmentationNeeded.
    /// </summary>
    public enum UnreachCode : byte
    {
        Network = 0x00,
        Host = 0x01,
        Protocol = 0x02,
        Port = 0x03,
        FragmentationNeeded = 0x04,
        SourceRouterFailed = 0x05,
        DestinationNetworkUnknown = 0x06,
        DestinationHostUnknown = 0x07,
        SourceHostIsolated = 0x08,
        NetworkProhibited = 0x09,
        HostProhibited = 0x0A,
        NetworkUnreachableToS = 0x0B,
        HostUnreachableToS = 0x0C,
        CommunicationAdminProhibited = 0x0D,
        HostPrecedenceViolation = 0x0E,
        PrecedenceCutoffInEffect = 0x0F
    }
    #endregion

    #region Redirect
    /// <summary>
    /// Names the four redirect codes 0 to 3; the ToS variants are 2 and 3.
    /// </summary>
    public enum RedirectCode : byte
    {
        Network = 0x00,
        Host = 0x01,
        ToS_and_Network = 0x02,
        ToS_and_Host = 0x03
    }
    #endregion

    #region RouterAdvertisement
    /// <summary>
    /// These members are not in numeric order. DoesNotRouteCommonTraffic is 0x10 (16) and Unknow is
    /// 2, so codes 1 and 3 to 15 match no member.
    /// </summary>
    public enum RouterAdvertisementCode : byte
    {
        NormalRouterAdvertisement = 0x00,
        DoesNotRouteCommonTraffic = 0x10,
        Unknow = 0x02
    }
    #endregion

    #region TimeExceeded
    /// <summary>
    /// Names only codes 0 and 1 of time exceeded.
    /// </summary>
    public enum TimeExceededCode : byte
    {
        TTL_equals_0_DuringTransit = 0x00,
        FragmentReassemblyTimeout = 0x01
    }
    #endregion
}
