/*
 * Names DNS class codes 1 to 4 as 16-bit unsigned values.
 */
namespace MelbeTra.DNS
{
    #region DnsClass
    public enum DnsClass : ushort
    {
        AN = 0x0001,
        CSNET = 0x0002,
        CS = 0x0003,
        HS = 0x0004
    }
    #endregion
}
