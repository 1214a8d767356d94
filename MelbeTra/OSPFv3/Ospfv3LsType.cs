using System;

namespace MelbeTra.OSPFv3
{
    // http://www.netmanias.com/en/post/techdocs/6111/ospfv3/ospfv3-basics-part-2-packet-formats-and-ospfv3-messages
    public enum Ospfv3LsType : ushort
    {
        /// <summary>
        /// Holds the 16-bit LS type field (RFC 5340 A.4.2.1). The upper bits give the flooding
        /// scope: 0x2000 area, 0x4000 AS (AS-external-LSA), none for link scope (Link-LSA); the
        /// low 13 bits hold the function code. For example, 0x2007 &amp; 0x1FFF gives 7. A value
        /// read from the wire with other upper bits set, such as 0x8000, matches no member even
        /// when its low 13 bits equal a listed function code. Such a value then prints as a plain
        /// number.
        /// </summary>
        RouterLSA = 0x2001,           /* 0x2001           Describes Router’s interface information. (*)
                                                  * 
                                                  * It is originated by every router for every area in which 
												* it participates to describe all of the router’s interface.
												*
                                                  * 
                                                  * Flooding scope: Area */

        NetworkLSA = 0x2002,          /* 0x2002           Describes a link’s router membership. (*)
                                                  *
                                                  * It is originated for a transit network and describes all the routers connected to the transit network.  
 												*
                                                  * 
                                                  * Flooding scope: Area */

        InterAreaPrefixLSA_Designated = 0x2003,/* 0x2003           InterArea Prefix Advertisement
                                                  *
												  * Describes networks without link-state information in OSPFv3
                                                  *
                                                  * Since OSPFv3 LS Type Converted from Type 3/4 LSA Link-State ID Converted from Link-State ID of Type-3/4 LSA 
                                                  *  -  0x00000000 (If a network is a destination in an external route.) 
                                                  *  - Interface ID of the advertising router
                                                  * 
                                                  * Flooding scope: Area */

        InterAreaRouterLSA = 0x2004,  /* 0x2004           InterArea Router Advertisement
                                                  *
                                                  * Describes wy to reach Autonomous System Boundary Router (ASBR)
                                                  *                           
                                                  * 
                                                  * Flooding scope: Area */

        ASExternalLSA = 0x4005,       /* 0x4005           AS-external-LSA
                                                  *
                                                  * ASExternalLSA describes an area's path to AS External Routes as calculated by a Autonomous System Boundary Router(ASBR).
                                                  * An Autonomous System is a collection of networks under a same administrative entity. 
 												*
                                                  * These networks can be based on multiple administrative and routing protocols such as user static network designation, OSPF… 
                                                  */

        GroupmembershipLSA = 0x2006,  /* 0x2006           MOSPF (*)  
                                                  *
                                                  * Group-membership LSA is used to support multicast routing i.e. Multicast Open Shortest Path First (MOSPF). 
 												*
                                                  * 
                                                  * Flooding scope: Area */

        Type7LSA = 0x2007,            /* 0x2007           NSSA LSA (*)
                                                  *
                                                  * For the router to send AS-External-LSA into a NSSA area, it must issue a Type 7 LSA first,which will then be converted to a ASExternalLSA.
                                                  * 
                                                  * Every NSSA-area must be configured with the "no-summary" attribute to not allow Summary-LSAs
                                                  */

        LinkLSA = 0x0008,             /* 0x0008           Link Local Address, Link Prefix Advertisement (*)
                                                  *
                                                  * Interface routers send Link-LSA to other routers on the same link to announce their link-local address and local prefix routes to the link.
                                                  */

        IntraAreaPrefixLSA_Everyone = 0x2009,	/* 0x2009           IntraArea Prefix Advertisement (*)
                                                  *
                                                  * In OSPFv3, topological information on router-LSA and network-LSA is stored separately from prefix information
                                                  *
                                                  * The information stored here contains the networks/prefixes created by multiple LSAs which includes Router LSA, Network LSA and Link-Local Prefix LSA.
                                                  * 
                                                  * Flooding scope: Area */
    }
}
