/*
 * Byte layout of a 4-byte header: a gateway-type byte, a reserved byte and a 2-byte sequence
 * number. Each offset is the previous offset plus the previous size, so the payload starts at byte
 * 4.
 */
namespace MelbeTra
{
    public struct GGPFields
    {
        // All numbers are in bytes
        public static readonly int GatewayType = 1;
        public static readonly int BitRes = 1;
        public static readonly int SequenceNumber = 2;

        public static readonly int GatewayTypePostion = 0;
        public static readonly int BitResPostion = GatewayTypePostion + GatewayType;
        public static readonly int SequenceNumberPostion = BitResPostion + BitRes;
        public static readonly int PayloadPostion = SequenceNumberPostion + SequenceNumber;
    }
}
