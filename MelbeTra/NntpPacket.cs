/*
 * Adds nothing to ApplicationCommandPacket; the constructor only passes the bytes to the base
 * class.
 */
namespace MelbeTra
{
    public class NntpPacket : ApplicationCommandPacket
    {
        public NntpPacket(byte[] rawData):base(rawData)
        {

        }
    }
}
