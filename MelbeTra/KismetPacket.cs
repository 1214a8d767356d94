/*
 * Kismet data, handled entirely by the ApplicationCommandPacket base.
 */
namespace MelbeTra
{
    public class KismetPacket : ApplicationCommandPacket
    {
        public KismetPacket(byte[] data)
            : base(data)
        {

        }
    }
}
