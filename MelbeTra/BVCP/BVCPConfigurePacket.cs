using System.Linq;

namespace MelbeTra.BVCP
{
    public class BVCPConfigurePacket
    {
        public byte[] rawData
        {
            get;
            set;
        }

        public BVCPConfigurePacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据包头长度。
        /// </summary>
        public int PacketHeadLength
        {
            get
            {
                // Returns the whole buffer length, not the two header bytes.
                return rawData.Length;
            }
        }

        /// <summary>
        /// 选项，1 个字节。
        /// </summary>
        public OptionType Option
        {
            get
            {
                return (OptionType)rawData[BVCPConfigureFields.OptionPostion];
            }
        }

        /// <summary>
        /// 长度，1 个字节。
        /// </summary>
        public byte Length
        {
            get
            {
                // The length counts the option and length bytes as well as the data.
                return rawData[BVCPConfigureFields.LengthPostion];
            }
        }

        /// <summary>
        /// 载荷。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // The option's data, from offset 2 to the declared option length; later options
                // are not part of it.
                return rawData.Skip(BVCPConfigureFields.PayloadPostion).Take(Length - BVCPConfigureFields.PayloadPostion).ToArray();
            }
        }
    }
}
