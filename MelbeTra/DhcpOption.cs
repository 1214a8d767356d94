using System;
using System.Collections.Generic;

namespace MelbeTra
{
    /// <summary>
    /// DHCP选项字段
    /// </summary>
    public class DhcpOption
    {
        /// <summary>
        /// 选项类型
        /// </summary>
        public DhcpOptionType Type { get; set; }
        /// <summary>
        /// 选项数据长度
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 选项数据值
        /// </summary>
        public string value { get; set; }
        
        /// <summary>
        /// 添加选项
        /// </summary>
        /// <param name="rawData">原始数据</param>
        /// <param name="postion">在数据中的位置</param>
        /// <returns></returns>
        public static List<DhcpOption> CreatOption(byte[] rawData, int postion)
        {
            List<DhcpOption> dhcplst = new List<DhcpOption>();
            while (postion >= 0 && postion + 1 < rawData.Length && rawData[postion] != 255)
            {
                // A pad option (RFC 2132 3.1) is the one byte 0, with no length.
                if (rawData[postion] == 0)
                {
                    postion++;
                    continue;
                }
                DhcpOption dhcpOption = new DhcpOption();
                dhcpOption.Type = (DhcpOptionType)rawData[postion];
                dhcpOption.Length = rawData[postion+1];
                int available = rawData.Length - (postion + 2);
                dhcpOption.value = ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, postion+2, Math.Min(dhcpOption.Length, available)));
                dhcplst.Add(dhcpOption);
                postion += (dhcpOption.Length+2);
            }
            return dhcplst;
        }
    }
}
