/*
 * IPCP option bytes. The first block counts up from 1, so IPAddress is 3.
 */
namespace MelbeTra.IPCP
{
    public enum OptionType : byte
    {
        IPAddresses_deprecated = 1,
        IPCompressionProtocol,   // (IP-Compression-Protocol)
        IPAddress,
        MobileIPv4,
        /// <summary>
        /// The name-server options restart at 0x81 and run to 0x84.
        /// </summary>
        PrimaryDNSServerAddress = 0x81,
        PrimaryNBNSServerAddress,
        SecondaryDNSServerAddress,
        SecondaryNBNSServerAddress
    }
}
