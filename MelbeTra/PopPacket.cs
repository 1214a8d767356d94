/*
 * Hands POP bytes unchanged to the ApplicationCommandPacket constructor and adds nothing else.
 */
using System;

namespace MelbeTra
{
    public class PopPacket : ApplicationCommandPacket
    {
        public PopPacket(System.Byte[] data) : base(data) { }
    }
}
