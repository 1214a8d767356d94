/*
 * Describes an ARP packet for Ethernet hardware and IPv4 addresses as fixed field sizes and
 * offsets chained from them. The offsets do not consult the two address-length bytes, so packets
 * whose lengths differ from 6 and 4 do not match this layout. Static readonly initializers run in
 * textual order, so the sizes must stay above the offsets.
 */
namespace MelbeTra
{
    public struct RawArpFields
    {
        public static readonly int HardwareType = 2;
        public static readonly int ProtocolType = 2;
        public static readonly int HardwareAddressLength = 1;
        public static readonly int ProtocolAddressLength = 1;
        public static readonly int Opcode = 2;
        /// <summary>
        /// Hardware addresses are fixed at 6 bytes and protocol addresses at 4, the sizes of an
        /// Ethernet MAC and an IPv4 address.
        /// </summary>
        public static readonly int SourceHardwareAddress = 6;
        public static readonly int SourceProtocolAddress = 4;
        public static readonly int DestinationHardwareAddress = 6;
        public static readonly int DestinationProtocolAddress = 4;
        public static readonly int HardwareTypePostion = 0;
        /// <summary>
        /// Worked offsets: hardware type 0, protocol type 2, address lengths 4 and 5, opcode 6,
        /// source hardware 8, source protocol 14, destination hardware 18, destination protocol 24.
        /// </summary>
        public static readonly int ProtocolTypePostion =HardwareTypePostion+HardwareType;
        public static readonly int HardwareAddressLengthPostion = ProtocolTypePostion + ProtocolType;
        public static readonly int ProtocolAddressLengthPostion = HardwareAddressLengthPostion + HardwareAddressLength;
        public static readonly int OpcodePostion = ProtocolAddressLengthPostion + ProtocolAddressLength;
        public static readonly int SourceHardwareAddressPostion =OpcodePostion+Opcode;
        public static readonly int SourceProtocolAddressPostion = SourceHardwareAddressPostion + SourceHardwareAddress;
        public static readonly int DestinationHardwareAddressPostion = SourceProtocolAddressPostion + SourceProtocolAddress;
        public static readonly int DestinationProtocolAddressPostion = DestinationHardwareAddressPostion + DestinationHardwareAddress;
        /// <summary>
        /// 28 bytes in total. The payload starts at the same offset.
        /// </summary>
        public static readonly int PacketHeadLength = DestinationProtocolAddressPostion+ DestinationProtocolAddress;
        /// <summary>
        /// Same value as PacketHeadLength, because nothing follows the destination protocol address
        /// in the fixed part.
        /// </summary>
        public static readonly int PayloadPostion= DestinationProtocolAddressPostion+ DestinationProtocolAddress;
    }
}
