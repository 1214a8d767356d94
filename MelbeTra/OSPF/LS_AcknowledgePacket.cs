/*
 * Reads one OSPF LSA header from a byte array at LS_AcknowledgeFields offsets, decoding numbers,
 * option bits, the type, two IPv4 addresses and the sequence number text on each property access.
 * CreatOspfLSA turns a run of headers into a list by cutting the input every 20 bytes, so each
 * object's offsets are relative to the start of its own slice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
//参考文献：https://tools.ietf.org/html/rfc2328#appendix-A.3.1
namespace MelbeTra.OSPF
{
    public class LS_AcknowledgePacket//描述单个LSA。不包含payload
    {
        public byte[] rawData { get; set; }
        public LS_AcknowledgePacket(byte[] data)
        {
            rawData = data;
        }
        public UInt16 LinkStateAge
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgeFields.LSAgePostion, LS_AcknowledgeFields.LSAge));
            }
        }
        public byte Options
        {
            get
            {
                return rawData[LS_AcknowledgeFields.OptionsPostion];
            }
        }
        /// <summary>
        /// Same option bit masks as the Database Description packet, DN 0x80 down to MT 0x01, each
        /// shifted to 0 or 1.
        /// </summary>
        public int DN
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x80) >> 7;
            }
        }
        public int O
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x40) >> 6;
            }

        }
        public int DC
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x20) >> 5;
            }
        }
        public int L
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x10) >> 4;
            }
        }
        public int NP
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x08) >> 3;
            }
        }
        public int MC
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x04) >> 2;
            }
        }
        public int E
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x02) >> 1;
            }
        }
        public int MT
        {
            get
            {
                return (rawData[LS_AcknowledgeFields.OptionsPostion] & 0x01);
            }
        }
        public LSType LsType
        {
            get
            {
                // A byte outside the named LSType members still casts, giving an unnamed value.
                return (LSType)(rawData[LS_AcknowledgeFields.LSTypePostion]);
            }
        }
        public IPAddress LinkStateID
        {
            get
            {
                // Built by ByteConvert.getIPv4 from the bytes starting at the field offset.
                return ByteConvert.getIPv4(rawData, LS_AcknowledgeFields.LinkStateIDPostion);
            }
        }
        public IPAddress AdvertisingRouter
        {
            get
            {
                return ByteConvert.getIPv4(rawData, LS_AcknowledgeFields.AdvertisingRouterPostion);
            }
        }
        public string LSsequenceNumber
        {
            get
            {
                // Returned as text, "0x" followed by getArryString of the sequence bytes, so it
                // cannot be compared numerically without parsing.
                return "0x" + ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, LS_AcknowledgeFields.LSSequenceNumberPostion, LS_AcknowledgeFields.LSSequenceNumber));
            }
        }
        public UInt16 Checksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgeFields.LSChecksumPostion, LS_AcknowledgeFields.LSChecksum));
            }
        }
        public UInt16 Length
        {
            get
            {
                // The header's declared length; PayloadData does not use it and returns every byte
                // after PayloadDataPostion, or null if there are none.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, LS_AcknowledgeFields.LengthPostion, LS_AcknowledgeFields.Length));
            }
        }
        public byte[] PayloadData
        {
            get
            {
                if (rawData.Length - LS_AcknowledgeFields.PayloadDataPostion > 0)
                {
                    return rawData.Skip(LS_AcknowledgeFields.PayloadDataPostion).ToArray();
                }
                else
                {
                    return null;
                }

            }
        }
        public static List<LS_AcknowledgePacket> CreatOspfLSA(byte[] data)
        {
            List<LS_AcknowledgePacket> LSAList = new List<LS_AcknowledgePacket>();
            // Steps 20 bytes at a time and Take keeps whatever is left, so 45 bytes give slices of
            // 20, 20 and 5; an empty array gives an empty list, and a null array throws at
            // data.Length.
            for (int i = 0; i < data.Length; i += 20)
            {
                LSAList.Add(new LS_AcknowledgePacket(data.Skip(i).Take(20).ToArray()));
            }
            return LSAList;
        }
    }
}
