/*
 * Reads details of a capture device through SharpPcap: its addresses as text or as a list, its
 * full description, and a readable name. Only live pcap devices expose addresses and an interface
 * name; other devices get a fixed message, null, or a name taken from the description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SharpPcap;
using System.Net;
namespace NetAnalyzer
{
    class GetDeviceInfo
    {
        /// <summary>
       /// 获得本机的IP地址
        /// </summary>
       /// <param name="device"></param>
       /// <returns></returns>
        public static string getIPAddress(ICaptureDevice device)
        {
            // The cast gives null for any device that is not a live pcap device.
            var netDevice = device as SharpPcap.LibPcap.LibPcapLiveDevice;
            if (netDevice == null)
            {
                return "无可用信息";
            }
            var info = new StringBuilder();
            // One line per address entry: entries with an IP address are labeled as IP, and every
            // other entry is treated as a hardware address and formatted as a MAC.
            foreach (var ad in netDevice.Addresses)
            {
                if (ad.Addr.ipAddress != null)
                {
                    info.AppendLine("IP地址：" + ad.Addr.ToString());//
                }
                else
                {
                    info.AppendLine("MAC地址：" + MelbeTra.Unity.MacFormat(ad.Addr.hardwareAddress.ToString()));//
                }
            }
            return info.ToString();
        }

        /// <summary>
         /// 获得本机的IP地址
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
          public static List<IPAddress> getIPAddressList(ICaptureDevice device)
        {
            var netDevice = device as SharpPcap.LibPcap.LibPcapLiveDevice ;
            if (netDevice ==null)
            {
                // Returns null rather than an empty list for non-live devices, so callers must
                // tell the two apart; a live device with no IP addresses gives an empty list.
                return null;
            }
            List<IPAddress> result = new List<IPAddress>();
            foreach (var ad in netDevice.Addresses)
            {
                if (ad.Addr.ipAddress !=null)
                {
                    result.Add(ad.Addr.ipAddress);
                }
            }
            return result;
        }
        /// <summary>
        /// 包含更加全面的信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
          public static string getAllInfo(ICaptureDevice device)
        {
            // Relies entirely on the device's own ToString text.
            return device.ToString();
        }
        /// <summary>
        /// 获取更友好的设备名称，以便于人查看
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
          public static string getFriendlyName(ICaptureDevice device)
        {
            var netDevice = device as SharpPcap.LibPcap.LibPcapLiveDevice;
            if (netDevice != null)
            {
                // A missing or empty interface friendly name falls back to parsing the
                // description.
                if (!string.IsNullOrEmpty(netDevice.Interface.FriendlyName))
                {
                    return netDevice.Interface.FriendlyName;
                }
            }
            // Takes the text between the first pair of single quotes in the description; with no
            // quote, the device's name is used.
            var s = device.Description.Split('\'');//设备描述
            return s.Length > 1 ? s[1] : device.Name;
        }
    }
}
