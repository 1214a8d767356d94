/*
 * MSNMS data, handled entirely by the ApplicationCommandPacket base.
 */
namespace MelbeTra
{
    public class MSNMSPacket : ApplicationCommandPacket
    {
        public MSNMSPacket(byte[] data)
            : base(data)
        {

        }
    }
}
