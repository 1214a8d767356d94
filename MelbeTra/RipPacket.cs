/*
 * Reads a RIP message's command and version bytes from a byte array. Everything from the route
 * item offset on goes to RipRouterItem.CreatRouterItem.
 */
using System;
using System.Collections.Generic;

namespace MelbeTra
{
    public class RipPacket
    {
        /// <summary>
        /// 原始数据包
        /// </summary>
        public byte[] rawData { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public RipPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 命令。1表示请求报文，2表示响应报文
        /// </summary>
        public RipCommandType Command
        {
            // A byte value with no named command passes through the enum cast unchanged.
            get { return (RipCommandType)rawData[RipFields.CommandPostion]; }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public int Version
        {
            get { return rawData[RipFields.VersionPostion]; }
        }

        /// <summary>
        /// 路由条目
        /// </summary>
        public List<RipRouterItem> RouterItem
        {
            get 
            {
                // Route items are parsed anew on every access; if the array ends before their
                // offset, null is returned rather than an empty list.
                if (RipFields.RouterItemPostion<rawData.Length)
                {
                    return RipRouterItem.CreatRouterItem(rawData, RipFields.RouterItemPostion);
                }
                return null;

            }
        }
    }
}
