/*
 * Extends the common OSPF packet decoder with the OSPFv3 instance ID and a type-specific body that
 * starts two bytes past the AuType offset. Each Get method builds its body object on the first
 * call, only when Type matches, and keeps it in a private field. For any other type it returns
 * null. The cached objects are built once from a copy, so later replacing rawData does not change
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelbeTra
{
    public class OSPFv3Packet : OSPFPacket
    {
        private OSPFv3.HelloPacket _hello;
        private OSPFv3.DB_DescriptionPacket _db_Des;
        private List<OSPFv3.LS_RequestPacket> _lsReqList;
        private OSPFv3.LS_UpdatePacket _ls_up;
        private List<OSPFv3.LS_AcknowledgePacketPacket> _lsAckList;

        public OSPFv3Packet(System.Byte[] data) : base(data) { }

        public byte InstanceID
        {
            get
            {
                // The instance ID is read at the offset that OSPFFields names AuType.
                return rawData[OSPFFields.AuTypePostion];
            }
        }

        public override byte[] DeputyHeaderData
        {
            get
            {
                // Skips the instance ID and the byte after it. ToArray makes a new array, so each
                // body object works on its own copy.
                return rawData.Skip(OSPFFields.AuTypePostion + 2).ToArray();
            }
        }

        public OSPFv3.HelloPacket GethelloPacket()
        {
            if (_hello == null && Type == OSPFType.Hello)
            {
                _hello = new OSPFv3.HelloPacket(DeputyHeaderData);
            }
            return _hello;
        }

        /// <summary>
        /// Returns the OSPFv3 hello body through the base class's overridable hook, which is null
        /// unless Type is Hello.
        /// </summary>
        protected override object GethelloInfo()
        {
            return GethelloPacket();
        }

        public OSPFv3.DB_DescriptionPacket GetDBDescriptionPacket()
        {
            if (_db_Des == null && Type == OSPFType.DatabaseDescription)
            {
                _db_Des = new OSPFv3.DB_DescriptionPacket(DeputyHeaderData);
            }
            return _db_Des;
        }
        public List<OSPFv3.LS_RequestPacket> GetLs_RequestList()
        {
            if (_lsReqList == null && Type == OSPFType.LinkStateRequest)
            {
                _lsReqList = OSPFv3.LS_RequestPacket.CreatRequestList(this.DeputyHeaderData);
            }
            return _lsReqList;
        }

        public OSPFv3.LS_UpdatePacket GetLSUpdate()
        {
            if (_ls_up == null && Type == OSPFType.LinkStateUpdate)
            {
                _ls_up = new OSPFv3.LS_UpdatePacket(DeputyHeaderData);
            }
            return _ls_up;
        }

        public List<OSPFv3.LS_AcknowledgePacketPacket> GetLS_AckList()
        {
            if (_lsAckList == null && Type == OSPFType.LinkStateAcknowledgment)
            {
                _lsAckList = OSPFv3.LS_AcknowledgePacketPacket.CreatOspfv3LSA(DeputyHeaderData);
            }
            return _lsAckList;
        }
    }
}
