/*
 * IPX packet type bytes; Unknown is 0, SPX is 5 and NCP is 0x11.
 */
namespace MelbeTra
{
    #region IpxType
    public enum IPXType : byte
    {
        Unknown,
        RIP,
        EchoPacket,
        ErrorPacket,
        PEP,
        SPX,
        NCP = 0x11
    }
    #endregion
}
