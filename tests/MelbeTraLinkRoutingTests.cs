using System;
using System.Linq;
using System.Net;
using MelbeTra;
using MelbeTra.ICMPv4;
using Xunit;
using static Bytes;

// MelbeTra part 1: link and PPP, routing and control, ICMPv4; each on bytes laid out by its RFC.
public class MelbeTraLinkRoutingTests
{
    [Fact]
    public void LlcHeaderIsDsapSsapControl()
    {
        // IEEE 802.2: DSAP 0x42 (spanning tree), SSAP 0x42, control 0x03 (UI).
        var llc = new LLCPacket(Of(0x42, 0x42, 0x03, 0, 0));
        Assert.Equal(LlcSapType.BPDU, llc.DSAP);
        Assert.Equal(LlcSapType.BPDU, llc.SSAP);
        Assert.Equal(3, llc.Control);
        // The header is three bytes, so the two bytes after it are payload.
        Assert.Equal(3, llc.PacketHeadLength);
        Assert.Equal(Of(0, 0), llc.PayloadData);
    }

    [Fact]
    public void SnapHeaderCarriesOrganisationCodeAndEtherType()
    {
        // RFC 1042: AA AA 03, OUI 00 00 00, EtherType 0x0800.
        var snap = new SNAPPacket(Of(0xAA, 0xAA, 0x03, 0, 0, 0, 0x08, 0x00, 0x45));
        Assert.Equal(LlcSapType.SNAP, snap.DSAP);
        Assert.Equal(Of(0, 0, 0), snap.OrgCode);
        Assert.Equal(EthernetProtocolType.IpV4, snap.EtherType);
        // 3 LLC bytes + 3 OUI bytes + 2 EtherType bytes = 8; the 0x45 after them is payload.
        Assert.Equal(8, snap.PacketHeadLength);
        Assert.Equal(Of(0x45), snap.PayloadData);
    }

    [Fact]
    public void ArpRequestFieldsFollowRfc826()
    {
        // Ethernet (1), IPv4 (0x0800), lengths 6 and 4, request; sender 00:11:22:33:44:55 192.168.1.1, target 192.168.1.2.
        byte[] arp = Of(0, 1, 0x08, 0x00, 6, 4, 0, 1, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 192, 168, 1, 1, 0, 0, 0, 0, 0, 0, 192, 168, 1, 2);
        var packet = new RawArpPacket(arp);
        Assert.Equal(HardLayers.Ethernet, packet.HardwareType);
        Assert.Equal(EthernetProtocolType.IpV4, packet.ProtocolType);
        Assert.Equal(RawARPOperation.Request, packet.Opcode);
        Assert.Equal(Of(0x00, 0x11, 0x22, 0x33, 0x44, 0x55), packet.SourceHardwareAddress);
        Assert.Equal(Of(192, 168, 1, 1), packet.SourceProtocolAddress);
        // The target hardware address is six zero bytes in this request.
        Assert.Equal(new byte[6], packet.DestinationHardwareAddress);
        Assert.Equal(Of(192, 168, 1, 2), packet.DestinationProtocolAddress);
        // 8 fixed bytes + 2 × 6 hardware + 2 × 4 protocol address bytes = 28, leaving no payload.
        Assert.Equal(28, packet.PacketHeadLength);
        Assert.Empty(packet.PayloadData);
        // RFC 903: opcode 3 is a reverse request.
        arp[7] = 3;
        // Byte 7 is the low opcode byte, so the same frame is reused as a RARP reverse request.
        Assert.Equal(RawARPOperation.ReverseRequest, new RARPPacket(arp).Opcode);
    }

    [Fact]
    public void PppProtocolFieldEndsAtTheFirstOddByte()
    {
        // RFC 1661 2: 0x0021 is IPv4; with protocol-field compression it is the one byte 0x21.
        var full = new PPPPacket(Of(0x00, 0x21, 0x45));
        // 0x00 is even, so the field goes on to 0x21, which is odd and ends it: 2 bytes.
        Assert.Equal(2, full.HeadLength);
        Assert.Equal(PPPProType.IPv4, full.Protocol);
        Assert.Equal(Of(0x45), full.PayloadData);
        var compressed = new PPPPacket(Of(0x21, 0x45));
        Assert.Equal(1, compressed.HeadLength);
        Assert.Equal(PPPProType.IPv4, compressed.Protocol);
        // 0xC0 is even, so the field is C0 21, which is LCP.
        Assert.Equal(PPPProType.LCP, new PPPPacket(Of(0xC0, 0x21)).Protocol);
        // With no odd byte the protocol field never ends, and the constructor throws
        // NotImplementedException.
        Assert.Throws<NotImplementedException>(() => new PPPPacket(Of(0, 0, 0, 0, 0, 0)));
    }

