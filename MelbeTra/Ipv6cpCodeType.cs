/*
 * Uses the same numbering as IpcpCodeType, 0 to 7, for IPv6CP packets.
 */
namespace MelbeTra
{
    public enum Ipv6cpCodeType : byte
    {
        VendorSpecific = 0x00,
        ConfigureRequest,
        ConfigureAck,
        ConfigureNak,
        ConfigureReject,
        TerminateRequest,
        TerminateAck,
        CodeReject
    }
}
