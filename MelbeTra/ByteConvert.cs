/*
 * Static helpers that turn slices of captured packet bytes into numbers, text and IPv4 addresses
 * for the packet classes. Integers are read big-endian by shifting each byte into an Int64
 * accumulator, so the first byte ends up most significant. The text helpers keep printable ASCII
 * and put a dot in place of anything else, and a switch maps command enum values to Chinese
 * display labels. Callers usually cut a field first with getSubByteArry or Skip/Take and then pass
 * that slice to a To* converter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;

namespace MelbeTra
{
    class ByteConvert
    {
        public UInt32 ToUInt32(Byte[] value)
        {
            return (UInt32)FromBytes(value, 4);
        }
        public static Int32 ToInt32(Byte[] value)
        {
            return (Int32)FromBytes(value, 4);
        }

        public static UInt16 ToUInt16(Byte[] value)
        {
            return (UInt16)FromBytes(value, 2);
        }
        /// <summary>
        /// Reads the first bytesToConvert bytes big-endian. For example, {0x01, 0x02} gives (0x01
        /// &lt;&lt; 8) | 0x02 = 258. Bytes past the count are ignored, and a shorter buffer throws
        /// IndexOutOfRangeException. Callers narrow the Int64, so in the default unchecked context
        /// {0xFF, 0xFF, 0xFF, 0xFF} becomes 4294967295 here and -1 after the Int32 cast.
        /// </summary>
        protected static Int64 FromBytes(Byte[] buffer, int bytesToConvert)
        {
            Int64 Value = 0;
            for (int Index = 0; Index < bytesToConvert; Index++)
            {
                Value = (Value << 8) | buffer[Index];
            }
            return Value;
        }
        /// <summary>
        /// Only bytes 0x21 to 0x7E are kept as characters. Space, control bytes and anything above
        /// 0x7E each become '.', so the output length always equals the input length. For example,
        /// {0x41, 0x20, 0x00} gives "A..", and empty input gives "".
        /// </summary>
        public static string ToASCIIString(Byte[] values)
        {
            string temp = "";

            foreach (Byte value in values)
            {
                if (value >= 0x21 && value <= 0x7E)
                {
                    temp += Encoding.ASCII.GetString(new byte[1] { value });
                }
                else
                {
                    temp += ".";
                }
            }

            return temp;
        }

        /// <summary>
        /// Reads up to and including the first zero byte at offset and renders it as ASCII, the
        /// zero shown as a dot; with no zero byte, the rest of the data.
        /// </summary>
        public static string getNameEnd(byte[] rawData, int offset)
        {
            List<byte> data = rawData.Skip(offset).ToList();
            // An offset at or beyond the array end leaves nothing after Skip, so an empty string
            // is returned rather than a dot.
            if (data.Count == 0)
            {
                return "";
            }
            int pos = 0;
            for (; pos < data.Count; pos++)
            {
                if (data[pos] == 0)
                {
                    break;
                }
            }
            // Taking pos + 1 keeps the zero byte itself. When no zero is found, pos equals Count
            // and Take returns every remaining byte.
            data = data.Take(pos + 1).ToList();
            return ByteConvert.ToASCIIString(data.ToArray());
        }

        public static Byte[] getSubByteArry(Byte[] byteArry, int index, int length)
        {
            // An empty source always throws, even for length 0. A zero length at a valid index
            // passes and yields an empty array. A negative index passes this check, and GetRange
            // then throws ArgumentOutOfRangeException instead.
            if (byteArry.Length <= index || byteArry.Length < index + length || length < 0)
            {
                throw new ArgumentException("无效的参数！");
            }

            return byteArry.ToList().GetRange(index, length).ToArray();
        }

        public static string getIPv4Address(Byte[] rawData, int offset)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(rawData[offset] + ".");
            sb.Append(rawData[offset + 1] + ".");
            sb.Append(rawData[offset + 2] + ".");
            sb.Append(rawData[offset + 3]);

            return sb.ToString();
        }
        /// <summary>
        /// Goes through the dotted text built above, which is always a valid four-part address, so
        /// IPAddress.Parse can produce the object.
        /// </summary>
        public static IPAddress getIPv4(Byte[] rawData, int offset)
        {
            return IPAddress.Parse(getIPv4Address(rawData, offset));
        }

        public static int GetDnsTimeToLive(byte[] rawData, int offset)
        {
            // Fewer than four remaining bytes give a short array, and FromBytes then throws. A
            // value with the top bit set comes out negative through the Int32 cast.
            return ByteConvert.ToInt32(rawData.Skip(offset).Take(4).ToArray());
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte with no separator, so {0x0A, 0xFF} gives "0AFF"
        /// and empty input gives "".
        /// </summary>
        public static string getArryString(Byte[] data)
        {
            string result = "";

            foreach (Byte item in data)
            {
                result += item.ToString("X2");
            }
            return result;
        }

        /// <summary>
        /// LoginVerify and LoginVerifyE3 share one label. Any value not listed, including a numeric
        /// value with no enum name, falls to the unknown-command label.
        /// </summary>
        public static string QQCommandToZH_CN(QqCommandType p)
        {
            string result = "";
            switch (p)
            {
                case QqCommandType.Logout:
                    result = "注销登录"; break;
                case QqCommandType.HeartBeatMessage:
                    result = "心跳信息"; break;
                case QqCommandType.UpdateUserInfoation:
                    result = "更新用户信息"; break;
                case QqCommandType.SerachUser:
                    result = "搜索用户"; break;
                case QqCommandType.GetUserInfomation:
                    result = "获取用户信息"; break;
                case QqCommandType.AddBuddyWithoutAuthentication:
                    result = "不需认证方式添加好友"; break;
                case QqCommandType.RemoveBuddy:
                    result = "删除好友"; break;
                case QqCommandType.SetStealthorBusyStatus:
                    result = "设置隐身、示忙等状态"; break;
                case QqCommandType.ConfirmReceiveSystemMessages:
                    result = "确认收到系统消息"; break;
                case QqCommandType.SendMessage:
                    result = "发送消息"; break;
                case QqCommandType.ReceivedMessage:
                    result = "收到消息"; break;
                case QqCommandType.RemoveYourselfOnFriendList:
                    result = "在对方好友列表上删除自己"; break;
                case QqCommandType.Login:
                    result = "登录"; break;
                case QqCommandType.GetFriendsList:
                    result = "获取好友清单"; break;
                case QqCommandType.GetOnlineFriends:
                    result = "获取在线好友"; break;
                case QqCommandType.GroupNameOperation:
                    result = "组名称操作"; break;
                case QqCommandType.DownloadGroupFriend:
                    result = "下载组好友"; break;
                case QqCommandType.RequestExtraInfomation://需要额外的信息
                    result = "需要额外的信息"; break;
                case QqCommandType.SignatureOperation://签名操作
                    result = "签名操作"; break;
                case QqCommandType.ReceiveSystemMessages://收到系统消息
                    result = "收到系统消息"; break;
                case QqCommandType.GetStatusOfFriend://收到好友状态改变消息
                    result = "收到好友状态改变消息"; break;
                case QqCommandType.TouchInformation:
                    result = "询问服务器"; break;
                case QqCommandType.LoginRequest:
                    result = "提交验证信息"; break;
                case QqCommandType.LoginVerify:
                case QqCommandType.LoginVerifyE3:
                    result = "登陆验证"; break;
                case QqCommandType.LoginGetInformation:
                    result = "获取验证信息"; break;
                default:
                    result = "未知命令"; break;

            }
            return result;
        }
    }
}
