using System;

namespace MelbeTra
{
    //RIPv1 UDP port number 520
    //RFC1058
    #region RipCommandType
    public enum RipCommandType : ushort
    {
        /// <summary>
        /// Commands 1 and 2 carry routing data. The rest are obsolete, reserved, or part of the
        /// triggered and update exchanges noted beside them.
        /// </summary>
        Request = 0x0001,  /* 1 Request Used to ask for all or part of a router’s routing table.*/
        Response = 0x0002,  /* 2 Response Send by a router to give part or all of its routing table.*/
        TraceOn = 0x0003,  /* 3 Trace On Obsolete.*/
        TraceOff = 0x0004,  /* 4 Trace Off Obsolete.*/
        SUNReserved = 0x0005,  /* 5 Sun Reserved For Sun Microsystem internal use.*/
        TriggeredRequest = 0x0006,  /* 6 Triggered Request Routing request is re-sent due to no response was received from original request.*/
        TriggeredResponse = 0x0007,  /* 7 Triggered Response Response to a triggered request.*/
        TriggeredAcknowledgement = 0x0008,  /* 8 Triggered Acknowledgment Indicates an incremental update has been received.*/
        UpdateRequest = 0x0009,  /* 9 Update Request Router's interface or neighbor has been removed.*/
        UpdateResponse = 0x000A,  /* 10 Triggered Response Response to an update request.*/
        UpdateAcknowledge = 0x000B,  /* 11 Triggered Acknowledgment Acknowledgment to update resoponse.*/
    }

    #endregion
}
