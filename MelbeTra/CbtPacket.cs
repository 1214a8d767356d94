/*
 * Reads fields of a CBT control header straight out of the byte array given to the constructor,
 * with no copying or checks up front. Each property indexes rawData on every call at offsets from
 * CbtFields, so the array must be long enough for the field being read, and replacing rawData
 * changes what every later read returns.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class CbtPacket
    {
        public byte[] rawData { get; set; }
        public CbtPacket(byte[] data)
        {
            rawData = data;
        }
        public int PacketHeadLength
        {
            get
            {
                return rawData.Length;
            }
        }
        private byte VersionType
        {
            get
            {
                return rawData[CbtFields.VersionTypePostion];
            }
        }
        /// <summary>
        /// 版本，现0x2
        /// </summary>
        public int Version
        {
            // Upper nibble of the version/type byte: for 0x21 this gives (0x21 & 0xf0) >> 4 = 2.
            get
            {
                return (rawData[CbtFields.VersionTypePostion] & 0xf0) >> 4;
            }
        }
        public CBTType CBTType
        {
            // Lower nibble of the same byte cast to CBTType; 0x21 gives 1, JoinRequest, and a
            // nibble above 8 yields an unnamed enum value.
            get
            {

                return (CBTType)(rawData[CbtFields.VersionTypePostion] & 0x0f);
            }
        }
        /// <summary>
        /// 目标群组ip地址的长度。通常是4 
        /// </summary>
        public byte AddressLength
        {
            get
            {
                return rawData[CbtFields.AddressLengthPostion];
            }
        }
        public UInt16 Checksum
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, CbtFields.ChecksumPostion, CbtFields.Checksum));
            }
        }
        public byte[] PayloadData
        {
            // Everything from CbtFields.PayloadPostion to the end; Skip returns an empty array
            // when the data is no longer than that offset.
            get
            {
                return rawData.Skip(CbtFields.PayloadPostion).ToArray();
            }
        }
       
    }
}
