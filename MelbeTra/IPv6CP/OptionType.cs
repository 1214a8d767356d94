/*
 * Two IPv6CP option bytes: interface identifier is 1 and compression protocol is 2.
 */
namespace MelbeTra.IPv6CP
{
    public enum OptionType : byte
    {
        InterfaceIdentifier = 0x01,
        IPv6CompressionProtocol = 0x02
    }
}
