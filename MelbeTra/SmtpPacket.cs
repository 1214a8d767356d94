/*
 * SMTP data, handled entirely by the ApplicationCommandPacket base.
 */
namespace MelbeTra
{
    public class SmtpPacket : ApplicationCommandPacket
    {
        public SmtpPacket(byte[] rawData)
            : base(rawData)
        {       
        }
    }
}