    [Fact]
    public void IpcpConfigureRequestCarriesItsOption()
    {
        // RFC 1332: Configure-Request id 1 length 10, option 3 (IP-Address) length 6 = 10.0.0.1.
        var ipcp = new IpcpPacket(Of(1, 1, 0, 10, 3, 6, 10, 0, 0, 1));
        Assert.Equal(IpcpCodeType.ConfigureRequest, ipcp.CodeType);
        Assert.Equal(MelbeTra.IPCP.OptionType.IPAddress, ipcp.ConfigureOptions.Option);
        Assert.Equal(6, ipcp.ConfigureOptions.Length);
        // The option payload is its length minus the type and length bytes: 6 − 2 = 4.
        Assert.Equal(Of(10, 0, 0, 1), ipcp.ConfigureOptions.PayloadData);
    }

    [Fact]
    public void Ipv6cpOptionIsTheInterfaceIdentifier()
    {
        // RFC 5072 4.1: type 1, length 10, 8-byte interface identifier.
        var option = new MelbeTra.IPv6CP.Ipv6cpConfigurePacket(Of(1, 10, 2, 0, 0, 0, 0, 0, 0, 1));
        Assert.Equal(MelbeTra.IPv6CP.OptionType.InterfaceIdentifier, option.Option);
        // The length 10 counts the type and length bytes, leaving an 8-byte identifier.
        Assert.Equal(10, option.Length);
        Assert.Equal(Of(2, 0, 0, 0, 0, 0, 0, 1), option.PayloadData);
    }

    [Fact]
    public void CcpConfigureRequestCarriesItsOption()
    {
        // RFC 1962 / 1974: Configure-Request id 2 length 9, option 17 (LZS) length 5: history 1, check mode 3.
        var ccp = new CCPPacket(Of(1, 2, 0, 9, 17, 5, 0, 1, 3));
        Assert.Equal(CcpCodeType.ConfigureRequestRequest, ccp.CodeType);
        Assert.Equal(2, ccp.Identifier);
        Assert.Equal(MelbeTra.CCP.OptionType.LZS, ccp.ConfigureOptions.Option);
        Assert.Equal(5, ccp.ConfigureOptions.Length);
        // 5 − 2 = 3 payload bytes: history count 0x0001, then check mode 3.
        Assert.Equal(Of(0, 1, 3), ccp.ConfigureOptions.PayloadData);
    }

    [Fact]
    public void BvcpConfigureRequestCarriesItsOption()
    {
        // RFC 1763: Configure-Request id 4 length 7, option 4 (Suppress-Broadcast) length 3.
        var bvcp = new BVCPPacket(Of(1, 4, 0, 7, 4, 3, 1));
        Assert.Equal(BVCPCodeType.ConfigureRequest, bvcp.CodeType);
        // Length 7 = 4 header bytes + a 3-byte option.
        Assert.Equal(7, bvcp.Length);
        Assert.Equal(MelbeTra.BVCP.OptionType.BV_Suppress_Broadcast, bvcp.ConfigureOptions.Option);
        Assert.Equal(Of(1), bvcp.ConfigureOptions.PayloadData);
    }

    [Fact]
    public void EcpChapAndEapNameTheirCodes()
    {
        // RFC 1968 Reset-Request (14); RFC 1994 Challenge (1) with value size 4; RFC 3748 Success (3).
        Assert.Equal(EcpCodeType.ResetRequest, new ECPPacket(Of(14, 5, 0, 4)).CodeType);
        var chap = new ChapPacket(Of(1, 7, 0, 9, 4, 1, 2, 3, 4));
        Assert.Equal(ChapCodeType.Challenge, chap.CodeType);
        Assert.Equal(7, chap.Identifier);
        // The payload starts after the 4-byte header, so it includes the value-size byte 4.
        Assert.Equal(Of(4, 1, 2, 3, 4), chap.PayloadData);
        var eap = new EAPPacket(Of(3, 9, 0, 4));
        Assert.Equal(EAPCodeType.Success, eap.CodeType);
        Assert.Equal(4, eap.Length);
    }

