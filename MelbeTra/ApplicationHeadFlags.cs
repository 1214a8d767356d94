/*
 * Keeps one shared list of lowercase words that HTTP request lines and response lines begin with.
 */
using System;

namespace MelbeTra
{
    /// <summary>
    /// 定义应用层协议头的识别标志
    /// </summary>
    public class ApplicationHeadFlags
    {
        public static String[] HttpHeadFlags = { "option", "get", "head", "head", "post", "put", "delete",
                                                         "trace", "connect", "http"};
        
    }

}
