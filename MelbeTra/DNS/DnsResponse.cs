/*
 * Parses DNS resource records that sit one after another in a byte array. CreatResponse walks a
 * single cursor through the answer, authority and additional records in that order, labelling each
 * record by its index. Each record's name, type, class, TTL, data length and data move the cursor
 * forward to where the next record begins. Type A data is read with ByteConvert.getIPv4Address,
 * and every other type with ByteConvert.ToASCIIString.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace MelbeTra.DNS
{
    /// <summary>
    /// dns响应数据包
    /// </summary>
    public class DnsResponse
    {
        /// <summary>
        /// 创建DNS响应包
        /// </summary>
        /// <param name="rawData">数据</param>
        /// <param name="postion">在数据中的位置</param>
        /// <param name="answerCount">回答数量</param>
        /// <param name="AuthorCount">服务器数量</param>
        /// <param name="AdditionCount">附加记录数量</param>
        /// <returns></returns>
        public static List<DnsResponse> CreatResponse(byte[] rawData, int postion,
            int answerCount,int AuthorCount,int AdditionCount)
        {
            List<DnsResponse> DNSLst = new List<DnsResponse>();
            // The three counts are summed so one loop covers every section; with counts 2, 1 and 1
            // the loop runs four times.
            int count = answerCount + AuthorCount + AdditionCount;
            for (int a = 0; a < count; a++)
            {
                DnsResponse packet = new DnsResponse();
                // Index ranges choose the section: with answerCount 2 and AuthorCount 1, indexes 0
                // and 1 are answers, 2 is authoritative and 3 is additional.
                if (a >= 0 && a < answerCount)
                {
                    packet.AnswerType = AnswerType.Answers;
                }
                else if (a >= answerCount && a < AuthorCount + answerCount)
                {
                    packet.AnswerType = AnswerType.AuthoritativeNameservers;
                }
                else
                {
                    packet.AnswerType = AnswerType.AdditionalRecords;
                }
                // Records where this record starts, before the cursor moves past it.
                packet.Postion = postion;
                if ((rawData[postion] & 0xC0) == 0xC0)
                {
                    // A compression pointer: its offset is the low 14 bits of both bytes.
                    packet.name= ByteConvert.getNameEnd(rawData, ((rawData[postion] & 0x3F) << 8) | rawData[postion + 1]);
                    postion += 2;
                }
                else
                {
                    // A name written in full runs to its zero byte, one character a byte.
                    packet.name = ByteConvert.getNameEnd(rawData, postion);
                    postion += packet.name.Length;
                }
                // Type and class are each two bytes joined big-endian; the first byte is
                // multiplied by 16 squared (256). C# evaluates the postion++ operands left to
                // right, so bytes 0x00 0x01 give 1.
                packet.dnsType = (DnsType)(rawData[postion++] * (int)Math.Pow(16, 2) + rawData[postion++]);
                packet.dnsClass = (DnsClass)(rawData[postion++] * (int)Math.Pow(16, 2) + rawData[postion++]);
                // TTL takes the next four bytes and the data length the two after them, and the
                // cursor advances by each field's size.
                packet.TTL = ByteConvert.ToInt32(rawData.Skip(postion).Take(4).ToArray());
                postion = postion+4;
                packet.payLength = ByteConvert.ToUInt16(rawData.Skip(postion).Take(2).ToArray());
                postion = postion + 2;
                // For type A only the address at the cursor is read, but the cursor still advances
                // by payLength in either case.
                if (packet.dnsType == DnsType.A)
                {
                    packet.rescData = ByteConvert.getIPv4Address(rawData, postion);
                }
                else
                {
                    packet.rescData = ByteConvert.ToASCIIString(rawData.Skip(postion).Take(packet.payLength).ToArray());
                }
                postion =postion+ packet.payLength;

                // length adds 12 to the data length, so a payLength of 4 gives 16.
                packet.length = 12 + packet.payLength;
                DNSLst.Add(packet);
            }
            // If all three counts are zero, the loop never runs and an empty list is returned.
            return DNSLst;
        }

        /// <summary>
        /// DNS报文类型
        /// </summary>
        public AnswerType AnswerType { get; set; }
        
        /// <summary>
        /// 查询的域名
        /// </summary>
        public string name { get; set; }
        
        /// <summary>
        /// 资源记录的类型
        /// </summary>
        public DnsType dnsType { get; set; }
        
        /// <summary>
        /// 资源记录的类
        /// </summary>
        public DnsClass dnsClass { get; set; }
        
        /// <summary>
        /// 资源记录的生存时间
        /// </summary>
        public int TTL { get; set; }
        
        /// <summary>
        /// 资源数据部分数据的长度
        /// </summary>
        public ushort payLength { get; set; }
        
        /// <summary>
        /// 资源记录包含的数据
        /// </summary>
        public string rescData { get; set; }
        
        /// <summary>
        /// 在数据的位置
        /// </summary>
        public int Postion { get; set; }
        
        /// <summary>
        /// 每个Response的占用的长度(包括序列化后产生的)
        /// </summary>
        public int length { get; set; }
    }
}