    [Fact]
    public void AodvTypeIsTheFirstByte()
    {
        // RFC 3561 5.1: type 1 (RREQ), flags, reserved, hop count.
        var aodv = new AodvPacket(Of(1, 0, 0, 3));
        Assert.Equal(AodvType.RouteRequest, aodv.Type);
        // Only the type byte is header; flags, reserved and hop count stay in the payload.
        Assert.Equal(Of(0, 0, 3), aodv.PayloadData);
    }

    [Fact]
    public void BgpKeepAliveIsAHeaderAlone()
    {
        // RFC 4271 4.1/4.4: 16 marker bytes of 0xFF, length 19, type 4.
        var bgp = new BgpPacket(Cat(Enumerable.Repeat((byte)0xFF, 16).ToArray(), Of(0, 19, 4)));
        // The marker is shown as hex text: 16 bytes × "FF" = 32 'F' characters.
        Assert.Equal(new string('F', 32), bgp.Mark);
        // 19 = 16 marker + 2 length + 1 type bytes, the bare header, so nothing is left as
        // payload.
        Assert.Equal(19, bgp.Length);
        Assert.Equal(BgpType.KeepAlive, bgp.Type);
        Assert.Empty(bgp.PayloadData);
        // A KeepAlive carries no Open message, so none is returned.
        Assert.Null(bgp.GetOpenMessage());
    }

    [Fact]
    public void CbtVersionAndTypeShareTheFirstByte()
    {
        // RFC 2189: version 1 and type 2 (join ack) in one byte, address length 4, checksum.
        var cbt = new CbtPacket(Of(0x12, 4, 0xAB, 0xCD, 9));
        // 0x12: the high nibble 1 is the version and the low nibble 2 is the type.
        Assert.Equal(1, cbt.Version);
        Assert.Equal(CBTType.JoinAck, cbt.CBTType);
        Assert.Equal(4, cbt.AddressLength);
        Assert.Equal(0xABCD, cbt.Checksum);
        Assert.Equal(Of(9), cbt.PayloadData);
    }

    [Fact]
    public void DsrHeaderFieldsFollowRfc4728()
    {
        // Next header 17 (UDP), F bit set, payload length 4.
        var dsr = new DSRPacket(Of(17, 0x80, 0, 4, 1, 2, 3, 4));
        Assert.Equal(IPType.UDP, dsr.NextHeader);
        // 0x80 sets the top bit of the second byte, read as F = 1.
        Assert.Equal(1, dsr.F);
        Assert.Equal(4, dsr.PayloadLength);
        Assert.Equal(Of(1, 2, 3, 4), dsr.PayloadData);
    }

    [Fact]
    public void EgpHeaderFieldsFollowRfc904()
    {
        // Version 2, type 5 (hello), code 0, status 1, checksum 0x1234, AS 100, sequence 7.
        var egp = new EGPPacket(Of(2, 5, 0, 1, 0x12, 0x34, 0, 100, 0, 7, 0xEE));
        Assert.Equal(2, egp.Version);
        Assert.Equal(EgpType.Hello, egp.Type);
        Assert.Equal(1, egp.Status);
        Assert.Equal(0x1234, egp.Checksum);
        Assert.Equal(100, egp.AutonomousSystem);
        Assert.Equal(7, egp.Sequence);
        Assert.Equal(Of(0xEE), egp.PayloadData);
    }

    [Fact]
    public void GgpEchoCarriesItsSequenceNumber()
    {
        // RFC 823: type 8 (echo), unused, sequence number 5.
        var ggp = new GGPPacket(Of(8, 0, 0, 5, 1));
        Assert.Equal(GGPGatewayType.EchoRequest, ggp.GatewayType);
        Assert.Equal(5, ggp.SequenceNumber);
        Assert.Equal(Of(1), ggp.PayloadData);
    }

