/*
 * Byte sizes and chained offsets of a 30-byte IPX header: checksum, length, transport control and
 * type, then the destination and source network, node and socket. The running sums put the
 * destination network at 6, the destination node at 10, the source network at 18 and the source
 * socket at 28. Both the header length and the payload start come to 30.
 */
namespace MelbeTra
{
    public struct IPXFields
    {
        // All numbers are in bytes
        public static readonly int Checksum = 2;
        public static readonly int PacketLength = 2;
        public static readonly int TransportControl = 1;
        public static readonly int IPXType = 1;
        public static readonly int DestinationNetwork = 4;
        public static readonly int DestinationNode = 6;
        public static readonly int DestinationSocket = 2;
        public static readonly int SourceNetwork = 4;
        public static readonly int SourceNode = 6;
        public static readonly int SourceSocket = 2;

        /// <summary>
        /// Each offset reads the field declared above it. Static readonly initialization follows
        /// textual order, so reordering these lines would leave a dependency still at 0.
        /// </summary>
        public static readonly int ChecksumPostion = 0;
        public static readonly int PacketLengthPostion = ChecksumPostion + Checksum;
        public static readonly int TransportControlPostion = PacketLengthPostion + PacketLength;
        public static readonly int IPXTypePostion = TransportControlPostion + TransportControl;
        public static readonly int DestinationNetworkPostion = IPXTypePostion + IPXType;
        public static readonly int DestinationNodePostion =  DestinationNetworkPostion + DestinationNetwork;
        public static readonly int DestinationSocketPostion = DestinationNodePostion + DestinationNode;
        public static readonly int SourceNetworkPostion = DestinationSocketPostion + DestinationSocket;
        public static readonly int SourceNodePostion = SourceNetworkPostion + SourceNetwork;
        public static readonly int SourceSocketPostion = SourceNodePostion + SourceNode;
        public static readonly int PacketHeadLength = SourceSocketPostion + SourceSocket;
        public static readonly int PayloadPostion = SourceSocketPostion + SourceSocket;
    }
}
