/*
 * Reads a Wake-on-LAN magic packet: six sync bytes, sixteen copies of the target MAC in bytes 6 to
 * 101, and an optional password from byte 102.
 */
using System.Collections.Generic;

namespace MelbeTra
{
    /// <summary>
    /// WOL包
    /// </summary>
    public class WOLPacket
    {
        public byte[] rawData {get;set;}
        public WOLPacket(byte[] data)
        {
            this.rawData = data;
        }

        /// <summary>
        /// 同步流是否有效
        /// </summary>
        public bool isValid
        {
            get
            {
                // Anything shorter than the sync stream plus sixteen six-byte MACs, 6 + 96 = 102
                // bytes, counts as invalid.
                if (rawData.Length < 102)
                    return false;
                bool isValid = true;
                // Only the six sync bytes must be 0xFF; the MAC copies are not compared with each
                // other.
                for (int i = 0; i < 6; i++)
                {
                    if (rawData[i] != 0xFF)
                    {
                        isValid = false;
                        break;
                    }
                }
                return isValid;
            }
        }

        /// <summary>
        /// 同步流
        /// </summary>
        public string SyncStream { get { return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, 0, 6)); } }

        /// <summary>
        /// 目标主机MAC地址（重复16次）
        /// </summary>
        public List<string> MACList 
        { 
            get 
            {
                List<string> list = new List<string>();
                // i takes 6, 12, ..., 96, sixteen steps, so the list holds every repeated copy,
                // not one distinct address.
                for (int i = 6; i < 102; i+=6)
                {
                    list.Add(Unity.MacFormat(ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, i, 6))));
                }
                return list;
            }
        }

        /// <summary>
        /// 口令
        /// </summary>
        public string Password
        {
            get
            {
                // A 108-byte packet yields a six-byte password from bytes 102 to 107; exactly 102
                // bytes gives an empty string.
                if(rawData.Length > 102)
                    return  "0x" + ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, 102, rawData.Length-102));
                return string.Empty;
            }
        }
    }
}
