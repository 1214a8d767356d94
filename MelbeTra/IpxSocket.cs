/*
 * Names 16-bit IPX socket numbers, from the low fixed ones up to 0x9093.
 */
namespace MelbeTra
{
    #region IPXSocket
    public enum IPXSocket : ushort
    {
        RIP = 0x0001,
        EchoProtocolPacket = 0x0002,
        ErrorHandlingPacket = 0x0003,
        /// <summary>
        /// 0x0BB9 is 3001 in decimal.
        /// </summary>
        DynamicallyAssigned = 0x0BB9,
        NCP = 0x0451,
        SAP = 0x0452,
        /// <summary>
        /// RIP_ is a separate value, 0x0453, and does not repeat RIP, which is 1.
        /// </summary>
        RIP_ = 0x0453,
        NetBios = 0x0455,
        Diagnostic = 0x0456,
        Serialization = 0x0457,
        IPX = 0X8060,
        TCPoverIPXF = 0X9091,
        UDPoverIPXF = 0X9092,
        IPXF = 0X9093
    }
    #endregion
}
