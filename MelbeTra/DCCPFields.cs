/*
 * Fixes the byte layout of a DCCP header as static sizes and the offsets built from them, each
 * offset being the previous one plus that field's size. Static readonly initializers run in
 * textual order, so each size must stay declared above the offsets that use it.
 */
namespace MelbeTra
{
    public struct DCCPFields
    {
        public static readonly int SourcePort = 2;
        public static readonly int DestinationPort = 2;
        public static readonly int DataOffset = 1;
        public static readonly int CCValCsCov = 1;
        public static readonly int Checksum = 2;
        public static readonly int R1TypeXR2 = 1;
        public static readonly int RecBit = 1;
        public static readonly int SequenceNumber = 6;
        /// <summary>
        /// Resulting offsets: source port 0, destination port 2, data offset 4, CCValCsCov 5,
        /// checksum 6, R1TypeXR2 8, RecBit 9, sequence number 10, payload 16.
        /// </summary>
        public static readonly int SourcePortPostion = 0;
        public static readonly int DestinationPortPostion = SourcePortPostion + SourcePort;
        public static readonly int DataOffsetPostion = DestinationPortPostion + DestinationPort;
        public static readonly int CCValCsCovPostion = DataOffsetPostion + DataOffset;
        public static readonly int ChecksumPostion = CCValCsCovPostion + CCValCsCov;
        public static readonly int R1TypeXR2Postion = ChecksumPostion + Checksum;
        public static readonly int RecBitPostion = R1TypeXR2Postion + R1TypeXR2;
        public static readonly int SequenceNumberPostion = RecBitPostion + RecBit;
        public static readonly int PayloadPostion = SequenceNumberPostion + SequenceNumber;
       

    }
}
