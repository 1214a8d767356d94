/*
 * Classifies a Telnet segment once, in the constructor, by its first byte. If that byte is IAC,
 * the data is cut into command rows, each starting at an IAC and running up to the next IAC or the
 * end. Otherwise the bytes are decoded as ASCII text and split into lines held in NormalList.
 * isCommandList records which list was filled; the other stays empty.
 * TelnetCommandRow.CreatCommandRow turns each cut into a command, an option and, for SB rows, a
 * sub-option value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelbeTra
{
    /// <summary>
    /// TELNET。
    /// </summary>
    public class TelnetPacket 
    {
        /// <summary>
        /// 二进制裸数据
        /// </summary>
        public byte[] RawData
        {
            get;
            set;
        }

        /// <summary>
        /// 命令列表
        /// 命令类型: 默认Do DoNot Will WillNot
        /// 命令选项：默认第二字节
        /// </summary>
        public List<TelnetCommandRow> CommandList = new List<TelnetCommandRow>();
     
        /// <summary>
        /// 常规数据，不含命令
        /// </summary>
        public List<CommandTypeHead> NormalList = new List<CommandTypeHead>();
        
       #region 属性

        /// <summary>
        /// 是否包含选项命令列表
        /// </summary>
        public bool isCommandList;

        #endregion

        /// <summary>
        /// TELNET协议数据包
        /// </summary>
        /// <param name="data"> 二进制裸数据</param>
        public TelnetPacket(byte[] data)
        {
            RawData = data;
            // Parsing happens here, so both lists are complete once construction returns. An empty
            // array makes RawData[0] throw IndexOutOfRangeException.
            BuilderCommandList();
        }


        /// <summary>
        /// 构造TELNET命令列表
        /// </summary>
        private void BuilderCommandList()
        {
            // 第一字节为IAC
            if (RawData[0] == (byte)TelnetCommandType.IAC)
            {
                CommandList.Clear();
                isCommandList = true;

                // The do-while below always takes at least the current byte. The IAC that opens a
                // row therefore stays inside it, and index always advances, so the loop cannot
                // stall.
                int index = 0;
                while (index < RawData.Length)
                {
                    // 获得命令行
                    List<byte> commandRawData = new List<byte>();

                    do
                    {
                        commandRawData.Add(RawData[index]);
                        index++;
                    }
                    while (index < RawData.Length && RawData[index] != (byte)TelnetCommandType.IAC);
                    // index minus the row length gives the offset of the row's first byte. For
                    // example, FF FB 01 FF FD 03 gives a row FF FB 01 at 0 and a row FF FD 03 at
                    // 3.
                    CommandList.Add(TelnetCommandRow.CreatCommandRow(commandRawData.ToArray(), index - commandRawData.Count));
                }
            }
            else
            {
                NormalList.Clear();
                isCommandList = false;
                // ASCII decoding yields one character per byte, so string offsets below match byte
                // offsets. NUL characters are then shown as dots.
                string normalData = Encoding.ASCII.GetString(RawData);
                normalData = normalData.Replace('\0', '.');
                // Splitting on '\n' drops each newline, which is why Length and the position step
                // both add one. For example, "abc\r\ndef" yields "abc\r" at 0 and "def" at 5.
                string[] lines = normalData.Split('\n');
                int postion = 0;

                foreach( string item in lines)
                {
                    // Empty pieces, such as the one after a final newline, make no row, but a
                    // blank line's newline byte still moves postion.
                    if( !string.IsNullOrEmpty(item))
                    {
                        CommandTypeHead head = new CommandTypeHead();
                        head.Postion = postion;
                        head.Length = item.Length + 1;
                        head.Content = item;

                        // A piece that still holds a carriage return ended in CR LF, so a visible
                        // \r\n marker is appended to Content; the original CR stays inside it.
                        if (item.Contains("\r"))
                        {
                            head.Content = item + "\\r\\n";
                        }                       
                        NormalList.Add(head);
                    }
                    // Advances even for skipped blank pieces: "ab\n\ncd" puts rows at 0 and 4.
                    postion += item.Length + 1;
                }
            }           
        }       
    }

    /// <summary>
    /// 由IAC开始的命令数据
    /// </summary>
    public class TelnetCommandRow
    {
        /// <summary>
        /// 二进制裸数据
        /// </summary>
        public byte[] CommandRawData
        {
            get;
            set;
        }

        #region 属性

        /// <summary>
        /// 命令
        /// </summary>
        public TelnetCommandType TelnetCommadn;

        /// <summary>
        /// 选项
        /// </summary>
        public TelnetOptions TelnetOption;

        /// <summary>
        /// 在TELNET的位置
        /// </summary>
        public int Postion;

        /// <summary>
        /// 选项2为协商子选项值
        /// </summary>
        public string SubOptionStrValue;

        /// <summary>
        /// 子选项长度
        /// </summary>
        public int SubOptionLength;

        #endregion

        /// <summary>
        /// 输出属性
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A row of only two bytes shows the default value of TelnetOption, since that field is
            // never set for it.
            return TelnetCommadn.ToString() + " " +  TelnetOption.ToString();
        }

        /// <summary>
        /// 创建专用实例。
        /// </summary>
        /// <param name="data">二进制裸数据</param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public static TelnetCommandRow CreatCommandRow(byte[] data, int postion)
        {
            TelnetCommandRow row = new TelnetCommandRow();
            row.CommandRawData = data;
            row.Postion = postion;

            if (data.Length <= 2)
            {
                // A two-byte row sets only the command. A one-byte row, such as the first half of
                // FF FF, makes data[1] throw IndexOutOfRangeException.
                row.TelnetCommadn = (TelnetCommandType)data[1];
            }
            else
            {
                row.TelnetCommadn = (TelnetCommandType)data[1];
                row.TelnetOption = (TelnetOptions)data[2];
            }

            // 选项，解析2个值
            if (data[1] == (byte)TelnetCommandType.SB)
            {
                // For SB rows, the bytes after IAC, SB and the option are decoded. A window-size
                // row reads the width from bytes 3–4 and the height from bytes 5–6. Any other
                // option is turned into ASCII from byte 3 onward, including every byte up to the
                // next IAC.
                switch (row.TelnetOption)
                {
                    case TelnetOptions.NegotiateAboutWindowSize:
                        row.SubOptionStrValue = "Width: " + ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, 3, 2)).ToString() +
                        " Height: " + ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, 5, 2)).ToString();
                        break;

                    default:
                        row.SubOptionStrValue = ByteConvert.ToASCIIString(data.Skip(3).ToArray());
                        break;

                }

                // Counts everything after the first three bytes. A window-size row of 7 bytes, cut
                // off at the IAC that precedes SE, gives SubOptionLength 4.
                row.SubOptionLength = row.CommandRawData.Length - 3;
            }

            return row;
        }
    }
}
