/*
 * Reports the running assembly's name and version, and adds a new entry to the top of the version
 * log at Config.VerLog by reading the old contents and rewriting them below it.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

namespace NetAnalyzer
{
    public class Version
    {
        /// <summary>
        /// 获取应用程序当前正在运行的版本
        /// </summary>
        public static string getVersionAndName
        {
            get
            {
                Assembly assembly = Assembly.GetAssembly(typeof(Version));
                return assembly.GetName().Name+" "+assembly.GetName().Version.ToString();
            }
        }
        public static string GetVersion
        {
            get
            {
                Assembly assembly = Assembly.GetAssembly(typeof(Version));
                return assembly.GetName().Version.ToString();
            }
        }
        public static void Log(string LogInfo)
        {
            string oldinfo = "";
            // The old text must be read before the writer opens, because opening with append set
            // to false empties the file.
            if (File.Exists(Config.VerLog))
            {
                StreamReader sr = new StreamReader(Config.VerLog, Encoding.UTF8);
                oldinfo = sr.ReadToEnd();
                sr.Close();
            }
            StreamWriter sw = new StreamWriter(Config.VerLog, false, Encoding.UTF8);
            sw.WriteLine("版　　本：" + Version.getVersionAndName);
            sw.WriteLine("编译时间：" + DateTime.Now.ToLocalTime());
            sw.WriteLine("更新内容：");
            sw.WriteLine(LogInfo);
            sw.WriteLine("===========================");
            // Earlier entries follow the separator, so the newest entry comes first.
            sw.WriteLine(oldinfo);
            sw.Close();
        }
    }
}
