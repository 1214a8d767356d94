namespace MelbeTra
{
    /// <summary>
    /// Holds the 16-bit PPP Protocol field. Any value not listed still casts to this type and
    /// prints as its number.
    /// </summary>
    public enum PPPProType : ushort
    {
        Padding = 0x0001,            //1
        RohcSmallCID = 0x0003,       //3
        RohcLargeCID = 0x0005,       //5
        IPv4 = 0x0021,      // 33
        OSINetworkLayer = 0x0023,    //35
        XeroxNsIdp = 0x0025,         //37
        DecCnetPhaseIV = 0x0027,     //39
        Appletalk = 0x0029,          //41
        IPX = 0x002b,       // 43
        CompressedDatagram = 0x00FD, //253
        IPv6 = 0x0057,            //87
        CDP = 0x0207,   //Cisco Discovery Protocol.
        LCP = 0xc021,       //49185 Link Control Protocol
        /// <summary>
        /// A network control protocol uses its data protocol's value plus 0x8000. For example, IPv4
        /// 0x0021 pairs with IPCP 0x8021, and IPv6 0x0057 pairs with IPv6CP 0x8057.
        /// </summary>
        IPCP = 0x8021,    //32801 //IP Control Protocol
        IPv6CP = 0x8057, //32855 //IPv6 Control Protocol
        PAP = 0xc023,       //49187 //Password Authentication Protocol
        LQR = 0xc025,               //49189 Link Quality Monitoring Or Link Quality Report
        CHAP = 0xc223,      //49699 Challenge Handshake Authentication Protocol
        EAP = 0xc227,       //49703 Extensible Authentication Protocol
        CCP = 0x80FD,     //33021 Compression Control Protocol
        ECP = 0x8053,       //32851 Encryption Control Protocol
        BVCP = 0x8035,    //32821 Banyan Vines Control Protocol
        CiscoDPC = 0x8207,   //33287 Cisco Discovery Protocol Control
        ExtraData = 0x8208 //33288 Cisco Master Slave Protocol Control
    }
}
