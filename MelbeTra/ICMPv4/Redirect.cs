/*
 * Builds an ICMPv4 redirect body: the address at postion, then everything after its four bytes as
 * payload.
 */
using System.Linq;
using System.Net;

namespace MelbeTra.ICMPv4
{
    public class Redirect
    {
        public byte[] rawData;
        public IPAddress IPaddress;
        public byte[] PayloadData;

        public static Redirect Creat(byte[] data, int postion)
        {
            Redirect packet = new Redirect();
            packet.IPaddress = ByteConvert.getIPv4(data, postion);
            packet.PayloadData = data.Skip(4 + postion).ToArray();
            return packet;
        }
    }
}
