using System;

namespace MelbeTra.BVCP
{
    //http://en.wikipedia.org/wiki/Banyan_Zero_Network_Interface_protocol
    public enum OptionType : byte
    {
        /// <summary>
        /// Holds the option type byte of BVCP options. Bytes above 4 have no member.
        /// </summary>
        BV_NS_RTP_Link_Type = 0x01,				/* 1 Link Type NetRPC*/
        BV_FRP = 0x02,							/* 2 FRP Frame Relay Protocol*/
        BV_RTP = 0x03,							/* 3 RTP Real-time Transport Protocol*/
        BV_Suppress_Broadcast = 0x04			/* 4 Suppress Broadcast Banyan VINES Router Control*/
    }
}
