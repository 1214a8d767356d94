/*
 * Reads the fields of a BGP OPEN message body from a byte array, at offsets defined by
 * OpenMessageFields. Nothing is parsed up front: each property reads rawData again on every
 * access, so assigning a new rawData changes every value. Identifier has
 * ByteConvert.getIPv4Address build an address string, which IPAddress.Parse then turns into an
 * IPAddress. PayloadData is every byte from OpenMessageFields.PayloadPostion to the end, or empty
 * if the array is shorter.
 */
using System;
using System.Linq;

namespace MelbeTra.BGP
{
    public class OpenMessage
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public OpenMessage(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 版本
        /// </summary>
        public byte Version { get { return rawData[OpenMessageFields.VersionPostion]; } }
        /// <summary>
        /// 本地AS号
        /// </summary>
        public ushort MyAs { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, OpenMessageFields.MyAsPostion, OpenMessageFields.MyAs)); } }
        /// <summary>
        /// 保持时间
        /// </summary>
        public ushort HoldTime { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, OpenMessageFields.HoldTimePostion, OpenMessageFields.HoldTime)); } }
        /// <summary>
        /// 标识符
        /// </summary>
        public System.Net.IPAddress Identifier { get { return System.Net.IPAddress.Parse(ByteConvert.getIPv4Address(rawData, OpenMessageFields.IdentifierPostion)); } }
        /// <summary>
        /// 可选参数长度
        /// </summary>
        public byte OptionalParametersLength { get { return rawData[OpenMessageFields.OptionalParametersLengthPostion]; } }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData { get { return rawData.Skip(OpenMessageFields.PayloadPostion).ToArray(); } }

    }
}
