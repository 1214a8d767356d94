/*
 * Wraps an EAP packet carried as PPP payload and exposes its code as the EAP code enum.
 */
namespace MelbeTra
{
    /// <summary>
    /// EAP包封装
    /// </summary>
    public class EAPPacket : RawPppPayloadPacketPacket
    {
        public EAPPacket(byte[] data)
            : base(data)
        {
        }

        public EAPCodeType CodeType
        {
            get { return (EAPCodeType)this.Code; }
        }
    }
}
