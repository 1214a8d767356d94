/*
 * Wraps one DSR header buffer and decodes each field from rawData with DSRFields offsets whenever
 * a property is read. Nothing is cached, so replacing rawData changes every later result.
 * PacketHeadLength reports the whole buffer length.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class DSRPacket
    {
        public System.Byte[] rawData { get; set; }
        public DSRPacket(System.Byte[] data)
        {
            this.rawData = data;
        }
        public int PacketHeadLength
        {
            get
            {
                return rawData.Length;
            }
        }
        public IPType NextHeader
        {
            get
            {
                return (IPType)rawData[DSRFields.NextHeaderPostion];
            }
        }
        public byte F_ResBits
        {
            get
            {
                return rawData[DSRFields.F_ResBitsPostion];
            }
        }
        public int F
        {
            get
            {
                // Isolates the top bit of the flags byte, so 0x80 gives 1 and 0x7F gives 0.
                return (F_ResBits & 0x80) >> 7;
            }
        }


        public ushort PayloadLength
        {
            get
            {
                // Reads the payload length big-endian from the two bytes at its offset.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DSRFields.PayloadLengthPostion, DSRFields.PayloadLength));
            }
        }

        public byte[] PayloadData
        {
            get
            {
                return rawData.Skip(DSRFields.PayloadPostion).ToArray();
            }
        }
    }
}
