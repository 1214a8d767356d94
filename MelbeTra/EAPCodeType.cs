using System;

namespace MelbeTra
{
    //http://en.wikipedia.org/wiki/Extensible_Authentication_Protocol
    #region EAPCodeType
    public enum EAPCodeType : byte
    {
        /// <summary>
        /// Holds the code byte of the EAP header. Request and Response carry a Type byte after the
        /// length, and Success and Failure carry none. A byte outside 1 to 6 has no member and
        /// prints as its number.
        /// </summary>
        Request = 0x01,	    /* 1 Request Used by the authenticator to send a challenge to a peer. 
                                           * The request has a Type field to indicate what is being requested.
                                           */
        Response = 0x02,    /* 2 Response Used by the peer to send a reply to a previously received challenge. 
                                           * The response has a Type field which normally must match the Type field 
                                           * of the request.
                                           */
        Success = 0x03,	    /* 3 Success Used by the authenticator to indicate successful authentication. 
                                           */
        Failure = 0x04,	    /* 4 Failure Used by the authenticator to indicate authentication has failed.
                                           */
        Initiate = 0x05,    /* 5 Initiate Used by a peer to initiate EAP authentication. Not all EAP methods use this code.
                                           */
        Finish = 0x06	    /* 6 Finish */
    }

    #endregion
}
