/*
 * Fixes the byte layout of a DSR header: next header at 0, flags/reserved byte at 1, a two-byte
 * payload length at 2 and the payload from 4. Each offset is the previous offset plus that field's
 * width, so resizing one field moves all later ones.
 */
namespace MelbeTra
{
    public struct DSRFields
    {
        public static readonly int NextHeader;
        public static readonly int F_ResBits;
        public static readonly int PayloadLength;

        public static readonly int NextHeaderPostion;
        public static readonly int F_ResBitsPostion;
        public static readonly int PayloadLengthPostion;
        public static readonly int PayloadPostion;

        static DSRFields()
        {
            NextHeader = 1;
            F_ResBits = 1;
            PayloadLength = 2;

            NextHeaderPostion = 0;
            F_ResBitsPostion =  NextHeader + NextHeaderPostion;
            PayloadLengthPostion = F_ResBits + F_ResBitsPostion;
            PayloadPostion = PayloadLengthPostion + PayloadLength;
        }
    }
}
