/*
 * Byte layout of a 20-byte link-state header: age and type take 2 bytes each; the link-state ID,
 * advertising router and sequence number take 4 each; the checksum and length take 2 each. The
 * offsets chain from zero, putting the ID at 4, the router at 8, the sequence at 12, the checksum
 * at 16 and the length at 18. PacketHeadLength is therefore 20, and it also serves as the stride
 * for splitting acknowledgment lists.
 */
namespace MelbeTra.OSPFv3
{
    public struct LS_AcknowledgePacketFields
    {
        // All numbers are in bytes
        public static readonly int LsAge = 2;
        public static readonly int LsType = 2;
        public static readonly int LinkStataID = 4;
        public static readonly int AdvertisingRouter = 4;
        public static readonly int LSSequenceNumber = 4;
        public static readonly int LSChecksum = 2;
        public static readonly int Length = 2;

        public static readonly int LsAgePostion = 0;
        public static readonly int LsTypePostion = LsAgePostion + LsAge;
        public static readonly int LinkStataIDPostion = LsTypePostion + LsType;
        public static readonly int AdvertisingRouterPostion = LinkStataIDPostion + LinkStataID;
        public static readonly int LSSequenceNumberPostion = AdvertisingRouterPostion + AdvertisingRouter;
        public static readonly int LSChecksumPostion = LSSequenceNumberPostion + LSSequenceNumber;
        public static readonly int LengthPostion = LSChecksumPostion + LSChecksum;
        public static readonly int PacketHeadLength = LengthPostion + Length;
    }
}
