namespace MelbeTra
{
    // Stand by (Stand By State Information)
    //http://en.wikipedia.org/wiki/Hot_Standby_Router_Protocol
    #region HsrpStateType 
    public enum HsrpStateType : byte
    {
        /// <summary>
        /// After Learn the values double instead of counting up: 0, 1, 2, 4, 8, 16. A byte such as
        /// 3 or 5 has no member and prints as a number, because the type has no Flags attribute.
        /// </summary>
        Initial = 0x00,	 /* 0 Initial This is the starting state and indicates that the HSRP is not running. 
                                            * This state is entered via a configuration change (such as when the HSRP is disabled on an interface) 
                                            * or when an interface first comes up.
                                            */
        Learn = 0x01,    /* 1 Learn The router has not determined the virtual IP address, 
                                            * and has not yet seen an authenticated hello message from the Active router. 
                                            * In this state, the router is still waiting to hear from the Active router.
                                            */
        Listen = 0x02,    /* 2 Listen The router knows the virtual IP address, but the router is neither the Active router or the Standby router. 
                                            * It listens for hello messages from those routers.
                                            */
        Speak = 0x04,     /* 4 Speak The router sends periodic hello messages and actively participates in the election of the Active and/or Standby router. 
                                            * A router cannot enter Speak state unless the router has the virtual IP address.
                                            */
        Standby = 0x08,   /* 8	Standby The router is a candidate to become the next active router and sends periodic hello messages. 
                                            * Excluding transient conditions, there is at most one router in the group in Standby state.
                                            */
        Active = 0x10	 /* 16	Active The router is currently forwarding packets that are sent to the group virtual MAC address. 
                                            * The router sends periodic hello messages. 
                                            * Excluding transient conditions, there must be at most one router in the group in Active state.
                                            */
    }
    #endregion

    #region HsrpOpcodeType
    /// <summary>
    /// Holds the opcode byte of the HSRP header. Hello is the periodic announcement, while Coup and
    /// Resign change which router is Active. Any other byte prints as its number.
    /// </summary>
    public enum HsrpOpcodeType : byte
    {
        Hello = 0x00,
        Coup = 0x01,
        Resign = 0x02
    }
    #endregion
}
