/*
 * Decodes an IPX header kept in rawData: checksum, packet length, transport control and type, then
 * destination and source network, node and socket, with the payload after the header. Offsets and
 * lengths come from IPXFields. Network and node addresses are returned as new byte arrays, while
 * sockets and 16-bit numbers go through ByteConvert. Nothing is cached, so every property read
 * parses rawData again.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// Internetwork Packet Exchange(IPX)数据包。
    /// </summary>
    public class IPXPacket
    {
        /// <summary>
        /// 二进制裸数据
        /// </summary>
        public byte[] rawData
        {
            get;
            set;
        }

        /// <summary>
        /// 创建Internetwork Packet Exchange(IPX)数据包。
        /// </summary>
        /// <param name="data">二进制数据</param>
        public IPXPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据包头长度。
        /// </summary>
        public int PacketHeadLength
        {
            get
            {
                // A constant from IPXFields, independent of the data held.
                return IPXFields.PacketHeadLength;
            }
        }      

        /// <summary>
        /// 校验和。
        /// </summary>
        public UInt16 Checksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IPXFields.ChecksumPostion, IPXFields.Checksum));
            }
        }

        /// <summary>
        /// 长度。
        /// </summary>
        public UInt16 PacketLength
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IPXFields.PacketLengthPostion, IPXFields.PacketLength));
            }
        }

        /// <summary>
        /// 传输控制。
        /// </summary>
        public byte TransportControl
        {
            get
            {
                return rawData[IPXFields.TransportControlPostion];
            }
        }

        /// <summary>
        /// 包类型。
        /// </summary>
        public IPXType IPXType
        {
            get
            {
                // The raw type byte is cast to IPXType; a number with no named member still
                // converts.
                return (IPXType)rawData[IPXFields.IPXTypePostion];
            }
        }


        /// <summary>
        /// 目标网络地址。
        /// </summary>
        public byte[] DestinationNetwork
        {
            get
            {
                // Skip followed by Take copies the field into a new array on each call, so
                // changing the result leaves rawData untouched. A truncated packet gives a shorter
                // or empty array rather than an exception.
                return rawData.Skip(IPXFields.DestinationNetworkPostion).Take(IPXFields.DestinationNetwork).ToArray();
            }
        }


        /// <summary>
        /// 目标节点地址。
        /// </summary>
        public byte[] DestinationNode
        {
            get
            {
                return rawData.Skip(IPXFields.DestinationNodePostion).Take(IPXFields.DestinationNode).ToArray();
            }
        }

        /// <summary>
        /// 目标套接字。
        /// </summary>
        public IPXSocket DestinationSocket
        {
            get
            {
                // The two socket bytes become an IPXSocket through their 16-bit value; a socket
                // number with no named member keeps its number.
                return (IPXSocket)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IPXFields.DestinationSocketPostion, IPXFields.DestinationSocket));
            }
        }

        /// <summary>
        /// 源网络地址。
        /// </summary>
        public byte[] SourceNetwork
        {
            get
            {
                return rawData.Skip(IPXFields.SourceNetworkPostion).Take(IPXFields.SourceNetwork).ToArray();
            }
        }

        /// <summary>
        /// 源节点地址。
        /// </summary>
        public byte[] SourceNode
        {
            get
            {
                return rawData.Skip(IPXFields.SourceNodePostion).Take(IPXFields.SourceNode).ToArray();
            }
        }

        /// <summary>
        /// 源套接字。
        /// </summary>
        public IPXSocket SourceSocket
        {
            get
            {
                return (IPXSocket)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, IPXFields.SourceSocketPostion, IPXFields.SourceSocket));
            }
        }

        /// <summary>
        /// 载荷数据。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // The cut is made only at the header end; the declared PacketLength is not
                // consulted, so any bytes past it are included.
                return rawData.Skip(IPXFields.PayloadPostion).ToArray();
            }
        }
    }
}
