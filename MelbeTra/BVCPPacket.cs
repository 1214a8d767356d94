/*
 * Wraps a PPP payload for BVCP. The code comes from the base class. The payload is parsed into
 * configure options only on first request, and that object is then reused.
 */
using MelbeTra.BVCP;

namespace MelbeTra
{
    /// <summary>
    /// BVCP协议封装
    /// </summary>
    public class BVCPPacket : RawPppPayloadPacketPacket
    {
        /// <summary>
        /// 配置选项
        /// </summary>
        private BVCPConfigurePacket _configureOptions;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        public BVCPPacket(byte[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Casts the base class's Code value to the BVCP code enum; a value with no named member
        /// passes through the cast unchanged.
        /// </summary>
        public BVCPCodeType CodeType
        {
            get { return (BVCPCodeType)this.Code; }
        }



        /// <summary>
        /// 配置选项
        /// </summary>
        public BVCPConfigurePacket ConfigureOptions
        {
            get
            {
                // The options object is built once and cached. If the payload is null or empty,
                // nothing is cached and null is returned, so each later call checks again.
                if (this._configureOptions == null && this.PayloadData != null && this.PayloadData.Length > 0)
                {
                    this._configureOptions = new BVCPConfigurePacket(this.PayloadData);
                }
                return this._configureOptions;
            }
        }
    }
}
