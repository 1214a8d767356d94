/*
 * Reads an 802.2 LLC header with a SNAP extension from rawData: one byte each for DSAP, SSAP and
 * Control, a three-byte organization code, a two-byte EtherType and then the payload. SNAPFields
 * works out the offsets once from these sizes. Each property reads its bytes from rawData at the
 * moment it is called, so replacing rawData changes every later result.
 */
using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// SNAP(Sub-Network Access Protocol,子网络访问协议)，它在IEEE 802.2中定义
    /// 与普通的DIX v2以太网帧比较:头部比普通协议多占5字节的范围
    /// </summary>
    public class SNAPPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData { get; set; }
        public SNAPPacket(byte[] data)
        {
            // The array is kept by reference, not copied.
            rawData = data;
        }
        
        /// <summary>
        /// 头部长度
        /// </summary>
        public int PacketHeadLength
        {
            // Always 8, the same value as the payload offset, whatever the length of rawData.
            get { return SNAPFields.PacketHeadLength; }
        }

        /// <summary>
        /// 目标服务访问点
        /// </summary>
        public LlcSapType DSAP
        {
            // Byte 0 is cast to LlcSapType as it is, so a value with no named member still comes
            // back.
            get { return (LlcSapType)rawData[SNAPFields.DSAPPostion]; }
        }

        /// <summary>
        /// 源服务访问点
        /// </summary>
        public LlcSapType SSAP
        {
            get { return (LlcSapType)rawData[SNAPFields.SSAPPostion]; }
        }

        /// <summary>
        /// 控制域
        /// </summary>
        public byte Control
        {
            get { return rawData[SNAPFields.ControlPostion]; }
        }

        /// <summary>
        /// 机构编码
        /// </summary>
        public byte[] OrgCode
        {
            // Reads bytes 3 to 5, and Take returns fewer bytes rather than throwing when rawData
            // ends early.
            get { return rawData.Skip(SNAPFields.OrgCodePostion).Take(SNAPFields.OrgCode).ToArray(); }
        }

        /// <summary>
        /// 以太网帧协议类型
        /// </summary>
        public EthernetProtocolType EtherType
        {
            get
            {
                // Bytes 6 and 7 are turned into a number by ByteConvert and cast to
                // EthernetProtocolType.
                return (EthernetProtocolType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(this.rawData, SNAPFields.EtherTypePostion, SNAPFields.EtherType));
            }
        }

        /// <summary>
        /// 数据部分
        /// </summary>
        public byte[] PayloadData
        {
            // A new array of everything from offset 8 is built on each read, and data of eight
            // bytes or fewer gives an empty one.
            get { return rawData.Skip(SNAPFields.PayloadPostion).ToArray(); }
        }
    }
    /// <summary>
    /// SNAP字段
    /// </summary>
    public struct SNAPFields
    {
        /// <summary>
        /// 目的服务访问点（包括目的类型）
        /// </summary>
        public static readonly int DSAP;
        /// <summary>
        /// 源服务访问点（包括命令响应）
        /// </summary>
        public static readonly int SSAP;
        /// <summary>
        /// 控制域
        /// </summary>
        public static readonly int Control;
        /// <summary>
        /// 机构编码
        /// </summary>
        public static readonly int OrgCode;
        /// <summary>
        /// 包封装的以太网帧协议类型
        /// </summary>
        public static readonly int EtherType;
        
        /// <summary>
        /// DSAP在数据中的相对起始位置
        /// </summary>
        public static readonly int DSAPPostion;
        /// <summary>
        /// SSAP在数据中的相对起始位置
        /// </summary>
        public static readonly int SSAPPostion;
        /// <summary>
        /// Control在数据的相对起始位置
        /// </summary>
        public static readonly int ControlPostion;
        /// <summary>
        /// OrgCode在数据的相对起始位置
        /// </summary>
        public static readonly int OrgCodePostion;
        /// <summary>
        /// EtherType在数据的相对起始位置
        /// </summary>
        public static readonly int EtherTypePostion;
        /// <summary>
        /// 数据部分在数据中的相对起始位置
        /// </summary>
        public static readonly int PayloadPostion;
        /// <summary>
        /// 头部长度
        /// </summary>
        public static readonly int PacketHeadLength;
        /// <summary>
        /// Sizes come first because each position is the previous position plus the size of the
        /// field before it.
        /// </summary>
        static SNAPFields()
        {
            DSAP = 1;
            SSAP = 1;
            Control = 1;
            OrgCode = 3;
            EtherType = 2;
            
            DSAPPostion = 0;
            SSAPPostion = DSAPPostion + DSAP;
            ControlPostion = SSAPPostion + SSAP;
            OrgCodePostion=ControlPostion+Control;
            EtherTypePostion = OrgCodePostion + OrgCode;
            // 6 + 2 gives 8. The header ends where the payload begins, so both fields hold the
            // same number.
            PacketHeadLength = EtherTypePostion + EtherType;
            PayloadPostion = EtherTypePostion + EtherType;
        }
    }
}
