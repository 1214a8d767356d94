/*
 * Turns raw packet bytes into display text, keeping printable ASCII (33–126), '\n' and '\r' and
 * writing "." for any byte it cannot show. The GB2312, Unicode and UTF-8 variants walk the array
 * with a variable step, consuming two or three bytes when they recognize a multi-byte Chinese
 * character and one byte otherwise.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace NetAnalyzer
{
    //字符串转换
     class BytesConvertString
    {
        //ASCII
        public static string ToASCIIString(byte[] values)
        {
            string result = "";
            // One output character per byte; space (32) and bytes above 126 become ".".
            foreach (byte item in values)
            {
                if ((item >= 33 && item <= 126) || item == '\n' || item == '\r')
                {
                    result += System.Text.ASCIIEncoding.ASCII.GetString(new byte[] {item });
                }
                else
                {
                    result += ".";
                }
            }
            return result;
        }

        //简体中文GB2312
        public static string ToGB2312String(byte[] values)
        {
            
            if (values.Length==0)
            {
                return "";
            }
            
            // index holds how far the loop advances after each step: 1 for a shown or replaced
            // byte, 2 for a decoded pair.
            int index = 0;
            string result = "";
            for (int i = 0; i < values.Length; i += index)
            {

                if ((values[i] >= 33 && values[i] <= 126) || values[i] == '\n' || values[i] == '\r')
                {
                    result += System.Text.ASCIIEncoding.ASCII.GetString(new byte[] { values[i] });
                    index = 1;
                }

                else
                {
                    // A pair needs a second byte, so a lone final non-ASCII byte falls through to
                    // ".".
                    if (i + 1 < values.Length)
                    {
                        byte start = values[i];
                        byte end = values[i + 1];
                        // A lead byte of 0xB0–0xF7 with a trail byte of 0xA0–0xFE is decoded as
                        // one character; e.g. 0xC4 0xE3 yields one character and i moves from 0 to
                        // 2.
                        if ((start >= 0xB0 && start <= 0xF7) && (end >= 0xA0 && end <= 0xFE))
                        {
                            result += System.Text.Encoding.GetEncoding("GB2312").GetString(new byte[] { start, end });
                            index = 2;
                            continue;
                        }

                    }
                    
                    result += ".";
                    index = 1;
                }
            }
            return result;
        }
        //Unicode
        public static string ToUnicodeString(byte[] values)
        {
            if (values.Length == 0)
            {
                return "";
            }
            int index = 0;
            string result = "";
            for (int i = 0; i < values.Length; i += index)
            {

                // This check runs first, so a pair whose first byte is printable ASCII is never
                // read as UTF-16.
                if ((values[i] >= 33 && values[i] <= 126) || values[i] == '\n' || values[i] == '\r')
                {
                    result += System.Text.ASCIIEncoding.ASCII.GetString(new byte[] { values[i] });
                    index = 1;
                    continue;
                }

                else if (i + 1 < values.Length)
                {
                    byte start = values[i];
                    byte end = values[i + 1];
                    // Encoding.Unicode reads the pair as UTF-16 little-endian; a surrogate half
                    // gives code -1, which fails the range test.
                    string temp = System.Text.Encoding.Unicode.GetString(new byte[] { start, end });
                    int code = Char.IsSurrogate(temp, 0) ? -1 : Char.ConvertToUtf32(temp, 0);
                    // Only the CJK Unified Ideographs block is kept: bytes 0x00 0x4E give U+4E00,
                    // which is inside, so it is appended and i advances by 2.
                    if (0x4E00 <= code && code <= 0x9FFF)
                    {
                        result += temp;
                        index = 2;
                        continue;
                    }
                }
                result += "."; index = 1;
            }


            return result;
        }
        //UTF-8
        public static string ToUtf8String(byte[] values)
        {
            if (values.Length == 0)
            {
                return "";
            }
            int index = 0;
            string result = "";
            for (int i = 0; i < values.Length; i += index)
            {

                if ((values[i] >= 33 && values[i] <= 126) || values[i] == '\n' || values[i] == '\r')
                {
                    result += System.Text.ASCIIEncoding.ASCII.GetString(new byte[] { values[i] });
                    index = 1;
                    continue;
                }
                else if (i + 2 < values.Length)
                {//chinese
                    // Three bytes must remain here, so a non-ASCII byte among the last two is
                    // shown as ".".
                    byte d1 = values[i];
                    byte d2 = values[i + 1];
                    byte d3 = values[i + 2];
                    // Only the lead byte is checked; the next two bytes are decoded as they are,
                    // e.g. 0xE4 0xB8 0xAD becomes one character and i advances by 3.
                    if ((d1 >= 0xe4 && d1 <= 0xe8))
                    {
                        result += System.Text.Encoding.UTF8.GetString(new byte[] { d1, d2, d3 });
                        index = 3;
                        continue;
                    }
                }
                result += "."; index = 1;
            }
            return result;
        }

    }
}
