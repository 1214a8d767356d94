/*
 * Reads a BOOTP/DHCP message field by field from a byte array. Every getter looks up its offset in
 * DhcpFields and reads directly, so values are computed afresh on each access. XID and the client
 * hardware address become hex text, and an empty server name or file name becomes "not given".
 * Options are parsed by DhcpOption.CreatOption, starting four bytes past the options offset.
 */
using System;
using System.Collections.Generic;

namespace MelbeTra
{
    /// <summary>
    /// 动态主机配置协议包
    /// </summary>
    public class DhcpPackets
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData { get; set; }
        /// <summary>
        /// Keeps the caller's array reference, not a copy.
        /// </summary>
        public DhcpPackets(byte[] dhcpData)
        {
            rawData = dhcpData;
        }

        /// <summary>
        /// 报文类别
        /// </summary>
        public byte OP
        {
            get { return rawData[DhcpFields.OPPostion]; }
            
        }
        
        /// <summary>
        /// Hardware type代表硬件类型。数值为1时代表网络类型为Ethernet
        /// </summary>
        public HardLayers HType
        {
            get { return (HardLayers)rawData[DhcpFields.HTypePostion]; }
        }

        /// <summary>
        /// 硬件地址长度对于以太网而言该数值是6
        /// </summary>
        public byte HLen
        {
            get { return rawData[DhcpFields.HLenPostion]; }
        }
        
        /// <summary>
        /// 中继数量。标识DHCP分组经过DHCP中继转发的次数，每经过一个中继，该字段累加1
        /// </summary>
        public byte Hops
        {
            get { return rawData[DhcpFields.HopsPostion]; }
        }
        
        /// <summary>
        /// 事务标识，是客户机选择的随机数，用于标识客户机与服务器交换的消息。
        /// 服务器将应答报文中回响这个数字，以便将响应与请求联系起来
        /// </summary>
        public string XID
        {
            get 
            {
                // Produces "0x" followed by two uppercase hex digits per byte, so bytes 3D 1D 00
                // 7E give 0x3D1D007E.
                byte[] XIDRawData = ByteConvert.getSubByteArry(rawData, DhcpFields.XIDPostion, DhcpFields.XID);
                string value = "0x";
                foreach (var item in XIDRawData)
                {
                    value += item.ToString("X2");
                }
                return value;
            }
        }
        
        /// <summary>
        /// 秒计数器
        /// </summary>
        public ushort Secs
        {
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DhcpFields.secsPostion, DhcpFields.secs)); }
        }
        
        /// <summary>
        /// 标志位字段
        /// </summary>
        public ushort Flags
        {
            // Reads both flag bytes as one ushort through ByteConvert.ToUInt16.
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DhcpFields.flagsPostion, DhcpFields.flags)); }
        }

        public int Unicast
        {
            get {
                // Takes only the top bit of the first flags byte: 0x80 gives 1 and 0x00 gives 0.
                byte f= rawData[DhcpFields.flagsPostion];
                return f >> 7;
            }
            
        }

        /// <summary>
        /// 客户机的IP地址。客户机通过发送DHCP[DISCOVER/REQUEST]报文填写该字段，但只限于它知道自己的IP地址。
        /// </summary>
        public string CiAddr
        {
            get { return ByteConvert.getIPv4Address(rawData, DhcpFields.CIPAddPostion); }
        }
        
        /// <summary>
        /// 你的IP地址。服务器使用该字段告诉客户机它分配的IP地址
        /// </summary>
        public string YiAddr
        {
            get { return ByteConvert.getIPv4Address(rawData, DhcpFields.YIPAddPostion); }
        }
        
        /// <summary>
        /// 服务器IP地址。DHCP OFFER报文和DHCP ACK报文中使用该字段标识服务器的IP地址
        /// </summary>
        public string SiAddr
        {
            get { return ByteConvert.getIPv4Address(rawData, DhcpFields.SIPAddPostion); }
        }

        /// <summary>
        /// 中继代理IP地址。DHCP客户机通过DHCP服务器和DHCP客户机之间转发DHCP报文，该字段
        /// 标识跨网段的DHCP服务器的IP地址
        /// </summary>
        public string GiAddr
        {
            get { return ByteConvert.getIPv4Address(rawData, DhcpFields.GIPAddPostion); }
        }
        
        /// <summary>
        /// 客户机硬件地址。客户机在发送DHCP请求报文时用该字段标识自己的物理地址
        /// </summary>
        public string CHaddr
        {
            get 
            { 
                // The byte count comes from the packet's own HLen. With HLen 6, bytes 00 0C 29 AB
                // CD EF become 00:0C:29:AB:CD:EF: each byte is followed by a colon, and TrimEnd
                // drops the last one. HLen 0 gives an empty string.
                byte[] CHAddRawData = ByteConvert.getSubByteArry(rawData, DhcpFields.CHAddPostion, HLen);
                string Value = "";
                foreach (var item in CHAddRawData)
                {
                    Value += item.ToString("X2");
                    Value += ":";
                }
                return Value.TrimEnd(':');
            }
        }
        
        /// <summary>
        /// 服务器名称。DHCP服务器可在DCHP消息中可选地使用该字段，指定发送DHCP消息的服务名称
        /// </summary>
        public string SName
        {
            get 
            {
                string value = ByteConvert.getNameEnd(rawData, DhcpFields.SnamePostion);
                // An empty result or a lone "." is replaced by the text "not given".
                if (string.IsNullOrEmpty(value) || value==".")
                {
                    value = "not given";
                }
                return value;
            }
        }

        /// <summary>
        /// 启动文件名称。DHCP服务器可在DCHP消息中可选地使用该字段，指定启动文件的名称
        /// </summary>
        public string File
        {
            get 
            {
                // Same fallback as SName, applied to the file field.
                string value = ByteConvert.getNameEnd(rawData, DhcpFields.filePostion);
                if (string.IsNullOrEmpty(value) || value==".")
                {
                    value = "not given";
                }
                return value;
            }
        }
        
        /// <summary>
        /// DHCP协议具有DHCP选项字段，用于包含各种通用或者供应商的信息或者参数。Magic cookie字段用于支持该选项字段的功能机制
        /// </summary>
        public string MagicCookie
        {
            get 
            {
                // Reads the four bytes at the options offset as ASCII once the array reaches that
                // offset; a shorter array gives an empty string.
                if (rawData.Length >= DhcpFields.optionPostion)
                {
                    return ByteConvert.ToASCIIString(ByteConvert.getSubByteArry(rawData, DhcpFields.optionPostion, 4));
                }
                return "";
            }
        }
        
        /// <summary>
        /// 选项列表
        /// </summary>
        public  List<DhcpOption> Option
        {
            get 
            {
                if (rawData.Length >= DhcpFields.optionPostion)
                {
                    // Options start four bytes after the options offset, past the magic cookie
                    // bytes. A shorter array returns null rather than an empty list.
                    return DhcpOption.CreatOption(rawData,DhcpFields.optionPostion+4);
                }
                return null;
            }
        }
    }
}
