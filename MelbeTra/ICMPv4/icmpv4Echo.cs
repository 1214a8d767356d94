using System;
using System.Linq;

namespace MelbeTra.ICMPv4
{//https://tools.ietf.org/html/rfc792

    /// <summary>
    /// Echo fields start at Postion in the shared buffer.
    /// </summary>
    public class icmpv4Echo
    {
        public byte[] rawData;
        public int Postion;
         
        public UInt16 Identifier;
        public UInt16 SequenceNumber;
        public byte[] PayloadData;
        /// <summary>
        /// Identifier is at postion and sequence at postion+2. The payload runs from postion+4 to
        /// the end, so a buffer shorter than postion+4 throws.
        /// </summary>
        public static icmpv4Echo CreatEcho(byte[] data,int postion)
        {
            icmpv4Echo temp = new icmpv4Echo();
            temp.rawData = data;
            temp.Postion = postion;
            temp.Identifier = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion, 2));
            temp.SequenceNumber = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion+2, 2));
            temp.PayloadData = data.Skip(postion+4).ToArray();
            return temp;
        }
       
    }
}
