/*
 * Builds an ICMPv4 source quench body by skipping the four bytes at postion and keeping everything
 * after them as PayloadData.
 */
using System.Linq;

namespace MelbeTra.ICMPv4
{
    public class SourceQuench
    {
        public byte[] rawData;
        public ushort Unused;
        public byte[] PayloadData;

        public static SourceQuench Creat(byte[] data, int postion)
        {
            SourceQuench packet = new SourceQuench();
            packet.PayloadData = data.Skip(4 + postion).ToArray();
            return packet;
        }
    }
}
