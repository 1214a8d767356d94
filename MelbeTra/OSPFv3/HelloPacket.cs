/*
 * Decodes an OSPFv3 hello body held in rawData, reading each field at fixed HelloFields offsets on
 * every property access, so changes to the array show up at once. Multi-byte integers are read
 * through ByteConvert, and addresses come from getIPv4 or from getIPv4Address followed by
 * IPAddress.Parse. Each option flag property takes a fresh 3-byte copy through Options and masks
 * one bit of its second or third byte. The neighbour list is rebuilt from the tail of the buffer
 * on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
//参考文献：https://tools.ietf.org/html/rfc5340#appendix-A.3.2
namespace MelbeTra.OSPFv3
{
    /// <summary>
    /// OSPFv3 Hello body. PacketHeadLength returns the whole buffer length.
    /// </summary>
    public class HelloPacket
    {
        public byte[] rawData { get; set; }
        public HelloPacket(byte[] data)
        {
            rawData = data;
        }
        public int PacketHeadLength
        {
            get
            {
                // Returns the full buffer length rather than a fixed header size, so it includes
                // the neighbour list; an empty array gives 0.
                return rawData.Length;
                
            }
        }
        public int InterfaceID
        {
            get
            {
                // Read through ToInt32, so an interface ID with the top bit set comes out
                // negative.
                return ByteConvert.ToInt32(ByteConvert.getSubByteArry(rawData, HelloFields.InterfaceIDPostion, HelloFields.InterfaceID));
            }
        }
        public byte RouterPriority
        {
            get
            {
                return rawData[HelloFields.RouterPriorityPostion];
            }
        }
        /// <summary>
        /// A fresh 3-byte copy is made on every access. The bit properties index into it at [1] and
        /// [2].
        /// </summary>
        public byte[] Options
        {
            get
            {
                // If the buffer ends inside the options field, Take returns fewer than three
                // bytes, and the bit properties then throw IndexOutOfRangeException on [1] or [2].
                return rawData.Skip(HelloFields.OptionsPostion).Take(HelloFields.Options).ToArray();
            }
        }
        public int F
        {
            get
            {
                // F, I, L and AF are the low four bits of the second options byte; for example
                // 0x05 gives I=1 and AF=1.
                return (Options[1] & 0x08) >> 3;
            }
        }
        public int I
        {
            get
            {
                return (Options[1] & 0x04) >> 2;
            }
        }
        public int L
        {
            get
            {
                return (Options[1] & 0x02) >> 1;
            }
        }
        public int AF
        {
            get
            {
                return (Options[1] & 0x01);
            }
        }

        /// <summary>
        /// DC..1.... .. ... ... ... ... ... ...
        /// R...1... ... ... ... ... ... ...
        /// N…1.. .. ... ... ... ... ... ...
        /// MC... 1.. .. ... ... ... ... ...
        /// E…. 1. .. ... ... ... ... ... ...
        /// V6. … 1. ... ... ... ... ... ...
        /// </summary>
        public int DC
        {
            get
            {
                // For the third options byte, 0x13 gives R=1, E=1 and V6=1, with DC, N and MC at
                // 0.
                return (Options[2] & 0x20) >> 5;
            }
        }
        public int R
        {
            get
            {
                return (Options[2] & 0x10) >> 4;
            }
        }
        public int N
        {
            get
            {
                return (Options[2] & 0x08) >> 3;
            }
        }
        public int MC
        {
            get
            {
                return (Options[2] & 0x04) >> 2;
            }
        }
        public int E
        {
            get
            {
                return (Options[2] & 0x02) >> 1;
            }
        }
        public int V6
        {
            get
            {
                return (Options[2] & 0x01);
            }
        }
        public UInt16 HelloInterval
        {
            get
            {
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, HelloFields.HelloIntervalPostion, HelloFields.HelloInterval));
            }
        }
        public UInt16 RouterDeadInterval
        {
            get
            {
                // Read as two bytes into a UInt16, so the largest dead interval this can return is
                // 65535.
                return ByteConvert.ToUInt16(ByteConvert.getSubByteArry(rawData, HelloFields.RouterDeadIntervalPostion, HelloFields.RouterDeadInterval));
            }
        }
        public IPAddress DesignatedRouter
        {
            get
            {
                // Formats the four bytes as a dotted string, then parses that string back into an
                // IPAddress.
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, HelloFields.DesignatedRouterPostion));
            }
        }
        public IPAddress BackupDesignatedRouter
        {
            get
            {
                return IPAddress.Parse(ByteConvert.getIPv4Address(rawData, HelloFields.BackupDesignatedRouterPostion));
            }
        }
        /// <summary>
        /// 活动邻居
        /// </summary>
        public List<IPAddress> ActiveNeighborList
        {
            get
            {
                // If the buffer ends before the first whole address, the list comes back empty.
                List<IPAddress> ipList = new List<IPAddress>();
                // Steps 4 bytes from offset 20 while a whole address remains.
                for (int i = HelloFields.ActiveNeighborPostion; rawData.Length >= i + HelloFields.ActiveNeighbor; i = i + HelloFields.ActiveNeighbor)
                {
                    // Unlike the router fields, getIPv4 returns the IPAddress directly with no
                    // string step.
                    ipList.Add(ByteConvert.getIPv4(rawData, i));
                }
                return ipList;
            }
        }

    }
}
