using System.Text;

namespace BackCapture
{
    public class CaptureConfig
    {
        public static int ReadTimeOut=1000;
        public static string FileName()
        {
            StringBuilder Filename = new StringBuilder();
            // Produces a name like /20240105093007.pcap, with one file per second, so two starts
            // in the same second reuse a name.
            Filename.Append(System.DateTime.Now.ToLocalTime().ToString("yyyyMMdd"));
            Filename.Append(System.DateTime.Now.Hour.ToString("00"));
            Filename.Append(System.DateTime.Now.Minute.ToString("00"));
            Filename.Append(System.DateTime.Now.Second.ToString("00"));
            // The leading separator is added because the folder path is joined by plain
            // concatenation.
            return System.IO.Path.DirectorySeparatorChar + Filename.ToString() + ".pcap";
        }
    }
}
