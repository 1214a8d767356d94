/*
 * An IPCP packet on the shared PPP payload base. The base's Code is exposed as an IpcpCodeType,
 * and the payload is parsed on demand into an IpcpConfigurePacket that is cached in the private
 * _configure field.
 */
using MelbeTra.IPCP;

namespace MelbeTra
{
    public class IpcpPacket : RawPppPayloadPacketPacket
    {      

        /// <summary>
        /// IP控制协议数据包。
        /// </summary>
        /// <param name="data">二进制数据</param>
        public IpcpPacket(byte[] data)
            : base(data)
        {         
            rawData = data;                      
        }

        /// <summary>
        /// 代码类型
        /// </summary>
        public IpcpCodeType CodeType
        {
            get { return (IpcpCodeType)Code; }
        }

        IpcpConfigurePacket _configure;

        /// <summary>
        /// 配置选项。
        /// </summary>
        public IpcpConfigurePacket ConfigureOptions
        {
            get
            {
                if (_configure == null && PayloadData != null && PayloadData.Length > 0)
                {
                    // Built and cached on the first access that finds a non-empty payload. With a
                    // null or empty payload, null is returned and the check runs again next time.
                    _configure = new IpcpConfigurePacket(PayloadData);
                }
                return _configure;
            }
        }
    }
}
