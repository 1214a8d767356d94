/*
 * RTSP data, handled entirely by the ApplicationCommandPacket base.
 */
namespace MelbeTra
{
    public class RTSPPacket : ApplicationCommandPacket
    {
        public RTSPPacket(byte[] data):base(data)
        {

        }
    }
}
