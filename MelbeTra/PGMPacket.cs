/*
 * Reads a PGM header from a byte array at PGMFields offsets, each property indexing rawData
 * afresh, so changing the array changes later results. Flags is split into a version and a type,
 * and Options into four single-bit properties by mask and shift. PacketHeadLength and PayloadData
 * use fixed offsets rather than anything read from the packet.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class PGMPacket
    {
        public byte[] rawData { get; set; }
        public PGMPacket(byte[] data)
        {
            rawData = data;
        }
        public int PacketHeadLength
        {
            // A constant from PGMFields; the contents of rawData do not affect it.
            get
            {
                return PGMFields.PacketHeadLength;
            }
        }
        public UInt16 SourcePort
        {
            get
            {
                return  ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, PGMFields.SourcePortPostion, PGMFields.SourcePort));
            }
        }
        public UInt16 DestinationPort
        {
            get
            {
                return  ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, PGMFields.DestinationPortPostion, PGMFields.DestinationPort));
            }
        }
        public byte Flags
        {
            get
            {
                return rawData[PGMFields.FlagsPostion];
            }
        }
        public int Version
        {
            get
            {
                // Top two bits of Flags: for 0x4A, Version is 1 and PGMType (the low nibble) is
                // 10, while the 0x30 bits are read by neither property.
                return (Flags&0xc0)>>6;
            }
        }
        public int PGMType
        {
            get
            {
                return Flags&0x0f;
            }
        }
        public byte Options
        {

            get
            {
                return rawData[PGMFields.OptionsPostion];
            }
        }
        /// <summary>
        /// Option bits (RFC 3208): E 0x01 option extensions, N 0x02 network-significant, T 0x40
        /// variable-length parity, P 0x80 parity.
        /// </summary>
        public int E
        {
            get
            {
                return (Options & 0x01);
            }
        }
        public int N
        {
            get
            {
                return (Options & 0x02) >> 1;
            }
        }
        public int T
        {
            get
            {
                return (Options & 0x40) >> 6;
            }
        }
        public int P
        {
            get
            {
                return (Options & 0x80) >> 7;
            }
        }
        public UInt16 Checksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, PGMFields.ChecksumPostion, PGMFields.Checksum));
            }
        }
        public String GlobalSourceID
        {
            get
            {
                // Text from getArryString over the GlobalSourceID bytes, not a number.
                return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, PGMFields.GlobalSourceIDPostion, PGMFields.GlobalSourceID));
            }
        }
        public UInt16 TSDULength
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, PGMFields.TSDULengthPostion, PGMFields.TSDULength));
            }
        }
        public byte[] PayloadData
        {
            get
            {
                // Everything from PayloadPostion to the end; TSDULength is not used to limit it.
                return rawData.Skip(PGMFields.PayloadPostion).ToArray();
            }
        }
       
    }
}
