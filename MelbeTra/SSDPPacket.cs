/*
 * Hands SSDP bytes unchanged to the ApplicationCommandPacket constructor and adds nothing else.
 */
using System;

namespace MelbeTra
{
    public class SSDPPacket : ApplicationCommandPacket
    {
        public SSDPPacket(System.Byte[] rawData) : base(rawData) { }
    }
}
