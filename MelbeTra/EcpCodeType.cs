/*
 * ECP packet codes as bytes; unlisted members count up from 0, so CodeReject is 7.
 */
namespace MelbeTra
{
    public enum EcpCodeType : byte
    {
        VendorSpecific = 0x00,
        ConfigureRequest,
        ConfigureAck,
        ConfigureNak,
        ConfigureReject,
        TerminateRequest,
        TerminateAck,
        CodeReject,
        /// <summary>
        /// The numbering jumps here: values 8 to 13 have no member, and the reset pair takes 14 and
        /// 15.
        /// </summary>
        ResetRequest = 0x0E,
        ResetAck = 0x0F
    }
}
