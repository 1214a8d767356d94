/*
 * Holds the version log file name as a static setting shared by the whole process.
 */
namespace NetAnalyzer
{
    public class Config
    {
        /// <summary>
        /// 版本日志文件名
        /// </summary>
        public static string VerLog = "VersionLog.txt";
    }
}
