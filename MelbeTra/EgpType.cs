using System;

namespace MelbeTra
{
    //http://searchnetworking.techtarget.com/answer/Exterior-Gateway-Protocol-EGP-or-Border-Gateway-Protocol-BGP
    //http://www.iana.org/assignments/ip-multicast/ip-multicast.xhtml
    //http://technet.microsoft.com/en-us/library/bb496299.aspx

    #region EgpType 
    public enum EgpType : byte
    {
        /// <summary>
        /// Holds the type byte of the EGP header. The code byte after it has no enum of its own,
        /// and its meaning depends on this type, as the notes beside each member list. The same
        /// code number therefore means different things under different types. For example, code 1
        /// is dynamic recognition under type 0, Out of Table Space under types 2 and 3, and Bad EGP
        /// Header Format under type 9. Code 255 marks a protocol violation only under types 2 and
        /// 3. Types run from 0 to 9 without gaps, and any larger byte prints as its number.
        /// </summary>
        AcquisitionRequest = 0x00,  /* 0 AcquisitionRequest An EGP neighbor acquisition request. 
                                           * 
                                           * Code values: 
                                           *   0. A passive open Neighbor mode. 
                                           *   1. A dynamic recognition Neighbor mode. 
                                           *   2. An active open Neighbor mode. 
                                           *   3. A passive open Cease mode. 
                                           *   4. A dynamic recognition Cease mode. 
                                           */
        AcquisitionConfirm = 0x01,  /* 1 Acquisition Confirm
                                           * An EGP neighbor acquisition response. 
                                           * Code values: 0. Positive Acquisition Confirm. 
                                           */
        AcquisitionRefuse = 0x02,  /* 2 Acquisition Refuse An EGP neighbor acquisition refusal. 
                                           * Code values: 0. Reason Unspecified. 
                                           *              1. Out of Table Space. 
                                           *              2. Administratively Prohibited. 
                                           *              255 Protocol Violation. 
                                           */
        CeaseRequest = 0x03,  /* 3 Cease Request An EGP neighbor cease request to remove an EGP neighbor. 
                                           *
                                           * Code values: 0. Unspecified. 
                                           *              1. Out of Table Space. 
                                           *              2. Administratively Prohibited. 
                                           *              255. Protocol Violation. 
                                           * 
                                           */
        CeaseConfirm = 0x04, /* 4 Cease Confirm An EGP neighbor cease confirm response. 
                                           * Code values: 0. Positive Cease Confirm. 
                                           */
        Hello = 0x05,        /* 5 Hello An EGP neighbor reachability command to determine if a neighbor is reachable. 
                                           *
                                           *  Code values: 0. Hello. 
                                           *
                                           */
        I_Heard_You = 0x06, /* 6 I-H-U (I Heard You) An EGP neighbor reachability response. 
                                           *
                                           * Code values: 0. I heard you mode. 
                                           *
                                           */
        PollRequest = 0x07, /* 7 Poll Request An EGP routing update request. 
                                           *
                                           * Code values: 0. Routing Update.
                                           */
        RoutingUpdate = 0x08,  /* 8 Routing Update An EGP routing update response. 
                                           * Code values:  0. EGP Routing Update. 
                                           */
        Error = 0x09,		/* 9 Error An EGP error notification message. 
                                           * Code values: 0. Unspecified Request/Response Pair Error. 
                                           *              1. Bad EGP Header Format. 
                                           *              2. Bad EGP Data Field Format. 
                                           *              3. Reachability Error. 
                                           *              4. Unsupported Version Number. 
                                           * 
                                           */
    }


    #endregion
}
