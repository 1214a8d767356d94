/*
 * Splits an OSPF link state update into a 4-byte LSA count at offset 0 and the bytes that follow
 * it. Both values are reread from rawData on every access.
 */
using System.Linq;

namespace MelbeTra.OSPF
{
    /// <summary>
    /// 链路状态升级（LSU）信息包。
    /// </summary>
    public class LS_UpdatePacket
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
        /// 创建实例。
        /// </summary>
        /// <param name="data">数据</param>
        public LS_UpdatePacket(byte[] data)
        {
            rawData = data;
        }       

        /// <summary>
        /// LSA 数量。
        /// </summary>
        public int NumbarOfLASs
        {
            get { return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, 0, 4)); }
        }

        /// <summary>
        /// 载荷数据。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // Returns null, not an empty array, when rawData holds no more than the 4-byte
                // count, so callers must check for null. With 10 bytes, the result is the last 6.
                if (rawData.Length - 4 > 0)
                {
                    return rawData.Skip(4).ToArray();
                }
                return null;
            }
        }
    }
}