    [Fact]
    public void HsrpHelloFieldsFollowRfc2281()
    {
        // Version 0, opcode 0 (Hello), state 16 (Active), hello 3, hold 10, priority 100, group 1,
        // reserved; then 8 authentication bytes and the virtual address.
        byte[] hsrp = Cat(Of(0, 0, 16, 3, 10, 100, 1, 0), Ascii("cisco"), Of(0, 0, 0, 192, 168, 0, 254));
        var packet = new HSRPPacket(hsrp);
        Assert.Equal(HsrpOpcodeType.Hello, packet.Opcode);
        Assert.Equal(HsrpStateType.Active, packet.State);
        Assert.Equal(3, packet.Hellotime);
        Assert.Equal(10, packet.Holdtime);
        Assert.Equal(100, packet.Priority);
        Assert.Equal(1, packet.Group);
        // Authentication is a fixed 8 bytes: 5 ASCII bytes and 3 zero pads.
        Assert.Equal(Cat(Ascii("cisco"), Of(0, 0, 0)), packet.AuthenticationData);
        Assert.Equal(IPAddress.Parse("192.168.0.254"), packet.VirtualIPAddress);
        // 8 fixed bytes + 8 authentication bytes + 4 address bytes = 20.
        Assert.Equal(20, packet.PacketHeadLength);
    }

    [Fact]
    public void IfmpIpHeaderFieldsAndPayload()
    {
        // RFC 791 header: 0x45, total length 28, id 0x1234, DF (0x4000), TTL 64, UDP, 10.0.0.1 -> 10.0.0.2; 8 payload bytes.
        byte[] ip = Of(0x45, 0, 0, 28, 0x12, 0x34, 0x40, 0, 64, 17, 0, 0, 10, 0, 0, 1, 10, 0, 0, 2, 1, 2, 3, 4, 5, 6, 7, 8);
        var packet = new IFMPPacket(ip);
        Assert.Equal(4, packet.Version);
        Assert.Equal(5, packet.IHL);
        Assert.Equal(28, packet.TotalLength);
        Assert.Equal(0x1234, packet.Identification);
        // Byte 6 is 0x40: its top three bits 010 give Flags 2, and the rest gives offset 0.
        Assert.Equal(2, packet.Flags);
        Assert.Equal(0, packet.FragmentOffset);
        Assert.Equal(64, packet.TTL);
        Assert.Equal(17, packet.Protocol);
        Assert.Equal(IPAddress.Parse("10.0.0.1"), packet.SourceIPAddress);
        Assert.Equal(IPAddress.Parse("10.0.0.2"), packet.DestinationIPAddress);
        // IHL 5 × 4 = 20 header bytes; total length 28 leaves 8 payload bytes.
        Assert.Equal(Of(1, 2, 3, 4, 5, 6, 7, 8), packet.PayloadData);
    }

