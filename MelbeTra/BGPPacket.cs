/*
 * Reads fields of a BGP message header from a byte array on demand. Each property slices rawData
 * at an offset that BgpFields works out once from the field sizes, so no parsing happens until a
 * property is read. GetOpenMessage turns the bytes after the header into an OpenMessage and keeps
 * it for later calls.
 */
using System;
using System.Linq;
using MelbeTra.BGP;

namespace MelbeTra
{
    /// <summary>
    /// BGP数据包协议
    /// </summary>
    public class BgpPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }

        /// <summary>
        /// 开放消息
        /// </summary>
        private OpenMessage _openMessage;

        /// <summary>
        /// BGP包构造函数
        /// </summary>
        /// <param name="data"></param>
        public BgpPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 标记，填充BGP消息头部标记字段
        /// </summary>
        public string Mark
        {
            get { return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, BgpFields.MarkPostion, BgpFields.Mark)); }
        }

        /// <summary>
        /// 整个BGP消息的长度，包括BGP消息的头部
        /// </summary>
        public ushort Length
        {
            // Reads bytes 16 and 17, right after the 16-byte marker.
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, BgpFields.LengthPostion, BgpFields.Length)); }
        }

        /// <summary>
        /// 表明BGP的消息类型
        /// </summary>
        public BgpType Type
        {
            // Byte 18 is cast to BgpType as it is, and data shorter than 19 bytes throws
            // IndexOutOfRangeException.
            get { return (BgpType)rawData[BgpFields.TypePostion]; }
        }
        
        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // Copies everything from offset 19 into a new array on each read, and shorter data
            // gives an empty array.
            get { return rawData.Skip(BgpFields.PayloadPostion).ToArray(); }
        }
        
        /// <summary>
        /// 获取开放包数据
        /// </summary>
        /// <returns></returns>
        public OpenMessage GetOpenMessage()
        {
            // Only Open messages are parsed, and any other type returns null.
            if (this._openMessage == null && Type == BgpType.Open)
            {
                this._openMessage = new OpenMessage(this.PayloadData);

            }
            // Later calls reuse the stored instance even if rawData has been replaced since.
            return this._openMessage;
        }
    }

    /// <summary>
    /// BGP字段
    /// </summary>
    public struct BgpFields
    {
        /// <summary>
        /// 标记，16个八位字节
        /// </summary>
        public static readonly int Mark;
        /// <summary>
        /// 长度，2个八位字节
        /// </summary>
        public static readonly int Length;
        /// <summary>
        /// 类型，1个八位字节
        /// </summary>
        public static readonly int Type;

        /// <summary>
        /// 标记的相对BGP起始位置
        /// </summary>
        public static readonly int MarkPostion;
        /// <summary>
        /// 长度的相对BGP起始位置
        /// </summary>
        public static readonly int LengthPostion;
        /// <summary>
        /// 类型的相对BGP起始位置
        /// </summary>
        public static readonly int TypePostion;
        /// <summary>
        /// 数据的相对BGP起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// Sizes must be set before positions, because each position adds the size of the field
        /// before it.
        /// </summary>
        static BgpFields()
        {
            Mark = 16;
            Length = 2;
            Type = 1;

            MarkPostion = 0;
            LengthPostion = MarkPostion + Mark;
            TypePostion = LengthPostion + Length;
            // 0 + 16 + 2 + 1 gives 19.
            PayloadPostion = TypePostion + Type;
        }
    }
}
