/*
 * Decodes an OSPF Hello body, reading each field at its HelloFields offset whenever a property is
 * read. Addresses go through ByteConvert.getIPv4, and multi-byte counters are read big-endian. The
 * options byte is also exposed one bit per property, from the most significant bit down. The
 * neighbor list takes every whole 4-byte group from its start offset to the buffer end, and
 * ToString gathers these values into a multi-line summary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;


namespace MelbeTra.OSPF
{
    public class HelloPacket
    {
        public System.Byte[] rawData { get; set; }
        public HelloPacket(System.Byte[] data)
        {
            this.rawData = data;
        }

        public IPAddress NetworkMask
        {
            get
            {
                return ByteConvert.getIPv4(this.rawData, HelloFields.NetworkMaskPostion);
            }
        }
        public ushort HelloInterval
        {
            get
            {
                // Reads two bytes big-endian, so {0x00, 0x0A} gives 10.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(this.rawData, HelloFields.HelloIntervalPostion, HelloFields.HelloInterval));
            }
        }
        public byte Options
        {
            get
            {
                return this.rawData[HelloFields.OptionsPostion];
            }
        }
        /// <summary>
        /// This and the seven properties below each mask one bit of the options byte and shift it
        /// down to 0 or 1. For example, options 0x42 gives O = 1 and E = 1, and all the others 0.
        /// </summary>
        public int DN
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x80) >> 7;
            }
        }
        public int O
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x40) >> 6;
            }
        }
        public int DC
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x20) >> 5;
            }
        }
        public int L
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x10) >> 4;
            }
        }
        public int NP
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x08) >> 3;
            }
        }
        public int MC
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x04) >> 2;
            }
        }
        public int E
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x02) >> 1;
            }
        }
        public int MT
        {
            get
            {
                return (rawData[HelloFields.OptionsPostion] & 0x01);
            }
        }
        public byte RouterPriority
        {
            get
            {
                return this.rawData[HelloFields.RouterPriorityPostion];
            }
        }
        public int RouterDeadInterval
        {
            get
            {
                // Reads four bytes big-endian and casts them to Int32, so a value with the top bit
                // set comes out negative.
                return ByteConvert.ToInt32(ByteConvert.getSubByteArry(this.rawData, HelloFields.RouterDeadIntervalPostion, HelloFields.RouterDeadInterval));
            }
        }
        public IPAddress DesignatendRouterIP
        {
            get
            {
                return ByteConvert.getIPv4(this.rawData, HelloFields.DesignatendRouterIPPostion);
            }
        }
        public IPAddress BackDesignatendRouterIP
        {
            get
            {
                return ByteConvert.getIPv4(this.rawData, HelloFields.BackDesignatendRouterIPPostion);
            }
        }
        public List<IPAddress> ActiveNeighborList
        {
            get
            {
                // The list is rebuilt on every read. With 10 bytes after the start offset, two
                // addresses are read and the last 2 bytes are dropped. A start past the buffer end
                // gives an empty list.
                List<IPAddress> ipAddressList = new List<IPAddress>();
                // A trailing run of fewer than four bytes holds no address.
                for (int i = HelloFields.ActiveNeighborListPostion; rawData.Length >= (i + 4); i += 4)
                {
                    ipAddressList.Add(ByteConvert.getIPv4(rawData, i));
                }

                return ipAddressList;
            }
        }

        /// <summary>
        /// Prints the values one per line without labels, in field order, with the options byte as
        /// two-digit hex after "0x". The individual option bits are not printed, and the neighbor
        /// addresses follow a "List" line. Reading a field beyond a short buffer throws, so a
        /// truncated packet cannot be summarized.
        /// </summary>
        public override string ToString()
        {
            StringBuilder infoBuilder = new StringBuilder();
            infoBuilder.AppendLine("Hello ");
            infoBuilder.AppendLine(this.NetworkMask.ToString());
            infoBuilder.AppendLine(this.HelloInterval.ToString());
            infoBuilder.AppendLine("0x" + this.Options.ToString("X2"));
            infoBuilder.AppendLine(this.RouterPriority.ToString());
            infoBuilder.AppendLine(this.RouterDeadInterval.ToString());
            infoBuilder.AppendLine(this.DesignatendRouterIP.ToString());
            infoBuilder.AppendLine(this.BackDesignatendRouterIP.ToString());
            infoBuilder.AppendLine("List");
            foreach (IPAddress item in this.ActiveNeighborList)
            {
                infoBuilder.AppendLine(item.ToString());
            }
            return infoBuilder.ToString();
        }
    }
}