    [Fact]
    public void PgmOptionBitsFollowRfc3208()
    {
        // Ports 1000 -> 2000, type 4 (ODATA), options, checksum, GSI, TSDU length 3.
        Func<int, PGMPacket> pgm = options => new PGMPacket(Of(0x03, 0xE8, 0x07, 0xD0, 0x04, options, 0, 0, 1, 2, 3, 4, 5, 6, 0, 3, 7, 8, 9));
        PGMPacket np = pgm(0x82);
        Assert.Equal(1000, np.SourcePort);
        Assert.Equal(2000, np.DestinationPort);
        Assert.Equal(4, np.PGMType);
        // The 6 GSI bytes are shown as hex text.
        Assert.Equal("010203040506", np.GlobalSourceID);
        Assert.Equal(3, np.TSDULength);
        Assert.Equal(Of(7, 8, 9), np.PayloadData);
        // 0x82 sets bits 7 and 1, read as N and P.
        Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { np.E, np.N, np.T, np.P });
        PGMPacket et = pgm(0x41);
        // 0x41 sets bits 6 and 0, read as E and T.
        Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { et.E, et.N, et.T, et.P });
    }

    [Fact]
    public void PimVersionAndTypeShareTheFirstByte()
    {
        // RFC 7761 4.9: version 2, type 0 (Hello), reserved, checksum 0x1234.
        var pim = new PIMPacket(Of(0x20, 0, 0x12, 0x34, 0, 1));
        Assert.Equal(2, pim.Version);
        Assert.Equal(PIMType.Hello, pim.PimType);
        Assert.Equal(0x1234, pim.Checksum);
        Assert.Equal(Of(0, 1), pim.PayloadData);
    }

    // RFC 2328 A.3.1: version 2, type, length, router 1.1.1.1, area 0.0.0.0, checksum 0x1234, no authentication.
    static byte[] Ospf(int type, byte[] body)
    {
        // The header is 24 bytes: the 16 shown plus 8 authentication bytes; the length field
        // counts the header and the body.
        return Cat(Of(2, type, 0, 24 + body.Length, 1, 1, 1, 1, 0, 0, 0, 0, 0x12, 0x34, 0, 0), new byte[8], body);
    }

    // RFC 2328 A.4.1 LSA header: age 1, options 0x02, type, LS id, advertising router, sequence 0x80000001, checksum 0xABCD, length 36.
    static readonly byte[] LsaHeader = Of(0, 1, 0x02, 2, 10, 0, 0, 1, 2, 2, 2, 2, 0x80, 0, 0, 1, 0xAB, 0xCD, 0, 36);

    [Fact]
    public void OspfHelloFieldsAndToString()
    {
        // RFC 2328 A.3.2: mask, interval 10, options E, priority 1, dead 40, DR, BDR, one neighbour.
        byte[] hello = Of(255, 255, 255, 0, 0, 10, 0x02, 1, 0, 0, 0, 40, 10, 0, 0, 1, 10, 0, 0, 2, 2, 2, 2, 2);
        var packet = new OSPFPacket(Ospf(1, hello));
        Assert.Equal(OSPFType.Hello, packet.Type);
        Assert.Equal(IPAddress.Parse("1.1.1.1"), packet.RouterIP);
        Assert.Equal(OSPFAuType.Null, packet.AuType);
        MelbeTra.OSPF.HelloPacket body = packet.GethelloPacket();
        Assert.Equal(IPAddress.Parse("255.255.255.0"), body.NetworkMask);
        Assert.Equal(10, body.HelloInterval);
        // The options byte 0x02 is the E bit.
        Assert.Equal(1, body.E);
        Assert.Equal(40, body.RouterDeadInterval);
        Assert.Equal(IPAddress.Parse("10.0.0.2"), body.BackDesignatendRouterIP);
        // Each 4 bytes after the BDR is one neighbour: 24 − 20 = 4 bytes gives one.
        Assert.Equal(new[] { IPAddress.Parse("2.2.2.2") }, body.ActiveNeighborList);
        string text = packet.ToString().Replace("\r", "");
        // CR is stripped so the check holds for either newline; the 8 authentication bytes print
        // as "......".
        Assert.StartsWith("2\nHello\n1.1.1.1\n0.0.0.0\n0x1234\n......\nHello \n255.255.255.0\n10\n0x02\n1\n40\n10.0.0.1\n10.0.0.2\nList\n2.2.2.2\n", text);
        // A Hello has no Database Description body, so this gives null.
        Assert.Null(packet.GetDBDescriptionPacket());
    }

    [Fact]
    public void OspfDatabaseDescriptionCarriesLsaHeaders()
    {
        // RFC 2328 A.3.3: MTU 1500, options E, flags I|M|MS, DD sequence 4096, one LSA header.
        var dd = new OSPFPacket(Ospf(2, Cat(Of(0x05, 0xDC, 0x02, 0x07, 0, 0, 0x10, 0), LsaHeader))).GetDBDescriptionPacket();
        Assert.Equal(1500, dd.InterfaceMTU);
        Assert.Equal(1, dd.E);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { dd.I, dd.M, dd.MS });
        Assert.Equal(4096, dd.DBSequenceNumber);
        Assert.Equal(MelbeTra.OSPF.LSType.NetworkLSA, dd.LSA.LsType);
        Assert.Equal(IPAddress.Parse("2.2.2.2"), dd.LSA.AdvertisingRouter);
    }

    [Fact]
    public void OspfLinkStateUpdateAndAcknowledgement()
    {
        // RFC 2328 A.3.5: number of LSAs, then the LSAs; A.3.6: LSA headers.
        var update = new OSPFPacket(Ospf(4, Cat(Of(0, 0, 0, 1), LsaHeader))).GetLSUpdate();
        // The count is read, but the LSAs stay as raw payload.
        Assert.Equal(1, update.NumbarOfLASs);
        Assert.Equal(LsaHeader, update.PayloadData);
        // An acknowledgement body is a bare LSA header.
        var ack = new OSPFPacket(Ospf(5, LsaHeader)).GetLSAcknowlegedPacket();
        Assert.Equal(1, ack.LinkStateAge);
        Assert.Equal(MelbeTra.OSPF.LSType.NetworkLSA, ack.LsType);
        Assert.Equal(IPAddress.Parse("10.0.0.1"), ack.LinkStateID);
        // The sequence number is given as hex text.
        Assert.Equal("0x80000001", ack.LSsequenceNumber);
        Assert.Equal(0xABCD, ack.Checksum);
        Assert.Equal(36, ack.Length);
    }

    // RFC 5340 A.3.1: version 3, type, length, router 1.1.1.1, area 0.0.0.0, checksum 0x1234, instance 0, reserved.
    static byte[] Ospfv3(int type, byte[] body)
    {
        // The header is 16 bytes with no authentication field, unlike the 24 bytes of version 2.
        return Cat(Of(3, type, 0, 16 + body.Length, 1, 1, 1, 1, 0, 0, 0, 0, 0x12, 0x34, 0, 0), body);
    }

    // RFC 5340 A.4.2 LSA header with the given 16-bit LS type.
    static byte[] Lsav3(int lsType)
    {
        return Of(0, 1, lsType >> 8, lsType & 0xFF, 0, 0, 0, 5, 2, 2, 2, 2, 0x80, 0, 0, 1, 0xAB, 0xCD, 0, 20);
    }

    [Fact]
    public void Ospfv3HelloFieldsAndToString()
    {
        // RFC 5340 A.3.2: interface 5, priority 1, options R|E|V6, interval 10, dead 40, DR, BDR, no neighbour.
        byte[] hello = Of(0, 0, 0, 5, 1, 0, 0, 0x13, 0, 10, 0, 40, 1, 1, 1, 1, 0, 0, 0, 0);
        var packet = new OSPFv3Packet(Ospfv3(1, hello));
        MelbeTra.OSPFv3.HelloPacket body = packet.GethelloPacket();
        Assert.Equal(5, body.InterfaceID);
        Assert.Equal(1, body.RouterPriority);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { body.R, body.E, body.V6 });
        Assert.Equal(10, body.HelloInterval);
        Assert.Equal(40, body.RouterDeadInterval);
        Assert.Equal(IPAddress.Parse("1.1.1.1"), body.DesignatedRouter);
        // The body ends after the BDR, so the neighbour list is empty.
        Assert.Empty(body.ActiveNeighborList);
        // This is the whole body after the 16-byte header.
        Assert.Equal(hello, packet.DeputyHeaderData);
        // The header lines, then the v3 Hello (not read with the v2 layout).
        Assert.StartsWith("3\nHello\n1.1.1.1\n0.0.0.0\n0x1234\n......\n" + typeof(MelbeTra.OSPFv3.HelloPacket).FullName, packet.ToString().Replace("\r", ""));
    }

    [Fact]
    public void Ospfv3DatabaseDescriptionCarriesLsaHeaders()
    {
        // RFC 5340 A.3.3: reserved, options V6|E|R, MTU 1500, reserved, flags I|M|MS, sequence 100, one LSA header.
        var dd = new OSPFv3Packet(Ospfv3(2, Cat(Of(0, 0, 0, 0x13, 0x05, 0xDC, 0, 0x07, 0, 0, 0, 100), Lsav3(0x2001)))).GetDBDescriptionPacket();
        Assert.Equal(1, dd.V6);
        Assert.Equal(1500, dd.InterfaceMTU);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { dd.db_I, dd.db_M, dd.db_MS });
        Assert.Equal(100, dd.DDSequence);
        var lsa = dd.GetLS_AckList().Single();
        // LS type 0x2001 is a Router-LSA.
        Assert.Equal(MelbeTra.OSPFv3.Ospfv3LsType.RouterLSA, lsa.LsType);
        // The LS id bytes 0, 0, 0, 5 are read as the address 0.0.0.5.
        Assert.Equal(IPAddress.Parse("0.0.0.5"), lsa.LinkStataID);
    }

    [Fact]
    public void Ospfv3UpdateAndAcknowledgementNameRfc5340LsTypes()
    {
        var update = new OSPFv3Packet(Ospfv3(4, Cat(Of(0, 0, 0, 1), Lsav3(0x2001)))).GetLSUpdate();
        Assert.Equal(1, update.NumbarOfLASs);
        // RFC 5340 A.4.2.1: AS-External-LSA is 0x4005, Link-LSA is 0x0008.
        var acks = new OSPFv3Packet(Ospfv3(5, Cat(Lsav3(0x4005), Lsav3(0x0008)))).GetLS_AckList();
        // The names come from the enum's own text.
        Assert.Equal(new[] { "ASExternalLSA", "LinkLSA" }, acks.Select(a => a.LsType.ToString()));
        Assert.Equal(IPAddress.Parse("2.2.2.2"), acks[1].AdvertisingRouter);
        // Length 20 is one bare LSA header.
        Assert.Equal(20, acks[1].Length);
    }

    // RFC 792: the fields after type, code and checksum start at offset 4.
    static readonly byte[] IcmpHead = Of(0, 0, 0, 0);
    /// <summary>
    /// Error messages must return these bytes, placed after the 8-byte ICMP header, unchanged as
    /// payload.
    /// </summary>
    static readonly byte[] Quoted = Of(0x45, 0, 0, 20);

    [Fact]
    public void IcmpEchoAndInformationCarryIdentifierAndSequence()
    {
        // Identifier 0x1234 and sequence 1 fill offsets 4 to 7; the rest is payload.
        var echo = icmpv4Echo.CreatEcho(Cat(IcmpHead, Of(0x12, 0x34, 0, 1), Ascii("abc")), 4);
        Assert.Equal(0x1234, echo.Identifier);
        Assert.Equal(1, echo.SequenceNumber);
        Assert.Equal(Ascii("abc"), echo.PayloadData);
        var info = InformationRequestOrReply.Creat(Cat(IcmpHead, Of(0, 7, 0, 9)), 4);
        Assert.Equal(7, info.Identifier);
        Assert.Equal(9, info.SequenceNumber);
    }

    [Fact]
    public void IcmpErrorsQuoteTheOriginalDatagram()
    {
        var unreach = UnReach.Creat(Cat(IcmpHead, Of(0, 0, 0x05, 0x78), Quoted), 4);
        // 0x0578 = 1400, taken from the low half of the second word.
        Assert.Equal(1400, unreach.NextHopMTU);
        Assert.Equal(Quoted, unreach.PayloadData);
        // The gateway address fills offsets 4 to 7.
        var redirect = Redirect.Creat(Cat(IcmpHead, Of(10, 0, 0, 254), Quoted), 4);
        Assert.Equal(IPAddress.Parse("10.0.0.254"), redirect.IPaddress);
        Assert.Equal(Quoted, redirect.PayloadData);
        // Source quench and time exceeded keep 4 unused bytes before the quoted data.
        Assert.Equal(Quoted, SourceQuench.Creat(Cat(IcmpHead, new byte[4], Quoted), 4).PayloadData);
        Assert.Equal(Quoted, TimeExceededPacket.Creat(Cat(IcmpHead, new byte[4], Quoted), 4).PayloadData);
        var problem = ParameterProblem.Creat(Cat(IcmpHead, Of(20, 0, 0, 0), Quoted), 4);
        // The pointer is the single byte at offset 4.
        Assert.Equal(20, problem.Pointer);
        Assert.Equal(Quoted, problem.PayloadData);
    }

    [Fact]
    public void IcmpTimestampHasThreeTimestamps()
    {
        // Identifier, sequence and three 32-bit timestamps fill all 20 bytes, so there is no
        // payload.
        var stamp = TimeStamp.Creat(Cat(IcmpHead, Of(0, 1, 0, 2, 0, 0, 0, 10, 0, 0, 0, 20, 0, 0, 0, 30)), 4);
        Assert.Equal(new[] { 1, 2, 10, 20, 30 }, new[] { stamp.Identifier, stamp.SequenceNumber, stamp.OriginateTimestamp, stamp.ReceiveTimestamp, stamp.TransmitTimestamp });
        Assert.Empty(stamp.PayloadData);
    }

    [Fact]
    public void RouterAdvertisementEntriesAreAddressAndPreference()
    {
        // RFC 1256: 2 addresses, entry size 2 words, lifetime 1800; (10.0.0.1, pref 0), (10.0.0.2, pref 5).
        // Two bytes of padding follow the entries.
        var advert = RouterAdvertisement.Creat(Cat(IcmpHead, Of(2, 2, 0x07, 0x08, 10, 0, 0, 1, 0, 0, 0, 0, 10, 0, 0, 2, 0, 0, 0, 5, 0, 0)), 4);
        Assert.Equal(2, advert.AdvertisementCount);
        Assert.Equal(1800, advert.LifeTime);
        Assert.Equal(new[] { IPAddress.Parse("10.0.0.1"), IPAddress.Parse("10.0.0.2") }, advert.RouterAddressList);
        // RFC 1256: a solicitation has 4 reserved bytes and nothing after them.
        Assert.Empty(RouterSolicitation.Creat(Cat(IcmpHead, new byte[4]), 4).PayloadData);
    }
}
