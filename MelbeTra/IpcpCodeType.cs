/*
 * IPCP packet codes from 0 to 7, each one above the last.
 */
namespace MelbeTra
{
    public enum IpcpCodeType : byte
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
