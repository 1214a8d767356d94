/*
 * Wraps a CHAP packet carried as PPP payload and exposes its code as the CHAP code enum.
 */
namespace MelbeTra
{
    /// <summary>
    /// 挑战握手认证协议（CHAP）包封装
    /// </summary>
    public class ChapPacket : RawPppPayloadPacketPacket
    {
        public ChapPacket(byte[] data)
            : base(data)
        {
        }

        public ChapCodeType CodeType
        {
            get { return (ChapCodeType)this.Code; }
        }
    }
}
