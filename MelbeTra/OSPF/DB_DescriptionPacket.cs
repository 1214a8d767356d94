/*
 * Reads an OSPF Database Description packet body from a byte array, at offsets from
 * DB_DescriptionFields. Two bytes hold bit flags: the options byte is split into eight single-bit
 * properties and the description byte into four, each by masking and shifting. Bytes past the
 * fixed part are returned raw by PayloadData or wrapped as an LS_AcknowledgePacket by LSA, and
 * both give null when nothing follows.
 */
using System;
using System.Linq;

namespace MelbeTra.OSPF
{
    public class DB_DescriptionPacket
    {
        public byte[] rawData { get; set; }
        public DB_DescriptionPacket(byte[] data)
        {
            rawData = data;
        }
        public UInt16 InterfaceMTU
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DB_DescriptionFields.InterfaceMTUPostion, DB_DescriptionFields.InterfaceMTU));
            }
        }
        public byte Options
        {
            get
            {
                return rawData[DB_DescriptionFields.OptionsPostion];
            }
        }
        /// <summary>
        /// Options bits from high to low: DN 0x80, O 0x40, DC 0x20, L 0x10, NP 0x08, MC 0x04, E
        /// 0x02, MT 0x01. For 0x42, O and E are 1 and all the others 0.
        /// </summary>
        public int DN
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x80) >> 7;
            }
        }
        public int O
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x40) >> 6;
            }

        }
        public int DC
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x20) >> 5;
            }
        }
        public int L
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x10) >> 4;
            }
        }
        public int NP
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x08) >> 3;
            }
        }
        public int MC
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x04) >> 2;
            }
        }
        public int E
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x02) >> 1;
            }
        }
        public int MT
        {
            get
            {
                return (rawData[DB_DescriptionFields.OptionsPostion] & 0x01);
            }
        }
        public byte DBDescription
        {
            get
            {
                return rawData[DB_DescriptionFields.DBDescriptionPostion];
            }
        }
        /// <summary>
        /// Only the low four bits are read: with a description byte of 0x07, I, M and MS are 1 and
        /// R is 0.
        /// </summary>
        public int R
        {
            get
            {
                return (rawData[DB_DescriptionFields.DBDescriptionPostion] & 0x08)>>3;
            }
        }
        public int I
        {
            get
            {
                return (rawData[DB_DescriptionFields.DBDescriptionPostion] & 0x04) >> 2;
            }
        }
        public int M
        {
            get
            {
                return (rawData[DB_DescriptionFields.DBDescriptionPostion] & 0x02) >> 1;
            }
        }
        public int MS
        {
            get
            {
                return (rawData[DB_DescriptionFields.DBDescriptionPostion] & 0x01);
            }
        }
        public int DBSequenceNumber
        {
            get
            {
                // Read as a signed 32-bit value through ByteConvert.ToInt32.
                return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, DB_DescriptionFields.DDSequenceNumberPostion, DB_DescriptionFields.DDSequenceNumber));
            }
        }
        public LS_AcknowledgePacket LSA
        {
            get
            {
                // The whole tail goes into a single LS_AcknowledgePacket whose accessors read at
                // the start of that tail; to get one object per 20-byte entry, pass PayloadData to
                // LS_AcknowledgePacket.CreatOspfLSA.
                if (rawData.Length - DB_DescriptionFields.PayloadDataPostion > 0)
                {
                    return new LS_AcknowledgePacket( rawData.Skip(DB_DescriptionFields.PayloadDataPostion).ToArray());
                }
                else
                {
                    return null;
                }
            }
        }
        public byte[] PayloadData
        {
            get
            {
                // Null, not an empty array, when nothing follows the fixed part, so callers must
                // check before using the result.
                if (rawData.Length - DB_DescriptionFields.PayloadDataPostion > 0)
                {
                    return rawData.Skip(DB_DescriptionFields.PayloadDataPostion).ToArray();
                }
                else
                {
                    return null;
                }

            }
        }
    }
}
