/*
 * Names FTP traffic as its own type, leaving all behaviour to ApplicationCommandPacket.
 */
namespace MelbeTra
{
    /// <summary>
    /// FTP协议封装
    /// </summary>
    public class FtpPacket : ApplicationCommandPacket
    {
        public FtpPacket(byte[] rawData)
            : base(rawData)
        {
        }
    }
}
