/*
 * Parses one DNS question from raw bytes: the name, then a 16-bit type and a 16-bit class read
 * right after it. Each call also stores the offset past the question in the static Postion, which
 * all callers share and the next parse overwrites.
 */
namespace MelbeTra.DNS
{
    /// <summary>
    /// dns请求数据（问题区域）
    /// </summary>
    public class DnsQuery
    {
        /// <summary>
        /// 问题之后的位置，即应答区域的起始位置
        /// </summary>
        public static int Postion { get; private set; }

        /// <summary>
        /// 查询的域名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 查询的类型
        /// </summary>
        public DnsType dnsType { get; set; }

        /// <summary>
        /// 查询的类
        /// </summary>
        public DnsClass dnsClass { get; set; }

        /// <summary>
        /// 创建DNS请求
        /// </summary>
        /// <param name="rawDnsData">数据</param>
        /// <param name="postion">问题在数据中的位置</param>
        public static DnsQuery CreatQuery(byte[] rawDnsData, int postion)
        {
            DnsQuery query = new DnsQuery();
            query.name = ByteConvert.getNameEnd(rawDnsData, postion);
            // The string length of the name is taken as its length in the data. For example, a
            // start of 12 and a 10-character name put the type at 22, the class at 24 and Postion
            // at 26.
            postion += query.name.Length;
            query.dnsType = (DnsType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, postion, 2));
            query.dnsClass = (DnsClass)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawDnsData, postion + 2, 2));
            Postion = postion + 4;
            return query;
        }
    }
}
