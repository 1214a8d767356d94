/*
 * Parses the identifier, sequence number and data of an ICMPv4 echo message from a byte array at
 * an offset the caller supplies, all at once in CreatEcho rather than on each access.
 */
using System;
using System.Linq;

namespace MelbeTra.ICMPv4
{//https://tools.ietf.org/html/rfc792

    public class icmpv4Echo
    {
        public byte[] rawData;
        public int Postion;
         
        public UInt16 Identifier;
        public UInt16 SequenceNumber;
        public byte[] PayloadData;
        public static icmpv4Echo CreatEcho(byte[] data,int postion)
        {
            icmpv4Echo packet = new icmpv4Echo();
            packet.rawData = data;
            packet.Postion = postion;
            packet.Identifier = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion, 2));
            packet.SequenceNumber = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion+2, 2));
            packet.PayloadData = data.Skip(postion+4).ToArray();
            return packet;
        }
       
    }
}
