/*
 * Splits an ASCII text command payload into line heads, each holding the line's byte offset, byte
 * length and display text. The constructor stores the given array and rejects an empty one.
 * CreatHeadList decodes the array and walks its lines with a running offset, and SIPPacket uses
 * this splitting unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MelbeTra
{
    public class ApplicationCommandPacket
    {
        protected byte[] DataArry;

        public ApplicationCommandPacket(byte[] rawData)
        {
            if (rawData.Length == 0)
                throw new ArgumentException("无效的参数！");
            DataArry = rawData;
        }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength 
        { 
            get 
            {
                if (DataArry != null)
                    return DataArry.Length;
                return -1;
            } 
        }

        /// <summary>
        /// 构建数据头列表
        /// </summary>
        public virtual List<CommandTypeHead> CreatHeadList()
        {
            List<CommandTypeHead> cmdTypeHeadList = new List<CommandTypeHead>();
            // ASCII decoding gives one char per byte, non-ASCII bytes included, so string indexes
            // stay byte offsets.
            string cmdStr = Encoding.ASCII.GetString(DataArry);
            string[] lineArry = cmdStr.Split('\n');
            int postion = 0;
            foreach (var str in lineArry)
            {
                // Empty pieces make no head, but a blank line's newline byte still moves postion.
                if (!string.IsNullOrEmpty(str))
                {
                    var head = new CommandTypeHead();
                    head.Postion = postion;
                    // For "GET\r\nHost\n" the pieces are "GET\r", "Host" and "", and the heads get
                    // offsets 0 and 5, each with length 5. The piece ending in \r also gets a
                    // space and the visible characters \r\n appended.
                    head.Length = str.Length + 1;
                    if (str.EndsWith("\r"))
                    {
                        head.Content = str + " \\r\\n";
                    }
                    else
                    {
                        head.Content = str;
                    }

                    cmdTypeHeadList.Add(head);
                }
                postion += str.Length + 1;
            }
            return cmdTypeHeadList;
        }
    }
}
