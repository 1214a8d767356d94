/*
 * Cuts a RIPng route table into entries of RouteEntryFields.PacketHeadLength bytes and reads each
 * entry's fields from its own bytes, using the offsets and widths in RouteEntryFields. The prefix
 * becomes an IPAddress and the route tag a 16-bit value, while the prefix length and metric are
 * single bytes taken as they stand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace MelbeTra.RIPng
{
    /// <summary>
    /// RIPng 路由表条目
    /// </summary>
    public class RouteEntryPacket
    {
        public byte[] rawData { get; set; }
        /// <summary>
        /// Keeps the given array as is; nothing is parsed until a property is read.
        /// </summary>
        public RouteEntryPacket(byte[] data)
        {
            rawData = data;
        }
        /// <summary>
        /// IPv6地址前缀
        /// </summary>
        public IPAddress IPv6Prefix
        {
            get
            {
                // IPAddress(byte[]) picks the family from the byte count: 16 bytes give an IPv6
                // address, 4 give an IPv4 one, and any other count throws ArgumentException.
                return new IPAddress(ByteConvert.getSubByteArry(rawData, RouteEntryFields.IPv6PrefixPostion, RouteEntryFields.IPv6Prefix));
            }
        }
        /// <summary>
        /// 路由标记
        /// </summary>
        public ushort RouteTag
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, RouteEntryFields.RouteTagPostion, RouteEntryFields.RouteTag));
            }
        }
        /// <summary>
        /// 前缀长度
        /// </summary>
        public byte PrefixLength
        {
            get
            {
                return rawData[RouteEntryFields.PrefixLengthPostion];
            }
        }
        /// <summary>
        /// 跳度
        /// </summary>
        public byte Metric
        {
            get
            {
                return rawData[RouteEntryFields.MetricPostion];
            }
        }
        /// <summary>
        /// 按条目长度切分路由表
        /// </summary>
        public static List<RouteEntryPacket> CreatRouterEntry(byte[] data)
        {
            List<RouteEntryPacket> entryList = new List<RouteEntryPacket>();
            // Each Skip/Take/ToArray builds a new array, so entries share no bytes with data or
            // with each other. A tail shorter than one entry still becomes an entry.
            for (int i = 0; i < data.Length; i += RouteEntryFields.PacketHeadLength)
            {
                entryList.Add(new RouteEntryPacket(data.Skip(i).Take(RouteEntryFields.PacketHeadLength).ToArray()));
            }
            return entryList;
        }
    }
}
