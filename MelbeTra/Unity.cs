/*
 * Turns a hex MAC string into dash-separated pairs by walking it two characters at a time.
 */
using System.Text;

namespace MelbeTra
{
    /// <summary>
    /// 通用格式化
    /// </summary>
    public class Unity
    {
        /// <summary>
        /// 12位十六进制的MAC地址格式化为六组，如 001122AABBCC 为 00-11-22-AA-BB-CC
        /// </summary>
        public static string MacFormat(string mac)
        {
            StringBuilder sb = new StringBuilder();
            // Expects an even length: an odd final character makes Substring(i, 2) throw. An empty
            // string gives an empty result.
            for (int i = 0; i < mac.Length; i += 2)
            {
                // The dash goes before every pair but the first, so there is none at either end.
                if (i > 0)
                    sb.Append("-");
                sb.Append(mac.Substring(i, 2));
            }
            return sb.ToString();
        }
    }
}
