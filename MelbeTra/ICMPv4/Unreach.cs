/*
 * Builds a destination-unreachable body from the data that starts at postion. Two bytes are stored
 * as unused, the next two as the next-hop MTU, and the rest is copied into PayloadData; Creat
 * fills all of these once.
 */
using System;
using System.Linq;

namespace MelbeTra.ICMPv4
{
    /// <summary>
    /// Destination Unreachable, PMTUD。
    /// </summary>
    public class UnReach
    {
        public byte[] rawData;

        public int Postion;

        public UInt16 unused;

        public UInt16 NextHopMTU;

        public byte[] PayloadData;

        /// <summary>
        /// 创建实例。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static UnReach Creat(byte[] data, int postion)
        {
            UnReach result = new UnReach();
            result.rawData = data;
            result.Postion = postion;
            result.unused = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion, 2));
            result.NextHopMTU = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion + 2, 2));
            // The payload begins 4 bytes after postion, right after the MTU field; Skip returns an
            // empty array for short input.
            result.PayloadData = data.Skip(postion + 4).ToArray();
            return result;
        }
    }
}
