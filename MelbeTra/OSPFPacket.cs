/*
 * Decodes an OSPF packet. OSPFFields lays out the 24-byte common header, OSPFPacket reads header
 * values from rawData on each access, and the body after the header is handed to the matching
 * packet class on demand. Each body getter builds its object only when Type names that body,
 * caches it in a private field, and returns null for any other type. ToString prints a short
 * header summary followed by the Hello body, which subclasses can swap through the virtual
 * GethelloInfo and DeputyHeaderData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelbeTra.OSPF;

namespace MelbeTra
{
    public struct OSPFFields
    {
        /// <summary>
        /// 版本
        /// </summary>
        public static readonly int Version;
        /// <summary>
        /// 类型
        /// </summary>
        public static readonly int Type;
        /// <summary>
        /// 包长度
        /// </summary>
        public static readonly int Length;
        /// <summary>
        /// 源协议地址
        /// </summary>
        public static readonly int RouterIP;
        /// <summary>
        /// 区域
        /// </summary>
        public static readonly int AreaID;
        /// <summary>
        /// 数据部分的16比特字校验和
        /// </summary>
        public static readonly int Checksum;
        /// <summary>
        /// 认证类型
        /// </summary>
        public static readonly int AuType;
        /// <summary>
        /// 认证的64比特字段
        /// </summary>
        public static readonly int Authentication;


        public static readonly int VersionPostion;
        public static readonly int TypePostion;
        public static readonly int LengthPostion;
        public static readonly int RouterIPPostion;
        public static readonly int AreaIDPostion;
        public static readonly int ChecksumPostion;
        public static readonly int AuTypePostion;
        public static readonly int AuthenticationPostion;
        public static readonly int NextHeaderPostion;

        static OSPFFields()
        {
            Version = 1;
            Type = 1;
            Length = 2;
            RouterIP = 4;
            AreaID = 4;
            Checksum = 2;
            AuType = 2;
            Authentication = 8;

            VersionPostion = 0;
            TypePostion = Version + VersionPostion;
            LengthPostion = Type + TypePostion;
            RouterIPPostion = Length + LengthPostion;
            AreaIDPostion = RouterIP + RouterIPPostion;
            ChecksumPostion = AreaID + AreaIDPostion;
            AuTypePostion = Checksum + ChecksumPostion;
            AuthenticationPostion = AuType + AuTypePostion;
            // Offsets work out to version 0, type 1, length 2, router ID 4, area 8, checksum 12,
            // auth type 14, authentication 16 and the body at 24.
            NextHeaderPostion = Authentication + AuthenticationPostion;
        }
    }

    public class OSPFPacket
    {
        /// <summary>
        /// One cache per body type. A non-null value is returned as it is, so replacing rawData
        /// later does not rebuild a body already built.
        /// </summary>
        private HelloPacket _hello;
        private DB_DescriptionPacket _db_Des;
        private List<LS_RequestPacket> _lsReq;
        private LS_UpdatePacket _ls_up;
        private LS_AcknowledgePacket _ls_ack;

        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public OSPFPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 版本
        /// </summary>
        public byte Version { get { return rawData[OSPFFields.VersionPostion]; } }

        /// <summary>
        /// 类型
        /// </summary>
        public OSPFType Type { get { return (OSPFType)rawData[OSPFFields.TypePostion]; } }

        /// <summary>
        /// 包长度
        /// </summary>
        public ushort Length { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, OSPFFields.LengthPostion, OSPFFields.Length)); } }

        /// <summary>
        /// 源协议地址
        /// </summary>
        public System.Net.IPAddress RouterIP { get { return System.Net.IPAddress.Parse(ByteConvert.getIPv4Address(rawData, OSPFFields.RouterIPPostion)); } }

        /// <summary>
        /// 区域
        /// </summary>
        public string AreaID { get { return ByteConvert.getIPv4Address(rawData, OSPFFields.AreaIDPostion); } }

        /// <summary>
        /// 校验和
        /// </summary>
        public ushort Checksum { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, OSPFFields.ChecksumPostion, OSPFFields.Checksum)); } }

        /// <summary>
        /// 认证类型
        /// </summary>
        public OSPFAuType AuType { get { return (OSPFAuType)ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, OSPFFields.AuTypePostion, OSPFFields.AuType)); } }

        /// <summary>
        /// 认证字段
        /// </summary>
        public string Authentication { get { return "0x" + ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, OSPFFields.AuthenticationPostion, OSPFFields.Authentication)); } }

        /// <summary>
        /// 副头部数据
        /// </summary>
        public virtual byte[] DeputyHeaderData { get { return rawData.Skip(OSPFFields.NextHeaderPostion).ToArray(); } }

        public HelloPacket GethelloPacket()
        {
            // A Hello body is built once, on the first call made while Type is Hello. Calls for
            // other types leave _hello null and return null.
            if (_hello == null && Type == OSPFType.Hello)
                _hello = new HelloPacket(DeputyHeaderData);
            return _hello;
        }

        /// <summary>
        /// The Hello body that ToString prints, in the layout of this packet's version.
        /// </summary>
        protected virtual object GethelloInfo()
        {
            // Returns object so an override may hand back a different Hello type; a null result
            // makes ToString skip the body.
            return GethelloPacket();
        }

        public DB_DescriptionPacket GetDBDescriptionPacket()
        {
            if (_db_Des == null && Type == OSPFType.DatabaseDescription)
                _db_Des = new DB_DescriptionPacket(DeputyHeaderData);
            return _db_Des;
        }

        public List<LS_RequestPacket> GetLSRequestPacketList()
        {
            // The request body yields a list, so the whole body is parsed into all its entries in
            // one call.
            if (_lsReq == null && Type == OSPFType.LinkStateRequest)
                _lsReq = LS_RequestPacket.CreatLSRequestPacket(DeputyHeaderData);
            return _lsReq;
        }

        public LS_UpdatePacket GetLSUpdate()
        {
            if (_ls_up == null && Type == OSPFType.LinkStateUpdate)
                _ls_up = new LS_UpdatePacket(DeputyHeaderData);
            return _ls_up;
        }

        public LS_AcknowledgePacket GetLSAcknowlegedPacket()
        {
            if (_ls_ack == null && Type == OSPFType.LinkStateAcknowledgment)
                _ls_ack = new LS_AcknowledgePacket(DeputyHeaderData);
            return _ls_ack;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Version.ToString());
            sb.AppendLine(Type.ToString());
            sb.AppendLine(RouterIP.ToString());
            sb.AppendLine(AreaID);
            // X2 pads to at least two hex digits, so checksum 0x5 prints as 0x05 and 0x1A2B as
            // 0x1A2B.
            sb.AppendLine("0x" + Checksum.ToString("X2"));
            // The dotted line separates the header summary from the body; the authentication type
            // and data are left out.
            sb.AppendLine("......");
            object hello = GethelloInfo();
            // Non-Hello packets get no printed body, since GethelloPacket returns null for them
            // unless a subclass overrides GethelloInfo.
            if (hello != null)
                sb.AppendLine(hello.ToString());
            return sb.ToString();
        }
    }
}
