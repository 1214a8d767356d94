/*
 * Wraps one 20-byte link-state header taken from an OSPFv3 acknowledgment and decodes its fields
 * from rawData on each property read. CreatOspfv3LSA cuts an acknowledgment body into consecutive
 * slices and wraps each one; OSPFv3Packet uses it to fill its cached ack list. Numeric fields are
 * read big-endian, and the ID and router fields are turned into IPv4 addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace MelbeTra.OSPFv3
{
    public class LS_AcknowledgePacketPacket
    {
        public System.Byte[] rawData { get; set; }

        public LS_AcknowledgePacketPacket(System.Byte[] data)
        {
            this.rawData = data;
        }

        public int PacketHeadLength
        {
            get
            {
                return LS_AcknowledgePacketFields.PacketHeadLength;
            }
        }

        public ushort LsAge
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgePacketFields.LsAgePostion, LS_AcknowledgePacketFields.LsAge));
            }
        }
        public Ospfv3LsType LsType
        {
            get
            {
                // The 16-bit value is cast straight to the enum, so a number with no Ospfv3LsType
                // name still comes back without error.
                return (Ospfv3LsType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgePacketFields.LsTypePostion, LS_AcknowledgePacketFields.LsType));
            }
        }
        public IPAddress LinkStataID
        {
            get
            {
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, LS_AcknowledgePacketFields.LinkStataIDPostion));
            }
        }
        public IPAddress AdvertisingRouter
        {
            get
            {
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, LS_AcknowledgePacketFields.AdvertisingRouterPostion));
            }
        }
        public int LSSequenceNumber
        {
            get
            {
                // The Int32 cast makes sequence numbers above 0x7FFFFFFF appear negative.
                return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, LS_AcknowledgePacketFields.LSSequenceNumberPostion, LS_AcknowledgePacketFields.LSSequenceNumber));
            }
        }
        public ushort LSChecksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgePacketFields.LSChecksumPostion, LS_AcknowledgePacketFields.LSChecksum));
            }
        }
        public ushort Length
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgePacketFields.LengthPostion, LS_AcknowledgePacketFields.Length));
            }
        }

        /// <summary>
        /// Steps through data in 20-byte strides and wraps each slice. A trailing remainder still
        /// becomes an entry, so 45 bytes yield slices of 20, 20 and 5, and reading fields past the
        /// end of that short slice throws. Empty input yields an empty list.
        /// </summary>
        public static List<LS_AcknowledgePacketPacket> CreatOspfv3LSA(byte[] data)
        {
            List<LS_AcknowledgePacketPacket> result = new List<LS_AcknowledgePacketPacket>();
            for (int i = 0; i < data.Length; i += LS_AcknowledgePacketFields.PacketHeadLength)
            {
                result.Add(new LS_AcknowledgePacketPacket(data.Skip(i).Take(LS_AcknowledgePacketFields.PacketHeadLength).ToArray()));
            }
            return result;
        }
    }
}
