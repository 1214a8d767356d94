/*
 * Byte values of an LLC service access point, not listed in numeric order. SNA and ISO each own
 * several values, told apart by numbered suffixes such as SNA1 or ISO5.
 */
namespace MelbeTra
{
    //https://wiki.wireshark.org/DSAP
    #region LlcSapType
    public enum LlcSapType : byte
    {
        Netware1 = 0x10, //16
        Netware = 0xE0,  //224
        XNS = 0x80,      //128
        IP = 0x06,        //6
        NetBIOS = 0xF0,  //240
        BPDU = 0x42,       //66
        SNA = 0x04,        //4
        SNA1 = 0x05,        //5
        SNA2 = 0x08,        //8
        SNA3 = 0x0C,        //12
        X_25 = 0x7E,      //126
        ISO = 0x20,        //32
        ISO1 = 0x34,        //52
        ISO2 = 0xEC,        //236
        ISO3 = 0xFE,        //254
        ISO4 = 0x14,        //20
        ISO5 = 0x54,        //84
        /// <summary>
        /// SNAP is 0xAA (170), the largest value here apart from 0xEC, 0xF0 and 0xFE.
        /// </summary>
        SNAP = 0xAA             //170
    }
    #endregion
}
