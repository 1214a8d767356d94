/*
 * Decodes an ARP-style header whose address fields vary in width. The hardware and protocol length
 * bytes decide where each following address starts and how many bytes it takes. Fixed fields come
 * from RawArpFields offsets, multi-byte ones are read big-endian, and every property re-reads
 * rawData. RARPPacket reuses this decoding unchanged.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace MelbeTra
{
    public class RawArpPacket
    {

        public Byte[] rawData { get; set; }
        public RawArpPacket(Byte[] data)
        {
            this.rawData = data;
        }

        public int PacketHeadLength
        {
            get
            {
                return RawArpFields.PacketHeadLength;
            }
        }

        public HardLayers HardwareType
        {
            get
            {
                // The type is read as 16 bits but cast through byte, so only the low byte reaches
                // the enum: 0x0001 and 0x0101 both give 1.
                return (HardLayers)(byte)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, RawArpFields.HardwareTypePostion, RawArpFields.HardwareType));
            }
        }
        public EthernetProtocolType ProtocolType
        {
            get
            {
                return (EthernetProtocolType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, RawArpFields.ProtocolTypePostion, RawArpFields.ProtocolType));
            }
        }

        public byte HardwareAddressLength
        {
            get
            {
                return rawData[RawArpFields.HardwareAddressLengthPostion];
            }
        }
        public byte ProtocolAddressLength
        {
            get
            {
                return rawData[RawArpFields.ProtocolAddressLengthPostion];
            }
        }

        public RawARPOperation Opcode
        {
            get
            {
                return (RawARPOperation)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, RawArpFields.OpcodePostion, RawArpFields.Opcode));
            }
        }

        public byte[] SourceHardwareAddress
        {
            get
            {
                return rawData.Skip(RawArpFields.SourceHardwareAddressPostion).Take(HardwareAddressLength).ToArray();
            }
        }
        public byte[] SourceProtocolAddress
        {
            get
            {
                return rawData.Skip((RawArpFields.SourceHardwareAddressPostion + HardwareAddressLength)).Take(ProtocolAddressLength).ToArray();
            }
        }
        public byte[] DestinationHardwareAddress
        {
            get
            {
                // With 6-byte hardware and 4-byte protocol addresses, this address starts 10 bytes
                // after the source hardware address begins.
                return rawData.Skip(RawArpFields.SourceHardwareAddressPostion + HardwareAddressLength + ProtocolAddressLength).Take(HardwareAddressLength).ToArray();
            }
        }
        public byte[] DestinationProtocolAddress
        {
            get
            {
                // This address follows both source addresses and the destination hardware address,
                // which is why the hardware length is counted twice. With lengths 6 and 4 it
                // starts 16 bytes after the source hardware address.
                return rawData.Skip(RawArpFields.SourceHardwareAddressPostion + HardwareAddressLength + HardwareAddressLength + ProtocolAddressLength).Take(ProtocolAddressLength).ToArray();
            }
        }
        public byte[] PayloadData
        {
            get
            {
                // The payload starts after all four addresses: 2 × 6 + 2 × 4 = 20 bytes past the
                // source hardware address for 6- and 4-byte lengths. Skip and Take past the end
                // give short or empty arrays rather than throwing.
                return rawData.Skip(RawArpFields.SourceHardwareAddressPostion + HardwareAddressLength + HardwareAddressLength + ProtocolAddressLength + ProtocolAddressLength).ToArray();
            }
        }
    }

    public class RARPPacket : RawArpPacket
    {
        public RARPPacket(Byte[] data) : base(data) { }
    }
}
