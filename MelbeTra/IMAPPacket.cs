/*
 * Hands IMAP bytes unchanged to the ApplicationCommandPacket constructor and adds nothing else.
 */
using System;
namespace MelbeTra
{
    public class IMAPPacket : ApplicationCommandPacket
    {
        public IMAPPacket(System.Byte[] data) : base(data) { }
    }
}
