/*
 * Decodes an LLC header from its raw buffer on every property read. It casts the two SAP bytes to
 * LlcSapType and returns everything after the fixed 3-byte header as payload.
 */
using System;
using System.Linq;

namespace MelbeTra
{
    public class LLCPacket
    {
        public Byte[] rawData { get; set; }
        public LLCPacket(Byte[] data)
        {
            this.rawData = data;
        }

        public int PacketHeadLength
        {
            get
            {
                return LLCFields.PacketHeadLength;
            }
        }

        public LlcSapType DSAP
        {
            get
            {
                return (LlcSapType)rawData[LLCFields.DSAPPostion];
            }
        }

        public LlcSapType SSAP
        {
            get
            {
                return (LlcSapType)rawData[LLCFields.SSAPPostion];
            }
        }

        public byte Control
        {
            get
            {
                return rawData[LLCFields.ControlPostion];
            }
        }

        public Byte[] PayloadData
        {
            get
            {
                // A buffer shorter than 3 bytes gives an empty payload here, while the single-byte
                // getters above throw on the same buffer.
                return rawData.Skip(LLCFields.PayloadPostion).ToArray();
            }
        }


    }
}
