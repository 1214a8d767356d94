/*
 * Byte layout of the fixed part of an OSPFv3 Database Description body: a reserved byte, 3 option
 * bytes, a 2-byte interface MTU, another reserved byte, the one-byte DBDescription field and a
 * 4-byte DD sequence number. The running offsets place the options at 1, the MTU at 4,
 * DBDescription at 7 and the sequence at 8. Both the header length and the payload start come to
 * 12.
 */
namespace MelbeTra.OSPFv3
{
    public struct DB_DescriptionFields
    {
        // All numbers are in bytes
        public static readonly int ResBits = 1;
        public static readonly int Options = 3;
        public static readonly int InterfaceMTU = 2;
        public static readonly int ResBits1 = 1;
        public static readonly int DBDescription = 1;
        public static readonly int DDSequence = 4;

        public static readonly int ResBitsPostion = 0;
        public static readonly int OptionsPostion = ResBitsPostion + ResBits;
        public static readonly int InterfaceMTUPostion = OptionsPostion + Options;
        public static readonly int ResBits1Postion = InterfaceMTUPostion + InterfaceMTU;
        public static readonly int DBDescriptionPostion = ResBits1Postion + ResBits1;
        public static readonly int DDSequencePostion = DBDescriptionPostion + DBDescription;
        public static readonly int PacketHeadLength = DDSequencePostion + DDSequence;
        public static readonly int PayloadPostion = DDSequencePostion + DDSequence;
    }
}
