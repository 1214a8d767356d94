/*
 * Wraps a CCP packet on the shared PPP payload base class. The base's code is exposed as a CCP
 * code type, and the payload is parsed on demand into a configure-options object that is cached in
 * _configure.
 */
using MelbeTra.CCP;

namespace MelbeTra
{
    public class CCPPacket : RawPppPayloadPacketPacket
    {
        public CcpConfigurePacket _configure;

        /// <summary>
        /// 创建IP压缩控制协议（CCP）数据包。
        /// </summary>
        /// <param name="data">二进制数据</param>
        public CCPPacket(byte[] data)
            : base(data)
        {
         
        }

        /// <summary>
        /// 代码类型
        /// </summary>
        public CcpCodeType CodeType
        {
            get { return (CcpCodeType)Code; }
        }

        /// <summary>
        /// 配置选项。
        /// </summary>
        public CcpConfigurePacket ConfigureOptions
        {
            get
            {
                if (_configure == null && PayloadData != null && PayloadData.Length > 0)
                {
                    // Built on the first access that finds a non-empty payload; later reads return
                    // that same instance. While the payload is null or empty, null is returned and
                    // the check runs again next time.
                    _configure = new CcpConfigurePacket(PayloadData);
                }
                return _configure;
            }
        }
    }
}
