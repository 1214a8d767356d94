/*
 * Covers two OSPF header fields: the packet type byte, 1 to 5, and the 16-bit authentication type,
 * 0 to 2.
 */
namespace MelbeTra
{
    #region OSPFType
    public enum OSPFType : byte
    {
        Hello = 0x01,
        DatabaseDescription = 0x02,
        LinkStateRequest = 0x03,
        LinkStateUpdate = 0x04,
        LinkStateAcknowledgment = 0x05
    }
    #endregion

    #region OSPFAuType
    public enum OSPFAuType : ushort
    {
        /// <summary>
        /// Zero means the packet carries no authentication.
        /// </summary>
        Null = 0x0000,
        SimplePasswordAuthentication = 0x0001,
        CryptographicAuthentication = 0x0002
    }
    #endregion
}
