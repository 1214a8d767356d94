/*
 * Builds an ICMPv4 information request or reply body from data starting at postion: a two-byte
 * identifier, a two-byte sequence number, then the payload.
 */
using System.Linq;

namespace MelbeTra.ICMPv4
{
    public class InformationRequestOrReply
    {
        public byte[] rawData;
        public int Postion;
        public ushort Identifier;
        public ushort SequenceNumber;
        public byte[] PayloadData;



        public static InformationRequestOrReply Creat(byte[] data, int postion)
        {
            InformationRequestOrReply packet = new InformationRequestOrReply();

            packet.rawData = data;
            packet.Postion = postion;
            packet.Identifier = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion, 2));
            packet.SequenceNumber = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion + 2 , 2));
            // Skipping past the end of data yields an empty payload rather than an error.
            packet.PayloadData = data.Skip(postion + 4).ToArray();

            return packet;
        }
    }
}
