/*
 * Parses an ICMP timestamp or timestamp-reply body in one pass. Creat reads the identifier, the
 * sequence number and three 32-bit timestamps at fixed steps from postion, then copies everything
 * after those 16 bytes into PayloadData. The fields are filled once and are not reread from
 * rawData afterwards.
 */
using System;
using System.Linq;

namespace MelbeTra.ICMPv4
{
    /// <summary>
    /// Timestamp and Timestamp Reply。
    /// </summary>
    public class TimeStamp
    {
        public byte[] rawData;

        public int Postion;

        public UInt16 Identifier;

        public UInt16 SequenceNumber;

        public Int32 OriginateTimestamp;

        public Int32 ReceiveTimestamp;

        public Int32 TransmitTimestamp;

        public byte[] PayloadData;

        /// <summary>
        /// 创建时间戳实例。
        /// </summary>
        /// <param name="data">二进制数据</param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static TimeStamp Creat(byte[] data, int postion)
        {
            TimeStamp result = new TimeStamp();
            result.rawData = data;
            result.Postion = postion;
            // Offsets count from postion: identifier at 0–1, sequence at 2–3, then the originate,
            // receive and transmit timestamps at 4, 8 and 12, each 4 bytes long. With postion 4,
            // the transmit stamp comes from bytes 16 to 19.
            result.Identifier = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion, 2));
            result.SequenceNumber = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion + 2, 2));
            result.OriginateTimestamp = ByteConvert.ToInt32(ByteConvert.getSubByteArry(data, postion + 4, 4));
            result.ReceiveTimestamp = ByteConvert.ToInt32(ByteConvert.getSubByteArry(data, postion + 8, 4));
            result.TransmitTimestamp = ByteConvert.ToInt32(ByteConvert.getSubByteArry(data, postion + 12, 4));

            // postion + 16 is the first byte past the transmit timestamp; input that ends there
            // gives an empty payload.
            result.PayloadData = data.Skip(postion + 16).ToArray();
            return result;
        }
    }
}
