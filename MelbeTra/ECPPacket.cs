/*
 * Reuses the PPP control packet layout and reinterprets its Code byte as an EcpCodeType.
 */
namespace MelbeTra
{
    public class ECPPacket : RawPppPayloadPacketPacket
    {
        public ECPPacket(byte[] data)
            : base(data) { }

        public EcpCodeType CodeType { 
            get
            {
                return (EcpCodeType)Code;
            }
        }
    }
}
