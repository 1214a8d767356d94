/*
 * Byte layout of a 4-byte PIM header: a version/type byte, a reserved byte and a 2-byte checksum.
 * PayloadPostion and PacketHeadLength therefore both equal 4.
 */
namespace MelbeTra
{
    public  struct PIMFields
    {
        // All numbers are in bytes
        public static readonly int Version_Type = 1;
        public static readonly int RecBits = 1;
        public static readonly int Checksum = 2;

        public static readonly int Version_TypePostion = 0;
        public static readonly int RecBitsPostion = Version_TypePostion + Version_Type;
        public static readonly int ChecksumPostion = RecBitsPostion + RecBits;
        public static readonly int PayloadPostion= ChecksumPostion + Checksum;
        public static readonly int PacketHeadLength = ChecksumPostion + Checksum;
    }
}
