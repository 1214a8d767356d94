using System.Linq;

namespace MelbeTra.ICMPv4
{
    /// <summary>
    /// ICMP_TIMXCEED包
    /// </summary>
    public class TimeExceededPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData;

        /// <summary>
        /// 以位0填充不使用
        /// </summary>
        public ushort Unused;
        
        /// <summary>
        /// 数据引用一个IP数据报包括os解封装后包含的第一个分片以便异常
        /// </summary>
        public byte[] PayloadData;

        /// <summary>
        /// 创建包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static TimeExceededPacket Creat(byte[] data, int postion)
        {
            TimeExceededPacket packet=new TimeExceededPacket();
            packet.PayloadData = data.Skip(4 + postion).ToArray();
            return packet;
        }
    }
}
