using System;
using System.Text;
using System.IO;

namespace Log
{
    public class LogWriter
    {
        private static object lockObj = new object();

        private static int writeCount = 0;

        #region 属性

        #region 日志路径
        /// <summary>
        /// 日志路径
        /// </summary>
        public static string Path { get; set; }
        #endregion

        #region 时间的路径
        /// <summary>
        /// 时间的路径
        /// </summary>
        public static String TimePath
        {
            get
            {
                //文件名为年月日，也就是一天产生一个日志文件
                StringBuilder sb = new StringBuilder();
                // Example: the 5th of March 2024 gives "20240305", so the name becomes
                // "20240305.txt".
                sb.Append(DateTime.Now.ToLocalTime().ToString("yyyyMMdd"));
                return sb.ToString() + ".txt";
            }
        }
        #endregion 

        #endregion

        #region 创建日志目录
        /// <summary>
        /// 创建日志目录
        /// </summary>
        /// <param name="dirName"></param>
        /// <returns>返回新建的目录名称</returns>
        public static string CreaLogtDir( string dirName )
        {
            // Null, empty and any failure to create the directory all return an empty string, so
            // callers must check for it rather than expect an exception.
            if( string.IsNullOrEmpty( dirName ) ) {
                return string.Empty;
            }
            try {
                if( !Directory.Exists( dirName ) ) {
                    Directory.CreateDirectory( dirName );
                }
                return dirName;
            }
            catch {
                return string.Empty;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 保存日志文件
        /// </summary>
        /// <param name="msg">写入信息</param>
        private static void save( string msg )
        {
            // With no Path each save goes to the file of its own day. A relative name resolves
            // against the current working directory.
            string file = string.IsNullOrEmpty( Path ) ? TimePath : Path;

            //锁定，同时只只有一个线程进行操作
            lock( lockObj )
            {
                // The second argument opens the file in append mode, creating it if absent.
                // Encoding.Default is the system ANSI code page, so readers must use the same code
                // page for the Chinese labels.
                using( StreamWriter sw = new StreamWriter(file, true, Encoding.Default) )
                {
                    sw.WriteLine("NetAnalzyer日志记录 " + DateTime.Now.ToLocalTime().ToString() + " >>>\r\n" + msg + "\r\n");
                }
            }
        }
        #endregion

        #region	WriteLog信息日志接口

        /// <summary>
        /// 简单日志信息输出
        /// </summary>
        /// <param name="msg">需要记录的信息</param>
        public static void Write( string msg )
        {
            save( msg );
        }

        /// <summary>
        /// 增加标题的输出
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="msg">信息</param>
        public static void Write( string title, string msg )
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine( "================" );
            s.AppendLine( "---" + title + "---" );
            s.AppendLine( msg );
            save( s.ToString() );
        }

        /// <summary>
        /// 根据日志类型输出日志信息
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="msg">信息</param>
        public static void Write( LogType type, string msg )
        {
            StringBuilder s = new StringBuilder();

            s.Append( ">>" );

            switch( type ) {
                case LogType.Error:
                    s.Append( "错误" );
                    break;

                case LogType.Warning:
                    s.Append( "警告" );
                    break;

                case LogType.Data:
                    s.Append( "数据" );
                    break;

                case LogType.Infomation:
                    s.Append( "信息" );
                    break;

                // An undefined LogType value writes ">>:" followed by the message, with no label.
                default:
                    break;
            }

            s.Append( ":" );
            s.AppendLine( msg );

            save( s.ToString() );
        }

        /// <summary>
        /// Numbers the entry when isNum is true; false writes it without a number.
        /// </summary>
        public static void Write( bool isNum, string msg )
        {
            string msgNum;

            if( !isNum ) {
                Write( msg );
                return;
            }
            // The counter is static and starts at 1 on the first numbered write. It is shared
            // across callers and threads and is never reset.
            msgNum = System.Threading.Interlocked.Increment( ref writeCount ).ToString( );

            Write( msgNum + ">>" + msg );
        }
        #endregion
    }
}
