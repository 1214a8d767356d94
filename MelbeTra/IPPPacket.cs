/*
 * Adds nothing to ApplicationCommandPacket; the constructor only hands the bytes to the base
 * class.
 */
namespace MelbeTra
{
    public class IPPPacket:ApplicationCommandPacket
    {
        public IPPPacket(byte[] data):base(data)
        {

        }
    }
}
