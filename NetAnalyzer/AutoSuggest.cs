/*
 * Keeps static, duplicate-free lists of addresses and ports and a fixed array of protocol names,
 * shared by every caller until Clear empties the two lists. ProtocolComparer decides when two
 * protocol names count as equal, letting a family name such as "ip" match more specific names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetAnalyzer
{
    class AutoSuggest
    {
        public  static List<string> addressList = new List<string>();
        public static List<string> portList = new List<string>();

        /// <summary>
        /// Adds the item only if it is not already present; the check is a case-sensitive linear
        /// scan, so "A" and "a" become two entries.
        /// </summary>
        public static void Add_address(string item)
        {
            if (!addressList.Contains(item))
            {
                addressList.Add(item);
            }
        }
        public static void Add_Port(string item)
        {

            if (!portList.Contains(item))
            {
                portList.Add(item);
            }
        }

        public static string[] searchProtocolType ={
        "arp",
        "ah",
        "aodv",
        "bgp",
        "bvcp",
        "cops",
        "cbt",
        "ccp",
        "Cisco hdlc",
        "chap",
        "dhcp",
        "dns",
        "dcap",
        "dccp",
        "esp",
        "ethernet",
        "echo",
        "esmtp",
        "ftp",
        "gre",
        "Gopher",
        "hdlc",
        "http",
        "icmp",
        "icmpv4",
        "icmpv6",

        "igmp",
        "igmpv1",
        "igmpv2",

        "ip",
        "ipv4",
        "ipv6",
        "ipp",
        "imap",
        "ipcp",
        "ipv6cp",
        "lcp",
        "lldp",
        "nntp",
        "ospf",
        "pop3",
        "ppp",
        "qq",
        "rgmp",
        "rip",
        "smtp",
        "ssdp",
        "sctp",

        "tcp",
        "telnet",
        "udp",
        "udp-lite",
        "wol"
        };


       

       
        
        /// <summary>
        /// Empties only the two collected lists; the protocol array is left as is.
        /// </summary>
        public static void Clear()
        {
            addressList.Clear();
            portList.Clear();
        }

        
    }

    class ProtocolComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            string first = x.ToLower();
            string second = y.ToLower();
            // The switch tests y as given, so only exactly lowercase "ip", "igmp" or "icmp" takes
            // the containment branch; e.g. Equals("ICMPv6", "icmp") lowercases x to "icmpv6",
            // which contains "icmp", so it returns true.
            switch (y)
            {
                case "ip":
                case "igmp":
                case "icmp":
                    {
                        if (second == "rgmp")
                        {
                            return true;
                        }
                        return first.Contains(second);
                    }
                default:return first==second;
            }
        }

        /// <summary>
        /// Every string gets the same hash, so hash-based collections and LINQ set operations fall
        /// through to Equals for each pair, which lets the containment rule take effect.
        /// </summary>
        public int GetHashCode(string obj)
        {
            return 0;
        }
    }
}
