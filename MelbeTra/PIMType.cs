namespace MelbeTra
{
    //http://tools.ietf.org/html/rfc4601#section-4.9
    #region PIMType
    public enum PIMType : byte
    {
        /// <summary>
        /// Type is the low four bits of the first PIM header byte, and the version takes the high
        /// four. Values 0 to 9 fit in that nibble.
        /// </summary>
        Hello = 0x00,               /* 0 Hello       */
        Register = 0x01,        /* 1 Register	 */
        RegisterStop = 0x02,    /* 2 Register-Stop	 */
        JoinPrune = 0x03,           /* 3 Join/Prune	 */
        Bootstrap = 0x04,           /* 4 Bootstrap	 */
        Assert = 0x05,              /* 5 Assert	 */
        Graft = 0x06,               /* 6 Graft  (Used in PIM-DM only) */
        GraftAck = 0x07,        /* 7 Graft Ack    (Used in PIM-DM only) */
        CandidateRPAdvertisement = 0x08, /* 8 Candidate-RP-ADV 	*/
        StateRefresh = 0X09,		//RFC3973--PIM-STATE REFRESH
    }
    #endregion
}
