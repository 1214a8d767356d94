/*
 * Reads one IPCP configuration option from rawData: the option type byte, the Length byte and the
 * data bytes that Length covers. The positions come from IpcpConfigureFields.
 */
using System.Linq;

namespace MelbeTra.IPCP
{
    /// <summary>
    /// IPCP配置选项封装
    /// </summary>
    public class IpcpConfigurePacket
    {
        /// <summary>
        /// 源数据
        /// </summary>
        public byte[] rawData { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public IpcpConfigurePacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 协议头的长度
        /// </summary>
        public int PacketHeadLength
        {
            get { return rawData.Length; }
        }

        /// <summary>
        /// 配置项类型
        /// </summary>
        public OptionType Option
        {
            get { return (OptionType)rawData[IpcpConfigureFields.OptionPostion]; }
        }

        /// <summary>
        /// 长度域，包括Option，Length,Data三部分
        /// </summary>
        public byte Length
        {
            get { return rawData[IpcpConfigureFields.LengthPostion]; }
        }

        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // Length counts the type and length bytes as well, so subtracting the payload offset
            // leaves the data size. Take stops early on short data and returns nothing when Length
            // is below the offset.
            get { return rawData.Skip(IpcpConfigureFields.PayloadPostion).Take(Length - IpcpConfigureFields.PayloadPostion).ToArray(); }
        }
    }
}
