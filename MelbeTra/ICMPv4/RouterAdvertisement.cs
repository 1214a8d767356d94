using System.Collections.Generic;
using System.Net;

namespace MelbeTra.ICMPv4
{
    public class RouterAdvertisement
    {
        public byte[] rawData;
        public int Postion;


        public ushort AdvertisementCount;
        public ushort AddressEntrySize;
        public ushort LifeTime;
        public List<IPAddress> RouterAddressList = new List<IPAddress>();

        /// <summary>
        /// Reads count, entry size and a two-byte lifetime, then takes the router address of each
        /// of the count entries (AddressEntrySize 32-bit words: address and preference, RFC 1256)
        /// that the data holds.
        /// </summary>
        public static RouterAdvertisement Creat(byte[] data, int postion)
        {
            RouterAdvertisement packet = new RouterAdvertisement();
            packet.rawData = data;
            packet.Postion = postion;
            packet.AdvertisementCount = data[postion];
            packet.AddressEntrySize = data[postion + 1];
            packet.LifeTime = ByteConvert.ToUInt16(ByteConvert.getSubByteArry(data, postion + 2, 2));
            postion += 4;
            for (int i = 0; i < packet.AdvertisementCount && data.Length >= postion + 4; i++)
            {
                packet.RouterAddressList.Add(ByteConvert.getIPv4(data, postion));
                postion += packet.AddressEntrySize * 4;
            }
            return packet;
        }
    }
}
