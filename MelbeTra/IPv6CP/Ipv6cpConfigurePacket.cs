/*
 * Reads one IPv6CP configuration option, a type byte and a length byte followed by data, from the
 * array given to the constructor; every property reads rawData on each call.
 */
using System.Linq;

namespace MelbeTra.IPv6CP
{    
    //https://tools.ietf.org/html/rfc2472
    public class Ipv6cpConfigurePacket
    {
        public byte[] rawData { get; set; }
        public Ipv6cpConfigurePacket(byte[] data)
        {
            rawData = data;
        }
        public int PacketHeadLength
        {
            get
            {
                return rawData.Length;
                
            }
        }
        public OptionType Option
        {
            get
            {
                return (OptionType)rawData[Ipv6cpConfigureFields.OptionPostion];
            }
        }
        public byte Length
        {
            get
            {
                return rawData[Ipv6cpConfigureFields.LengthPostion];
            }
        }
        /// <summary>
        /// Length counts the whole option including the type and length bytes, so the data count is
        /// Length minus PayloadPostion; if that is zero or negative, Take yields an empty array.
        /// </summary>
        public byte[] PayloadData
        {
            get
            {
                // The data after the type and length, up to the declared Length.
                return rawData.Skip(Ipv6cpConfigureFields.PayloadPostion).Take(Length - Ipv6cpConfigureFields.PayloadPostion).ToArray();
            }
        }
      


    }
}
