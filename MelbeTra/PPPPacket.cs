/*
 * Splits a PPP frame into its protocol field and payload, working out the protocol field's length
 * once in the constructor and caching it in _headLength for Protocol and PayloadData. A null array
 * skips that step and leaves the length at 0.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class PPPPacket
    {
        public byte[] rawData { get; set; }
        private int _headLength;
        public PPPPacket(byte[] data)
        {
            rawData = data;
            setHeadlength();
        }
       
        /// <summary>
        /// Walks the bytes until one has its low bit set; that byte ends the protocol field, so
        /// 0x00 0x21 gives 2 and 0x21 alone gives 1. At most five bytes are checked, because the
        /// count is raised before the test and the loop breaks once it passes 4; no match, or an
        /// empty array, throws NotImplementedException.
        /// </summary>
        private void setHeadlength()
        {
            if (rawData!=null)
            {
                int i = 0;
                foreach (byte b in rawData)
                {//从值开始，到一个字节的末尾
                    i++;
                    if ((b & 0x01) == 0x01)
                    {
                        _headLength = i;
                        return;
                    }
                    if (i>4)
                    {
                        break;
                    }
                }
                throw new NotImplementedException("数据错误，未找到相关数据,");
            }
        }
        public int HeadLength
        {
            get
            {
                return _headLength;
            }
        }
        public PPPProType Protocol
        {

            get
            {
                // Only lengths 1 and 2 are decoded; lengths 3 to 5, which the scan can also
                // produce, throw here.
                if (_headLength == 2)
                {
                    return (PPPProType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, 0, _headLength));
                }
                else if(_headLength==1)
                {
                    return (PPPProType)rawData[0];
                }
                else
                {
                    throw new NotImplementedException("不可解析的协议格式");
                }
            }
        }
        public byte[] PayloadData
        {
            get
            {
                return rawData.Skip(_headLength).ToArray();
            }
        }

    }
}
