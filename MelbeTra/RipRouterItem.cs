/*
 * Parses a run of RIP route entries from a byte buffer, starting at a given offset and reading
 * fixed 20-byte entries back to back until too few bytes remain. Each entry's fields are read in
 * wire order through the ByteConvert helpers, and the parsed items come back in buffer order.
 */
using System.Collections.Generic;

namespace MelbeTra
{
    /// <summary>
    /// RIP包路由项
    /// </summary>
    public class RipRouterItem
    {
        /// <summary>
        /// 地址族
        /// </summary>
        public ushort AddressFamily { get; protected set; }

        /// <summary>
        /// 路由标识
        /// </summary>
        public ushort RouteTag { get; protected set; }

        /// <summary>
        /// IP网络/子网地址
        /// </summary>
        public string IPaddress { get; protected set; }

        /// <summary>
        /// 子网掩码
        /// </summary>
        public string NetMask { get; protected set; }

        /// <summary>
        /// 下一跳路由器。表示数据从该网络出去的下一站地址
        /// </summary>
        public string NextHop { get; protected set; }

        /// <summary>
        /// 距离度量，表示到目标网络跳数的距离
        /// </summary>
        public int Metric { get; protected set; }

        /// <summary>
        /// 创建路由条目
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static List<RipRouterItem> CreatRouterItem(byte[] rawData, int postion)
        {
            // The list stays empty when fewer than 20 bytes follow postion; for example, a 47-byte
            // buffer read from offset 4 yields entries at 4 and 24, and its last 3 bytes are
            // skipped.
            List<RipRouterItem> reLst = new List<RipRouterItem>();
            // Each entry is 20 bytes; a shorter remainder is not an entry.
            while (postion + 20 <= rawData.Length)
            {
                RipRouterItem item = new RipRouterItem();
                item.AddressFamily = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, postion, 2));
                postion += 2;
                item.RouteTag = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, postion, 2));
                postion += 2;
                item.IPaddress = ByteConvert.getIPv4Address(rawData, postion);
                postion += 4;
                item.NetMask = ByteConvert.getIPv4Address(rawData, postion);
                postion += 4;
                item.NextHop = ByteConvert.getIPv4Address(rawData, postion);
                postion += 4;
                item.Metric = ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, postion, 4));
                // After the metric, postion has moved exactly 20 bytes (2+2+4+4+4+4), which is the
                // start of the next entry the loop tests.
                postion += 4;
                reLst.Add(item);
            }
            return reLst;
        }
    }
}
