/*
 * Exercises the NetAnalyzer capture program and NetStream's IPItem through xUnit facts that run
 * against real pcap devices, the file system and a Windows Forms window. Several facts need a
 * loopback device named "lo" and a device named "any" in the capture list. Frame builds a minimal
 * Ethernet/IPv4/UDP capture for the IPItem facts to parse. Field reads private MainForm controls
 * by reflection. AutoSuggest, Config.VerLog and NetStream.Config.hostIPaddressArry are static
 * state, so the facts set or clear them before use.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NetAnalyzer;
using NetAnalyzer.HostSpread;
using NetStream;
using Config = NetAnalyzer.Config;
using SharpPcap;
using SharpPcap.LibPcap;
using Xunit;

// Jobs N1 to N6 (the program and its helpers) and S1 (NetStream's IPItem).
public class NetAnalyzerTests
{
    static ICaptureDevice Loopback()
    {
        // First throws InvalidOperationException when no device is named "lo", so the fact fails
        // at once on a machine without one.
        return CaptureDeviceList.Instance.First(d => d.Name == "lo");
    }

    [Fact]
    public void GetDeviceInfoDescribesTheLoopbackDevice()
    {
        ICaptureDevice lo = Loopback();
        Assert.Contains(IPAddress.Loopback, GetDeviceInfo.getIPAddressList(lo));
        string[] lines = GetDeviceInfo.getIPAddress(lo).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // Each entry in the live device's address list must give exactly one non-empty line,
        // because RemoveEmptyEntries drops blank lines such as a trailing newline.
        Assert.Equal(((LibPcapLiveDevice)lo).Addresses.Count, lines.Length);
        Assert.Contains("MAC地址：00-00-00-00-00-00", lines);
        Assert.Contains("IP地址：127.0.0.1", lines);
        Assert.Contains("lo", GetDeviceInfo.getAllInfo(lo));
        Assert.Equal("lo", GetDeviceInfo.getFriendlyName(lo));
        // "any" has neither a friendly name nor a quote in its description: its name is shown.
        Assert.Equal("any", GetDeviceInfo.getFriendlyName(CaptureDeviceList.Instance.First(d => d.Name == "any")));
        // Every listed device, including ones with no description, must get a non-empty friendly
        // name.
        foreach (ICaptureDevice device in CaptureDeviceList.Instance)
            Assert.False(string.IsNullOrEmpty(GetDeviceInfo.getFriendlyName(device)));
    }

    [Fact]
    public void BytesConvertStringShowsPrintableTextAndDotsForTheRest()
    {
        // Printable ASCII and CR/LF stay; space and control bytes become dots.
        Assert.Equal("A.\r\n.~", BytesConvertString.ToASCIIString(new byte[] { 0x41, 0x20, 0x0D, 0x0A, 0x01, 0x7E }));
        // GB2312 "中" is D6 D0; D6 followed by 0x41 is no pair; a lone last byte is a dot.
        Assert.Equal("A中..A.", BytesConvertString.ToGB2312String(new byte[] { 0x41, 0xD6, 0xD0, 0x01, 0xD6, 0x41, 0xD6 }));
        // UTF-16LE "一" (U+4E00) is 00 4E; U+0001 and U+FF00 are outside the CJK block.
        Assert.Equal("A一...", BytesConvertString.ToUnicodeString(new byte[] { 0x41, 0x00, 0x4E, 0x01, 0x00, 0xFF }));
        // UTF-8 "中" is E4 B8 AD; C3 A9 (é) has no CJK lead byte.
        Assert.Equal("A中...", BytesConvertString.ToUtf8String(new byte[] { 0x41, 0xE4, 0xB8, 0xAD, 0x20, 0xC3, 0xA9 }));
        // Empty input gives an empty string, not null.
        Assert.Equal("", BytesConvertString.ToGB2312String(new byte[0]));
    }

    [Fact]
    public void AutoSuggestKeepsOneOfEachAndProtocolNamesMatchByRule()
    {
        // AutoSuggest is static, so it is cleared first to keep entries from other facts out of
        // the lists.
        AutoSuggest.Clear();
        AutoSuggest.Add_address("10.0.0.1");
        AutoSuggest.Add_address("10.0.0.1");
        AutoSuggest.Add_address("10.0.0.2");
        AutoSuggest.Add_Port("80");
        AutoSuggest.Add_Port("80");
        // The duplicate add is dropped, and insertion order is kept.
        Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, AutoSuggest.addressList);
        Assert.Equal(new[] { "80" }, AutoSuggest.portList);
        AutoSuggest.Clear();
        Assert.Empty(AutoSuggest.addressList);
        Assert.Empty(AutoSuggest.portList);

        var comparer = new ProtocolComparer();
        // "ip", "igmp" and "icmp" match every name that contains them; other names match whole, in any case.
        Assert.Equal(new[] { "icmp", "icmpv4", "icmpv6" }, AutoSuggest.searchProtocolType.Where(p => comparer.Equals(p, "icmp")));
        Assert.True(comparer.Equals("IGMPv2", "igmp"));
        Assert.True(comparer.Equals("Gopher", "GOPHER"));
        Assert.False(comparer.Equals("udp-lite", "udp"));
        // "ICMP" gets no containment match, and whole-name comparison fails because "icmpv6" and
        // "icmp" differ.
        Assert.False(comparer.Equals("icmpv6", "ICMP"));
    }

    [Fact]
    public void VersionLogPutsTheNewestEntryFirst()
    {
        // GetTempFileName creates an empty file, and deleting it means Log starts without a file,
        // so the log holds only the two entries.
        Config.VerLog = Path.GetTempFileName();
        File.Delete(Config.VerLog);
        NetAnalyzer.Version.Log("first change");
        NetAnalyzer.Version.Log("second change");
        string log = File.ReadAllText(Config.VerLog);
        Assert.StartsWith("版　　本：NetAnalyzer " + NetAnalyzer.Version.GetVersion, log);
        Assert.Equal("NetAnalyzer " + NetAnalyzer.Version.GetVersion, NetAnalyzer.Version.getVersionAndName);
        Assert.True(log.IndexOf("second change") < log.IndexOf("first change"));
        // Splitting on the separator gives one piece more than the number of separators, so the
        // result 2 means one separator per entry.
        Assert.Equal(2, log.Split(new[] { "===========================" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void BackGroundPanelTrendStretchesItsImage()
    {
        // The left column is red and the right column is blue. Stretched to 200 pixels, x=20 falls
        // in the red half and x=180 in the blue half, and the loose thresholds allow for
        // interpolation.
        var image = new Bitmap(2, 2);
        image.SetPixel(0, 0, Color.Red); image.SetPixel(0, 1, Color.Red);
        image.SetPixel(1, 0, Color.Blue); image.SetPixel(1, 1, Color.Blue);
        var panel = new BackGroundPanelTrend { Width = 200, Height = 40, BackgroundImage = image };
        var shot = new Bitmap(200, 40);
        panel.DrawToBitmap(shot, new Rectangle(0, 0, 200, 40));
        Color left = shot.GetPixel(20, 20), right = shot.GetPixel(180, 20);
        Assert.True(left.R > 200 && left.B < 60, left.ToString());
        Assert.True(right.B > 200 && right.R < 60, right.ToString());
    }

    // Ethernet (RFC 894) + IPv4 (RFC 791) + UDP (RFC 768) frame with an empty payload.
    static RawCapture Frame(string source, string destination)
    {
        // 14 + 20 + 8 = 42 bytes, which is the Size asserted for IPItem.
        var frame = new byte[14 + 20 + 8];
        frame[12] = 0x08;                       // EtherType IPv4
        // Total length 28 is the 20-byte IP header plus the 8-byte UDP header.
        frame[14] = 0x45; frame[17] = 28;       // version 4, IHL 5, total length 28
        frame[22] = 64; frame[23] = 17;         // TTL, protocol UDP
        // The source address sits at 14 + 12 = 26 and the destination at 14 + 16 = 30.
        IPAddress.Parse(source).GetAddressBytes().CopyTo(frame, 26);
        IPAddress.Parse(destination).GetAddressBytes().CopyTo(frame, 30);
        // The ports and UDP length are big-endian, so only their low bytes, at 35, 37 and 39, are
        // set.
        frame[35] = 53; frame[37] = 53; frame[39] = 8;  // ports 53, UDP length 8
        return new RawCapture(PacketDotNet.LinkLayers.Ethernet, new PosixTimeval(), frame);
    }

    [Fact]
    public void IPItemTellsDirectionRemoteAddressProtocolAndSize()
    {
        // Direction is judged against this static list of local addresses, so it is reset to the
        // one host address.
        NetStream.Config.hostIPaddressArry.Clear();
        NetStream.Config.hostIPaddressArry.Add(IPAddress.Parse("192.168.1.10"));
        IPItem up = IPItem.CreatIpItem(Frame("192.168.1.10", "8.8.8.8"));
        IPItem down = IPItem.CreatIpItem(Frame("8.8.8.8", "192.168.1.10"));
        Assert.Equal(DirectionType.Up, up.dirType);
        Assert.Equal(DirectionType.Dowm, down.dirType);
        // IpAddress is the remote end in both directions.
        Assert.Equal(IPAddress.Parse("8.8.8.8"), up.IpAddress);
        Assert.Equal(IPAddress.Parse("8.8.8.8"), down.IpAddress);
        Assert.Equal(4, up.Version);
        Assert.Equal(PacketDotNet.ProtocolType.Udp, up.proType);
        Assert.Equal(42, up.Size);
        // Equality ignores direction, since both items have remote 8.8.8.8. A different remote
        // address makes the items unequal.
        Assert.True(up.Equals(down));
        Assert.False(up.Equals(IPItem.CreatIpItem(Frame("192.168.1.10", "1.1.1.1"))));

        // ARP (EtherType 0x0806) is not IP.
        var arp = new byte[14 + 28];
        arp[12] = 0x08; arp[13] = 0x06;
        // These are the ARP fields: hardware type 1, protocol 0x0800, sizes 6 and 4, and opcode 1.
        arp[15] = 1; arp[16] = 0x08; arp[18] = 6; arp[19] = 4; arp[21] = 1;
        // CreatIpItem returns null for a frame that is not IP.
        Assert.Null(IPItem.CreatIpItem(new RawCapture(PacketDotNet.LinkLayers.Ethernet, new PosixTimeval(), arp)));
    }

    [Fact]
    public void IPItemsSortBySize()
    {
        IPItem small = IPItem.CreatIpItem(Frame("8.8.8.8", "9.9.9.9"));
        RawCapture bigFrame = Frame("1.1.1.1", "9.9.9.9");
        // 100 zero bytes are appended while the IP total length still says 28, giving a 142-byte
        // capture. The captured length is the only difference from the equal-sized frame compared
        // below.
        IPItem big = IPItem.CreatIpItem(new RawCapture(bigFrame.LinkLayerType, bigFrame.Timeval, bigFrame.Data.Concat(new byte[100]).ToArray()));
        Assert.Equal(1, big.CompareTo(small));
        Assert.Equal(-1, small.CompareTo(big));
        // Frames of one size, or an item against itself, are equal.
        Assert.Equal(0, small.CompareTo(IPItem.CreatIpItem(Frame("1.1.1.1", "9.9.9.9"))));
        Assert.Equal(0, big.CompareTo(big));
    }

    static T Field<T>(MainForm form, string name)
    {
        // GetField returns null for a wrong name, which then throws NullReferenceException, so
        // names must match MainForm's private fields.
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void MainWindowListsDevicesAndCapturesOnTheChosenOne()
    {
        using (var form = new MainForm())
        {
            // Show creates the window before its controls are read.
            form.Show();
            var devices = Field<ComboBox>(form, "cmbDevice");
            Assert.Equal(NetAnalyzer.Version.getVersionAndName, form.Text);
            Assert.Equal(CaptureDeviceList.Instance.Count, devices.Items.Count);
            // The combo's items are device names, and choosing one fills txtDeviceInfo with that
            // device's addresses.
            devices.SelectedItem = "lo";
            Assert.Contains("IP地址：127.0.0.1", Field<TextBox>(form, "txtDeviceInfo").Text);

            // A fresh folder makes the pcap file count below belong to this run alone.
            string folder = Path.Combine(Path.GetTempPath(), "mainform-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Field<TextBox>(form, "txtFilter").Text = "udp port 47803";
            Field<TextBox>(form, "txtFolder").Text = folder;
            var start = Field<Button>(form, "btnStart");
            // The button toggles: this click starts the capture and the later click stops it.
            start.PerformClick();
            Assert.Contains("udp port 47803", Field<TextBox>(form, "txtCaptureInfo").Text);
            // The pauses give the capture time to start and to receive the packets before
            // stopping.
            Thread.Sleep(300);
            using (var udp = new UdpClient())
                for (int i = 0; i < 3; i++)
                    udp.Send(new byte[100], 100, "127.0.0.1", 47803);
            Thread.Sleep(300);
            start.PerformClick();
            // Three frames of 14 + 20 + 8 + 100 = 142 bytes make 426 bytes, which is under one KB
            // and is shown as 0 KB.
            Assert.Equal("包数: 3    大小: 0 KB", Field<Label>(form, "lblCount").Text);
            Assert.Single(Directory.GetFiles(folder, "*.pcap"));
        }
    }
}
