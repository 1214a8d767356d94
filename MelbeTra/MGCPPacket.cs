/*
 * Hands MGCP bytes unchanged to the ApplicationCommandPacket constructor and adds nothing else.
 */
using System;

namespace MelbeTra
{
    public  class MGCPPacket : ApplicationCommandPacket
    {
        public MGCPPacket(System.Byte[] data) : base(data) { }
    }
}
