/*
 * Keeps one process-wide, initially empty list of local IP addresses in a mutable static field.
 */
using System.Collections.Generic;
using System.Net;

namespace NetStream
{
    public class Config
    {
        /// <summary>
        /// 本机的IP地址，用于判断流向
        /// </summary>
        public static List<IPAddress> hostIPaddressArry = new List<IPAddress>();
    }
}
