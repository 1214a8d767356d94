using System;
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// Ad hoc按需距离矢量路由协议
    /// </summary>
    public class AodvPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public AodvPacket(byte[] data)
        {
            // The array is stored as given and read only by the getters, so a null or empty array
            // fails when a member is first read.
            this.rawData = data;
        }

        /// <summary>
        /// Ad hoc按需距离矢量路由头长度
        /// </summary>
        public int PacketHeadLength
        {
            // This is the length of the whole array, type byte plus payload, not just the one-byte
            // type field.
            get { return this.rawData.Length; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public AodvType Type
        {
            // Reads byte 0; an empty array throws IndexOutOfRangeException here.
            get { return (AodvType)rawData[AodvFields.TypePostion]; }
        }

        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // ToArray builds a new array on each read; with only the type byte present the result
            // is empty.
            get { return rawData.Skip(AodvFields.PayloadPostion).ToArray(); }
        }
    }

    /// <summary>
    /// AODV字段
    /// </summary>
    public struct AodvFields
    {
        /// <summary>
        /// 类型，1个八位字节
        /// </summary>
        public static readonly int Type;

        /// <summary>
        /// 类型的相对起始位置
        /// </summary>
        public static readonly int TypePostion;
        /// <summary>
        /// 数据的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        static AodvFields()
        {
            Type = 1;

            TypePostion = 0;
            PayloadPostion = TypePostion + Type;
        }
    }
}
