using System;

namespace MelbeTra
{
    #region GGPGatewayType
    /// <summary>
    /// Holds the type byte of a GGP message. Values 0 and 8 reuse the ICMP echo numbers. Bytes 1, 3
    /// to 7, 11 and anything above 12 have no member and print as numbers.
    /// </summary>
    public enum GGPGatewayType : byte
    {
        EchoReply = 0x00,  /* 0 EchoReply Echo Reply. Used to reply to a Type 8 Echo Request message. 
                                          * This message type is the same as the Type 0 Echo Reply message.
                                          */
        Acknowledgment = 0x02,  /* 2 Acknowledgment Acknowledgment. Used to acknowledge a Type 12 RoutingUpdate message (see below).
                                          * These messages are sent once per minute.
                                          */
        EchoRequest = 0x08,  /* 8	EchoRequest Echo Request. Used to request an echo (Reply) from another gateway router. 
                                          * This message type is the same as the Type 8 Echo Request message.
                                          */
        NetworkInterfaceStatus = 0x09,  /* 9 Network interface status. Used to notify 
                                          * another gateway router of the status of (up or down) of one of this gateway's network interaces.
                                          */
        NegativeAcknowledgment = 0x0A,  /* 10 No Acknowledgment. Used to signal a negative 
                                          * acknowledgement (Type 2) of a routing update message. (See Routing Updates)
                                          */
        RoutingUpdate = 0x0C  /* 12 Routing Update. Used to provide routing update information to neighboring gateway 
                                          * routers. Routing update messages are sent once per minute and are acknowledged with Type 2 (Acknowledgment) or Type 
                                          * 10 (No Acknowledgment) messages.
                                          */
    }
    #endregion
}
