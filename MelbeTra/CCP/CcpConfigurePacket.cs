/*
 * Decodes one CCP configuration option: a type byte, a length byte and the option data.
 * CcpConfigureFields derives the offsets once in its static constructor, and the packet's getters
 * read rawData through them on each access.
 */
using System.Linq;

namespace MelbeTra.CCP
{
    public struct CcpConfigureFields
    {
        public static readonly int Option;
        public static readonly int Length;

        public static readonly int OptionPostion;
        public static readonly int LengthPostion;
        public static readonly int PayloadPostion;

        static CcpConfigureFields()
        {
            Option = 1;
            Length = 1;

            // Each offset is the previous one plus that field's width: option at 0, length at 1,
            // data at 2.
            OptionPostion = 0;
            LengthPostion = OptionPostion + Option;
            PayloadPostion = LengthPostion + Length;
        }
    }

    public class CcpConfigurePacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public CcpConfigurePacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength {
            get
            {
                // Returns the whole buffer's length, not a fixed header size.
                return rawData.Length;
            }
        }

        /// <summary>
        /// 选项
        /// </summary>
        public OptionType Option {
            get
            {
                return (OptionType)rawData[CcpConfigureFields.OptionPostion];
            }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public byte Length {
            get
            {
                return rawData[CcpConfigureFields.LengthPostion];
            }
        }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // The length byte counts the two header bytes, so Length 6 yields bytes 2 to 5. A
                // Length below 2 gives a non-positive count, and Take then returns an empty array.
                return rawData.Skip(CcpConfigureFields.PayloadPostion).Take(Length - CcpConfigureFields.PayloadPostion).ToArray();
            }
        }
    }
}
