/*
 * Splits an OSPFv3 link state request body into 12-byte entries, each keeping its bytes in rawData
 * and decoding fields on every get. Unlike the OSPF version, the LS type is a 16-bit value at
 * offset 2, so Ospfv3LsType is cast from ToUInt16. The link state ID and advertising router follow
 * at offsets 4 and 8.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
//参考文献：https://tools.ietf.org/html/rfc5340#appendix-A.3.4
namespace MelbeTra.OSPFv3
{
    /// <summary>
    /// 链路状态请求中的一项：保留2，LS类型2，链路状态ID 4，通告路由器4
    /// </summary>
    public class LS_RequestPacket
    {
        /// <summary>
        /// Offset 2, not 0: bytes 0 and 1 are reserved and never read.
        /// </summary>
        public static readonly int LsTypePostion = 2;
        public static readonly int LinkStateIDPostion = 4;
        public static readonly int AdvertisingRouterPostion = 8;
        public static readonly int PacketHeadLength = 12;

        public byte[] rawData { get; set; }
        public LS_RequestPacket(byte[] data)
        {
            rawData = data;
        }
        public Ospfv3LsType LsType
        {
            get
            {
                return (Ospfv3LsType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LsTypePostion, 2));
            }
        }
        public IPAddress LinkStateID
        {
            get
            {
                return ByteConvert.getIPv4(rawData, LinkStateIDPostion);
            }
        }
        public IPAddress AdvertisingRouter
        {
            get
            {
                return ByteConvert.getIPv4(rawData, AdvertisingRouterPostion);
            }
        }
        /// <summary>
        /// 每12字节一项
        /// </summary>
        public static List<LS_RequestPacket> CreatRequestList(byte[] data)
        {
            List<LS_RequestPacket> requestList = new List<LS_RequestPacket>();
            // A trailing remainder under 12 bytes becomes one shorter entry: 26 bytes give entries
            // at 0, 12 and 24, the last of 2 bytes. Empty data gives an empty list.
            for (int i = 0; i < data.Length; i += PacketHeadLength)
            {
                requestList.Add(new LS_RequestPacket(data.Skip(i).Take(PacketHeadLength).ToArray()));
            }
            return requestList;
        }
    }
}
