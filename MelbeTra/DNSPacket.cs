/*
 * Decodes a DNS message held in rawDnsData. The fixed header fields come from DnsFields offsets,
 * the flag properties pick bits out of the two flag bytes, and the record sections are found by
 * stepping over the questions. Nothing is cached: every getter reads the array again, so
 * ResponseList re-parses all records each time Answers, Authority or Additional is read. Those
 * three only slice its result by the header counts. Query is built only when the header declares
 * exactly one question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelbeTra.DNS;

namespace MelbeTra
{
    public class DnsPacket
    {
        /// <summary>
        /// The two flag bytes: byte 0 carries QR, OpCode, AA, TC and RD, and byte 1 carries RA and
        /// rCode.
        /// </summary>
        private byte[] flagsArry
        {
            get { return ByteConvert.getSubByteArry(rawDnsData, DnsFields.FlagsPostion, DnsFields.Flags); }
        }
        /// <summary>
        /// DNS原始数据
        /// </summary>
        public byte[] rawDnsData { get; private set; }


        public DnsPacket(byte[] dnsData)
        {
            rawDnsData = dnsData;
        }

        /// <summary>
        /// DNSid
        /// </summary>
        public ushort ID
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, DnsFields.IDPostion, DnsFields.ID));
            }
        }

        /// <summary>
        /// DNS送的Flags信息
        /// </summary>
        public ushort Flags
        {
            // QR, OpCode, AA, TC, RD, RA and rCode decode the same two flag bytes.
            get
            {
                return ByteConvert.ToUInt16(flagsArry);
            }
        }

        /// <summary>
        /// Flags信息：查询/响应
        /// </summary>
        public int QR
        {
            get
            {
                return (flagsArry[0] & 0x80) >> 7;
            }
        }

        /// <summary>
        /// Flags信息：操作类型
        /// </summary>
        public int OpCode
        {
            get
            {
                // Worked case: byte 0 = 0x81 gives QR 1, OpCode (0x81 & 0x78) >> 3 = 0, AA 0, TC 0
                // and RD 1.
                return (flagsArry[0] & 0x78) >> 3;
            }
        }

        /// <summary>
        /// Flags信息：授权应答
        /// </summary>
        public int AA
        {
            get
            {
                return (flagsArry[0] & 0x4) >> 2;
            }
        }

        /// <summary>
        /// Flags信息：截断
        /// </summary>
        public int TC
        {
            get
            {
                return (flagsArry[0] & 0x2) >> 1;
            }
        }

        /// <summary>
        /// Flags信息：期望递归
        /// </summary>
        public int RD
        {
            get
            {
                return (flagsArry[0] & 0x1);
            }
        }

        /// <summary>
        /// Flags信息：递归可用
        /// </summary>
        public int RA
        {
            get
            {
                return (flagsArry[1] & 0x80) >> 7;
            }
        }

        /// <summary>
        /// Flags信息：响应码
        /// </summary>
        public int rCode
        {
            get
            {
                // Byte 1 = 0x83 gives RA 1 and rCode 3. The bits between RA and rCode are not
                // exposed by this class.
                return flagsArry[1] & 0x0F;
            }
        }

        /// <summary>
        /// 问题数
        /// </summary>
        public ushort QusetionCounts
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, DnsFields.QuestionsCountsPostion, DnsFields.QuestionsCounts));
            }
        }

        /// <summary>
        /// 回答RR数
        /// </summary>
        public ushort AnswerCounts
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, DnsFields.AnswersCountsPostion, DnsFields.AnswersCounts));
            }
        }

        /// <summary>
        /// 授权RR数
        /// </summary>
        public ushort AuthorityCounts
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, DnsFields.AuthorityCountsPostion, DnsFields.AuthorityCounts));
            }
        }

        /// <summary>
        /// 附加RR数
        /// </summary>
        public ushort AdditionalCounts
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, DnsFields.AdditionalCountsPostion, DnsFields.AdditionalCounts));
            }
        }

        /// <summary>
        /// DNS请求信息
        /// </summary>
        public DnsQuery Query
        {
            get 
            {
                // Zero or several questions give null, so callers must check the result.
                if (QusetionCounts == 1)
                    return DnsQuery.CreatQuery(rawDnsData, DnsFields.DataPostion);
                return null;
            }
        }

        /// <summary>
        /// DNS响应信息
        /// </summary>
        public List<DnsResponse> ResponseList
        {
            get
            {
                // The records begin past this packet's questions, each read in turn.
                int postion = DnsFields.DataPostion;
                for (int i = 0; i < QusetionCounts; i++)
                {
                    // The returned query is dropped. Only DnsQuery.Postion, read right after the
                    // call, is used, as the offset where the next question or the first record
                    // begins, so that read must follow each call.
                    DnsQuery.CreatQuery(rawDnsData, postion);
                    postion = DnsQuery.Postion;
                }
                // The list is treated below as answers, then authority records, then additional
                // records, in that order.
                return DnsResponse.CreatResponse(rawDnsData, postion,AnswerCounts, AuthorityCounts, AdditionalCounts);
            }
        }

        /// <summary>
        /// DNS响应回復区域
        /// </summary>
        public List<DnsResponse> Answers
        {
            get
            {
                // Re-parses every record on each read; callers needing several sections can read
                // ResponseList once and slice it themselves.
                return ResponseList.Take(AnswerCounts).ToList();
            }
        }

        /// <summary>
        /// DNS响应权威区域
        /// </summary>
        public List<DnsResponse> Authority
        {
            get
            {
                return ResponseList.Skip(AnswerCounts).Take(AuthorityCounts).ToList();
            }
        }

        /// <summary>
        /// DNS响应附加区域
        /// </summary>
        public List<DnsResponse> Additional
        {
            get
            {
                // No Take here: every record past the answer and authority counts lands in this
                // section, whatever AdditionalCounts says.
                return ResponseList.Skip(AnswerCounts + AuthorityCounts).ToList();
            }
        }

        /// <summary>
        /// DNS载荷数据
        /// </summary>
        public byte[] ErrData
        {
            get
            {
                // Everything after the fixed header, question section included.
                return rawDnsData.Skip(DnsFields.DataPostion).ToArray();
            }
        }
    }
}
