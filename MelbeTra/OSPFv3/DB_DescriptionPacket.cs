using System.Collections.Generic;
using System.Linq;

namespace MelbeTra.OSPFv3
{
    /// <summary>
    /// Every flag property re-runs Options, which copies a new array on each read.
    /// </summary>
    public class DB_DescriptionPacket
    {
        /// <summary>
        /// 二进制裸数据
        /// </summary>
        public byte[] rawData
        {
            get;
            set;
        }

        /// <summary>
        /// 创建DB Description数据包。
        /// </summary>
        /// <param name="data">二进制数据</param>
        public DB_DescriptionPacket(byte[] data)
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
                return DB_DescriptionFields.PacketHeadLength;
            }
        }

        /// <summary>
        /// 保留未用域，1个字节。
        /// </summary>
        public byte ResBits
        {
            get { return rawData[DB_DescriptionFields.ResBitsPostion]; }
        }

        /// <summary>
        /// 选项。
        /// </summary>
        public byte[] Options
        {
            get { return rawData.Skip(DB_DescriptionFields.OptionsPostion).Take(DB_DescriptionFields.Options).ToArray(); }
        }

        /// <summary>
        /// F （洪泛 LSA）。
        /// </summary>
        public int F
        {
            // Index 1 is the second byte of the options field; F, I, L and AF sit in its low four
            // bits.
            get { return (Options[1] & 0x08) >> 3; }
        }

        /// <summary>
        ///I (初始化)。
        /// </summary>
        public int I
        {
            get { return (Options[1] & 0x04) >> 2; }
        }

        /// <summary>
        ///L (最后一个 DD 数据包)。
        /// </summary>
        public int L
        {
            get { return (Options[1] & 0x02) >> 1; }
        }

        /// <summary>
        /// AF （区域 AF）。
        /// </summary>
        public int AF
        {
            get { return (Options[1] & 0x01); }
        }
        /// <summary>
        /// DC （按需电路）。
        /// </summary>
        public int DC
        {
            // DC through V6 are the low six bits of the third options byte.
            get { return (Options[2] & 0x20) >> 5; }
        }

        /// <summary>
        /// R （路由器）.
        /// </summary>
        public int R
        {
            get { return (Options[2] & 0x10) >> 4; }
        }

        /// <summary>
        /// N （NSSA 区域）。
        /// </summary>
        public int N
        {
            get { return (Options[2] & 0x08) >> 3; }
        }

        /// <summary>
        /// MC （多播）。
        /// </summary>
        public int MC
        {
            get { return (Options[2] & 0x04) >> 2; }
        }

        /// <summary>
        /// 外部路由功能。
        /// </summary>
        public int E
        {
            get { return (Options[2] & 0x02) >> 1; }
        }

        /// <summary>
        /// V6 （仅限 IPv6）。
        /// </summary>
        public int V6
        {
            get { return Options[2] & 0x01; }
        }

        /// <summary>
        /// 接口 MTU。
        /// </summary>
        public ushort InterfaceMTU
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DB_DescriptionFields.InterfaceMTUPostion, DB_DescriptionFields.InterfaceMTU));
            }
        }

        /// <summary>
        /// 保留未用域，1个字节。
        /// </summary>
        public byte ResBits1
        {
            get { return rawData[DB_DescriptionFields.ResBits1Postion]; }
        }

        /// <summary>
        /// 描述。
        /// </summary>
        public byte DBDescription
        {
            get { return rawData[DB_DescriptionFields.DBDescriptionPostion]; }
        }

        /// <summary>
        /// R (OSPF 路由器)。
        /// </summary>
        public int db_R
        {
            // The R, I, M and MS bits are the low four bits of the description byte; 0x07 gives
            // I=1, M=1, MS=1.
            get { return (DBDescription & 0x08) >> 3; }
        }


        /// <summary>
        /// I (初始化)。
        /// </summary>
        public int db_I
        {
            get { return (DBDescription & 0x04) >> 2; }
        }

        /// <summary>
        /// M (更多)。
        /// </summary>
        public int db_M
        {
            get { return (DBDescription & 0x02) >> 1; }
        }

        /// <summary>
        /// MS (主/从)。
        /// </summary>
        public int db_MS
        {
            get { return (DBDescription & 0x01); }
        }

        /// <summary>
        /// 与此数据包关联的 DD 序列号域数字。
        /// </summary>
        public int DDSequence
        {
            get { return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, DB_DescriptionFields.DDSequencePostion, DB_DescriptionFields.DDSequence)); }
        }

        /// <summary>
        /// 载荷数据。
        /// LSA 报头可能指定已发布的数据包。
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                return rawData.Skip(DB_DescriptionFields.PayloadPostion).ToArray();
            }
        }
        /// <summary>
        /// Cached after the first successful parse; a payload under 20 bytes leaves it null, and it
        /// is tried again on the next call.
        /// </summary>
        List<LS_AcknowledgePacketPacket> _lsAckList;

        public List<LS_AcknowledgePacketPacket> GetLS_AckList()
        {
            //最小包大小提取：20字节
            if (_lsAckList == null && PayloadData.Length >= LS_AcknowledgePacketFields.PacketHeadLength)
            {
                _lsAckList = LS_AcknowledgePacketPacket.CreatOspfv3LSA(PayloadData);
            }
            return _lsAckList;
        }
    }
}
