/*
 * Builds an ICMPv4 router solicitation body by skipping the four bytes at postion and keeping the
 * rest as PayloadData.
 */
using System.Linq;

namespace MelbeTra.ICMPv4
{
    public class RouterSolicitation
    {
        public byte[] rawData;
        public byte[] PayloadData;

        public static RouterSolicitation Creat(byte[] data, int postion)
        {
            RouterSolicitation packet = new RouterSolicitation();
            packet.PayloadData = data.Skip(4 + postion).ToArray();
            return packet;
        }
    }
}
