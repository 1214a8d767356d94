using System;

namespace MelbeTra
{
    /// <summary>
    /// Post Office Protocol Version 3 (POP3) Packet（暂时不能处理数据部分）。
    /// </summary>
    public class Pop3Packet : ApplicationCommandPacket
    {
        /// <summary>
        /// Command lines only; the message body is not decoded on its own.
        /// </summary>
        public Pop3Packet(byte[] rawData)
            : base(rawData)
        {               
        }
    }
}
