/*
 * Extends GREPacket with the fields read when the header carries a call ID and optional sequence
 * and acknowledgment numbers. S and A, inherited from the base class, decide which optional 4-byte
 * fields exist. The two number properties check them before reading and throw when their field is
 * absent, and HeadLength uses them to find where the payload begins.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class GREv1Packet : GREPacket
    {
        public GREv1Packet(byte[] data) : base(data)
        {

        }
        public UInt16 PayloadLength
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, GREv1Fields.PayloadLengthPostion, GREv1Fields.PayloadLength));
            }
        }
        public UInt16 CallID
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, GREv1Fields.CallIDPostion, GREv1Fields.CallID));
            }
        }
        public Int32 SequenceNumber
        {
            get
            {
                // Callers must check S first; with S not 1 this throws NotImplementedException
                // instead of returning a value.
                if (S == 1)
                {
                    return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, GREv1Fields.SeqorAckPostion, GREv1Fields.SeqorAck));
                }
                else
                {
                    throw new NotImplementedException("S标志位0，该确认不可实现！");
                }
            }
        }
        public Int32 AcknowledgmentNumber
        {
            get
            {
                if (A == 1)
                {
                    // With S also 1 the acknowledgment sits after the sequence number, one
                    // SeqorAck width further on; without S it takes the sequence number's slot.
                    if (S == 1)
                    {
                        return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, GREv1Fields.SeqorAckPostion + GREv1Fields.SeqorAck, GREv1Fields.SeqorAck));
                    }
                    else
                    {
                        return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, GREv1Fields.SeqorAckPostion, GREv1Fields.SeqorAck));
                    }
                }
                else
                {
                    throw new NotImplementedException("A标志位0，该确认不可实现！");
                }
            }
        }
        /// <summary>
        /// 8 bytes, plus 4 when S is set and 4 when A is set (RFC 2637).
        /// </summary>
        public int HeadLength
        {
            get
            {
                // For example S=1, A=0 gives 12, and both set gives 16.
                return 8 + 4 * S + 4 * A;
            }
        }
        public byte[] PayloadData
        {
            get
            {
                // Returns every byte after HeadLength; PayloadLength is not used to trim it.
                return rawData.Skip(HeadLength).ToArray();
            }
        }
    }
}
