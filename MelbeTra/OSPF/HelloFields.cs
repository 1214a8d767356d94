/*
 * Defines the field widths and byte offsets of an OSPF Hello body, with offsets counted from the
 * body's first byte, the network mask.
 */
namespace MelbeTra.OSPF
{
    public struct HelloFields
    {
        public static readonly int NetworkMask;
        public static readonly int HelloInterval;
        public static readonly int Options;
        public static readonly int RouterPriority;
        public static readonly int RouterDeadInterval;
        public static readonly int DesignatendRouterIP;
        public static readonly int BackDesignatendRouterIP;


        public static readonly int NetworkMaskPostion;
        public static readonly int HelloIntervalPostion;
        public static readonly int OptionsPostion;
        public static readonly int RouterPriorityPostion;
        public static readonly int RouterDeadIntervalPostion;
        public static readonly int DesignatendRouterIPPostion;
        public static readonly int BackDesignatendRouterIPPostion;
        public static readonly int ActiveNeighborListPostion;

        /// <summary>
        /// Each offset adds the previous field's width to the previous offset: mask 0, hello
        /// interval 4, options 6, priority 7, dead interval 8, designated router 12, backup 16, and
        /// the neighbor list starting at 20.
        /// </summary>
        static HelloFields()
        {
            NetworkMask = 4;
            HelloInterval = 2;
            Options = 1;
            RouterPriority = 1;
            RouterDeadInterval = 4;
            DesignatendRouterIP = 4;
            BackDesignatendRouterIP = 4;

            NetworkMaskPostion = 0;
            HelloIntervalPostion = NetworkMask + NetworkMaskPostion;
            OptionsPostion = HelloInterval + HelloIntervalPostion;
            RouterPriorityPostion = Options + OptionsPostion;
            RouterDeadIntervalPostion = RouterPriority + RouterPriorityPostion;
            DesignatendRouterIPPostion = RouterDeadInterval + RouterDeadIntervalPostion;
            BackDesignatendRouterIPPostion = DesignatendRouterIP + DesignatendRouterIPPostion;
            ActiveNeighborListPostion = BackDesignatendRouterIP + BackDesignatendRouterIPPostion;
        }
    }
}
