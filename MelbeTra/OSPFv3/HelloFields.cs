/*
 * Gives the OSPFv3 Hello body layout as field sizes and offsets, each offset being the previous
 * one plus that field's size; static readonly fields initialize in textual order, so the sizes
 * must precede the offsets.
 */
namespace MelbeTra.OSPFv3
{
    public struct HelloFields
    { 
        public static readonly int InterfaceID = 4;
        public static readonly int RouterPriority = 1;
        public static readonly int Options = 3;
        public static readonly int HelloInterval = 2;
        public static readonly int RouterDeadInterval = 2;
        public static readonly int DesignatedRouter = 4;
        public static readonly int BackupDesignatedRouter = 4;
        public static readonly int ActiveNeighbor = 4;


        /// <summary>
        /// Offsets: interface ID 0, priority 4, options 5, hello interval 8, dead interval 10,
        /// designated router 12, backup 16, active neighbor 20, payload 24; PayloadPostion lies
        /// after only one 4-byte neighbor entry.
        /// </summary>
        public static readonly int InterfaceIDPostion = 0;
        public static readonly int RouterPriorityPostion = InterfaceIDPostion + InterfaceID;
        public static readonly int OptionsPostion = RouterPriorityPostion + RouterPriority;
        public static readonly int HelloIntervalPostion = OptionsPostion + Options;
        public static readonly int RouterDeadIntervalPostion = HelloIntervalPostion + HelloInterval;
        public static readonly int DesignatedRouterPostion = RouterDeadIntervalPostion + RouterDeadInterval;
        public static readonly int BackupDesignatedRouterPostion = DesignatedRouterPostion + DesignatedRouter;
        public static readonly int ActiveNeighborPostion = BackupDesignatedRouterPostion + BackupDesignatedRouter;
        public static readonly int PayloadPostion = ActiveNeighborPostion + ActiveNeighbor;
    }
}
