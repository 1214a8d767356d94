using System.Linq;

namespace MelbeTra
{
    /// <summary>
    /// Field offsets come from DCCPFields; sequence and acknowledgement widths depend on the X bit.
    /// </summary>
    public class DCCPPacket
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] rawData
        {
            set;
            get;
        }

        public DCCPPacket(byte[] data)
        {
            rawData = data;
        }

        /// <summary>
        /// 数据头长度
        /// </summary>
        public int PacketHeadLength { get { return DataOffset * 4; } }

        /// <summary>
        /// 源端口
        /// </summary>
        public ushort SourcePort { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DCCPFields.SourcePortPostion, DCCPFields.SourcePort)); } }

        /// <summary>
        /// 目的端口
        /// </summary>
        public ushort DestinationPort { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DCCPFields.DestinationPortPostion, DCCPFields.DestinationPort)); } }

        /// <summary>
        /// 数据偏移
        /// </summary>
        public byte DataOffset { get { return rawData[DCCPFields.DataOffsetPostion]; } }

        /// <summary>
        /// cov val 及 校验和覆盖率掩码
        /// </summary>
        private byte CCValCsCov { get { return rawData[DCCPFields.CCValCsCovPostion]; } }

        /// <summary>
        /// Congestion Control Value
        /// </summary>
        public int CCVal { get { return (CCValCsCov & 0xf0) >> 4; } }

        /// <summary>
        /// 校验和覆盖率掩码
        /// </summary>
        public int ChecksumCoverage { get { return CCValCsCov & 0x0f; } }

        /// <summary>
        /// 校验和
        /// </summary>
        public ushort Checksum { get { return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, DCCPFields.ChecksumPostion, DCCPFields.Checksum)); } }

        /// <summary>
        /// reserved/type/X 掩码
        /// </summary>
        private byte R1TypeXR2 { get { return rawData[DCCPFields.R1TypeXR2Postion]; } }

        /// <summary>
        /// DCCPType
        /// </summary>
        public DCCPType DccpType { get { return (DCCPType)((R1TypeXR2 & 0x1e) >> 1); } }

        /// <summary>
        /// 是否为确认包
        /// </summary>
        public bool isAckPacket
        {
            get
            {
                return DccpType == DCCPType.DCCPResponse ||
                       DccpType == DCCPType.DCCPAck ||
                       DccpType == DCCPType.DCCPDataAck ||
                       DccpType == DCCPType.DCCPSyncAck;
            }
        }

        /// <summary>
        /// Reserved
        /// </summary>
        public byte RecBit { get { return rawData[DCCPFields.RecBitPostion]; } }

        /// <summary>
        /// X
        /// </summary>
        public int X { get { return R1TypeXR2 & 0x01; } }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SequenceNumber
        {
            get
            {
                // With X set the sequence uses the full DCCPFields width; otherwise it is the three
                // bytes 9 to 11 (RFC 4340 5.1).
                if (X == 1)
                    return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, DCCPFields.SequenceNumberPostion, DCCPFields.SequenceNumber));
                return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, DCCPFields.RecBitPostion, 3));
            }
        }

        /// <summary>
        /// 确认序列号
        /// </summary>
        public string AcknowledgementNumber
        {
            get
            {
                // Only the four acknowledging types carry an acknowledgement number; others return
                // an empty string.
                if (DccpType == DCCPType.DCCPResponse ||
                    DccpType == DCCPType.DCCPAck ||
                    DccpType == DCCPType.DCCPDataAck ||
                    DccpType == DCCPType.DCCPSyncAck)
                {
                    if (X == 1)
                        return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, DCCPFields.SequenceNumberPostion + 2 + DCCPFields.SequenceNumber, DCCPFields.SequenceNumber));
                    return ByteConvert.getArryString(ByteConvert.getSubByteArry(rawData, DCCPFields.RecBitPostion + 3 + 1, 3));
                }
                return "";
            }
        }

        /// <summary>
        /// 载荷数据
        /// </summary>
        public byte[] PayloadData
        {
            get 
            {
                // For acknowledging types the payload starts at 24 with X set, 16 without.
                if (DccpType == DCCPType.DCCPResponse ||
                    DccpType == DCCPType.DCCPAck ||
                    DccpType == DCCPType.DCCPDataAck ||
                    DccpType == DCCPType.DCCPSyncAck)
                {
                    if (X == 1)
                        return rawData.Skip(DCCPFields.SequenceNumberPostion + 14).ToArray();
                    return rawData.Skip(DCCPFields.RecBitPostion + 7).ToArray();
                }
                if (X == 1)
                    return rawData.Skip(DCCPFields.PayloadPostion).ToArray();
                // Without X and without an acknowledgement the payload follows the three-byte
                // sequence number, at 12.
                return rawData.Skip(DCCPFields.RecBitPostion+3).ToArray();
            }
        }
    }
}
