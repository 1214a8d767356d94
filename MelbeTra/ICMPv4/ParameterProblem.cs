using System.Linq;

namespace MelbeTra.ICMPv4
{
    public class ParameterProblem
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData;

        /// <summary>
        /// 数据包从方法中获得的坐标
        /// </summary>
        public int Postion;

        /// <summary>
        /// 错误位置的IP头
        /// </summary>
        public byte Pointer;

        /// <summary>
        /// ICMP数据包被创建后添加一个数据位用于32位列，不在使用的部分取0
        /// </summary>
        public byte Unused;

        /// <summary>
        /// 由IP数据头和数据报的64位数据负载组成
        /// </summary>
        public byte[] PayloadData;

        /// <summary>
        /// 创建包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static ParameterProblem Creat(byte[] data,int postion)
        {
            ParameterProblem packet = new ParameterProblem();
            packet.rawData = data;
            packet.Postion = postion;
            // Pointer is the byte at postion itself; an index at or past the end of data throws.
            packet.Pointer = data[postion];
            // Skips the pointer byte and the three bytes after it; Unused is never set, so it
            // stays 0. If data ends inside those bytes, Skip returns an empty payload instead of
            // throwing.
            packet.PayloadData = data.Skip(postion + 4).ToArray();
            return packet;
        }
    }
}
