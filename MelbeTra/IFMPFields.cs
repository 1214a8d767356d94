/*
 * Byte sizes and running offsets of a fixed 20-byte header shaped like an IPv4 header without
 * options. Each Postion value is the previous offset plus the previous field size, which places
 * the TTL at 8, the checksum at 10, the source address at 12 and the destination address at 16.
 * Both PacketHeadLength and PayloadPostion therefore come to 20.
 */
namespace MelbeTra
{
    public struct IFMPFields
    {
        // All numbers are in bytes
        public static readonly int VersionIHL = 1;
        public static readonly int TOS = 1;
        public static readonly int TotalLength = 2;
        public static readonly int Identification = 2;
        public static readonly int Flags_FragmentOffset = 2;
        public static readonly int TTL = 1;
        public static readonly int Protocol = 1;
        public static readonly int HeaderChecksum = 2;
        public static readonly int SourceIPAddress = 4;
        public static readonly int DestinationIPAddress = 4;

        /// <summary>
        /// Static readonly fields are initialized in declaration order. Each offset reads the one
        /// declared above it, so moving a line above its dependency would make it read 0.
        /// </summary>
        public static readonly int VersionIHLPostion = 0;
        public static readonly int TOSPostion = VersionIHLPostion + VersionIHL;
        public static readonly int TotalLengthPostion = TOSPostion + TOS;
        public static readonly int IdentificationPostion = TotalLengthPostion + TotalLength;
        public static readonly int Flags_FragmentOffsetPostion = IdentificationPostion + Identification;
        public static readonly int TTLPostion = Flags_FragmentOffsetPostion + Flags_FragmentOffset;
        public static readonly int ProtocolPostion = TTLPostion + TTL;
        public static readonly int HeaderChecksumPostion = ProtocolPostion + Protocol;
        public static readonly int SourceIPAddressPostion =HeaderChecksumPostion + HeaderChecksum;
        public static readonly int DestinationIPAddressPostion = SourceIPAddressPostion + SourceIPAddress;
        public static readonly int PacketHeadLength = DestinationIPAddressPostion + DestinationIPAddress;
        public static readonly int PayloadPostion = DestinationIPAddressPostion + DestinationIPAddress;
    }
}
