/*
 * Treats SIP message bytes as text lines, split by the inherited CreatHeadList.
 */
namespace MelbeTra
{
    /// <summary>
    /// SIP包
    /// </summary>
    public class SIPPacket : ApplicationCommandPacket
    {
        public SIPPacket(byte[] data)
            : base(data)
        {
        }
    }
}
