/*
 * Turns a captured raw frame into a record of IP version, direction relative to the host, remote
 * address, protocol and frame length. CreatIpItem parses the frame with PacketDotNet and returns
 * null when parsing fails or the frame holds no IP packet. Items sort by Size and are equal when
 * their remote addresses match.
 */
using System;
using System.Linq;
using SharpPcap;
using SharpPcap.LibPcap;
using PacketDotNet;
using System.Net;

namespace NetStream
{
    internal enum DirectionType//流方向
    { 
       Up,
       Dowm
    }

    internal class IPItem:IComparable//Ip实体
    {
        public int Version;//ip版本类型4或6
        public DirectionType dirType;//方向
        public IPAddress IpAddress;//IP地址
        public ProtocolType proType; //协议类型
        public int Size;//封包长度

        public static IPItem CreatIpItem(RawCapture rawPacket)//创建IPItem
        {
            IPItem Item = null;
            Packet p;
            try
            {
               p = Packet.ParsePacket(rawPacket.LinkLayerType, rawPacket.Data);
            }
            catch (Exception)
            {
                return null;
            }
            
            if (p==null)
            {
                return null;
            }    

            IPPacket ip = p.Extract<IPPacket>();//获取封装的IP数据
            if (ip!=null)//不为空，则是IP封包
            {
                Item = new IPItem();
                Item.Version = (int)(ip.Version);
                
                // A source among the host addresses means an outgoing packet whose peer is the
                // destination; any other packet, even one between two non-host addresses, is
                // counted as incoming.
                if(Config.hostIPaddressArry.Contains(ip.SourceAddress))//判断流向
                {
                    Item.dirType = DirectionType.Up;
                    Item.IpAddress = ip.DestinationAddress;
                }
                else
                {
                    Item.dirType = DirectionType.Dowm;
                    Item.IpAddress = ip.SourceAddress;
                }
                Item.proType = ip.Protocol;
                // Size is the whole captured frame length, link-layer header included.
                Item.Size = rawPacket.Data.Length;
            }
            return Item;
        }

        /// <summary>
        /// Sorts ascending by Size, and equal sizes give 0; a non-IPItem argument leaves item null
        /// and throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            IPItem item = obj as IPItem;

            try
            {
                if (this.Size > item.Size) result = 1;
                else if (this.Size < item.Size) result = -1;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// With a constant hash every item shares one bucket, so hash collections decide matches
        /// through Equals alone.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }

        /// <summary>
        /// Only the remote address counts, so an up and a down packet with the same peer are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            IPItem ipObj = obj as IPItem;
            if(IpAddress.Equals(ipObj.IpAddress))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
