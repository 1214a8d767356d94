/*
 * Splits an ESP packet held in rawData into a 4-byte SPI at offset 0, a 4-byte sequence number at
 * offset 4 and everything from offset 8 as payload. The bytes are read afresh on each property
 * access.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// 封装了安全载荷包
    /// </summary>
    public class ESPPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public ESPPacket(byte[] data)
        {
            this.rawData = data;
        }

        /// <summary>
        /// 一个任意的32位的数（大于255）。当IP包中封装了ESP后，该域填充安全参数索引(SPI)。
        /// 对于一些ESP操作，发送端和接收端通过该域的值使用特定的安全算法和密钥来建立安全联接
        /// </summary>
        public string EspSpi
        {
            // The four SPI bytes go through ByteConvert as text, with "0x" put in front.
            get { return "0x"+ByteConvert.getArryString(ByteConvert.getSubByteArry(this.rawData, 0, 4)); }
        }

        /// <summary>
        /// 一个单调递增的计数器，为每一个SA维持一个专用的值。每次传输包的时候
        /// 该域的值都会增加一，以此作为包的通道上唯一的标识
        /// </summary>
        public Int32 EspSequenceNumber
        {
            get { return ByteConvert.ToInt32(ByteConvert.getSubByteArry(this.rawData, 4,4)); }
        }

        /// <summary>
        /// ESP载荷
        /// </summary>
        public byte[] PayloadData
        {
            // Data of eight bytes or fewer gives an empty array.
            get { return rawData.Skip(8).ToArray(); }
        }
    }
}
