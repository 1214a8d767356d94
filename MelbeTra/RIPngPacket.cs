/*
 * Reads a RIPng message from a byte array. Command, version and the two-byte field at offset 2
 * come straight from the array, and everything after offset 4 is payload. GetRouterEnter parses
 * the payload into route entries with RouteEntryPacket.CreatRouterEntry on its first call. It
 * caches that list, so later calls return the same list object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelbeTra.RIPng;

namespace MelbeTra
{
    /// <summary>
    /// 下一跳RIP协议
    /// </summary>
    public class RIPngPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }

        /// <summary>
        /// 协议路由表
        /// </summary>
        private List<RouteEntryPacket> _RouterEntryLst;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public RIPngPacket(byte[] data)
        {
            this.rawData = data;
        }

        /// <summary>
        /// 协议头长度
        /// </summary>
        public int PacketHeadLength
        {
            // Returns the full array length, payload included.
            get { return this.rawData.Length; }
        }

        /// <summary>
        /// 命令
        /// </summary>
        public RIPngCommandType Command
        {
            get { return (RIPngCommandType)this.rawData[RIPngFields.CommandPostion]; }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public byte Version
        {
            get { return this.rawData[RIPngFields.VersionPostion]; }
        }

        /// <summary>
        /// Recommended值
        /// </summary>
        public ushort RecBits
        {
            // Reads bytes 2 and 3 through ByteConvert.ToUInt16.
            get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(this.rawData, RIPngFields.RecBitsPostion, RIPngFields.RecBits)); }
        }

        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // Copies everything from offset 4; an array of four bytes or fewer gives an empty
            // array.
            get { return this.rawData.Skip(RIPngFields.PayloadPostion).ToArray(); }
        }

        /// <summary>
        /// 路由表
        /// </summary>
        /// <returns></returns>
        public List<RouteEntryPacket> GetRouterEnter()
        {
            // The cache is filled only once. Since rawData has a public setter, assigning a new
            // array afterwards does not refresh the cached entries.
            if (this._RouterEntryLst == null)
            {
                _RouterEntryLst = RouteEntryPacket.CreatRouterEntry(this.PayloadData);
            }
            return _RouterEntryLst;
        } 
    }
}
