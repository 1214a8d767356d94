namespace Log
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>错误</summary>
        Error = 0,
        /// <summary>警告</summary>
        Warning = 1,
        /// <summary>数据</summary>
        Data = 2,
        /// <summary>信息</summary> 
        Infomation = 3,
    }
}
