using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using BackCapture;
using SharpPcap;
using SharpPcap.LibPcap;
using Xunit;

// Job B1: background capture of the loopback device into a pcap file (run as root).
public class BackCaptureTests
{
    static int LoopbackIndex()
    {
        var list = CaptureDeviceList.Instance;
        return Enumerable.Range(0, list.Count).First(i => list[i].Name == "lo");
    }

    static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "backcapture-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    // Sends count datagrams of size bytes to 127.0.0.1:port.
    static void Send(int port, int count, int size)
    {
        using (var udp = new UdpClient())
        {
            for (int i = 0; i < count; i++)
            {
                udp.Send(Enumerable.Repeat((byte)i, size).ToArray(), size, "127.0.0.1", port);
                Thread.Sleep(20);
            }
        }
    }

    // Every frame in the file, as its UDP payload.
    static byte[][] ReadPayloads(string file)
    {
        var reader = new CaptureFileReaderDevice(file);
        reader.Open();
        var payloads = new System.Collections.Generic.List<byte[]>();
        PacketCapture e;
        while (reader.GetNextPacket(out e) == GetPacketStatus.PacketRead)
        {
            var udp = e.GetPacket().GetPacket().Extract<PacketDotNet.UdpPacket>();
            payloads.Add(udp.PayloadData);
        }
        reader.Close();
        return payloads.ToArray();
    }

    // Runs one capture of count datagrams; returns the file it wrote.
    static string CaptureOnce(Capture capture, int port, int count, int size)
    {
        var before = Directory.GetFiles(capture.LocationString);
        capture.Start();
        Assert.True(capture.isStarted);
        Assert.Equal(CaptureState.Runing, capture.State);
        // The save thread looks at its queue every 200 ms from Start: send just after its look at
        // 400 ms and stop before the one at 600 ms, so the packets are still queued at Stop.
        Thread.Sleep(410);
        Send(port, count, size);
        Thread.Sleep(30);
        capture.Stop();
        Assert.False(capture.isStarted);
        Assert.Equal(CaptureState.Stop, capture.State);
        return Directory.GetFiles(capture.LocationString).Except(before).Single();
    }

    [Fact]
    public void CaptureWritesEachMatchingDatagramOnceAndCountsThem()
    {
        string folder = NewFolder();
        var capture = new Capture(Capture.CreatDevice(LoopbackIndex()), "udp port 47801", folder);
        // A short read timeout lets StopCapture return at once, so Stop finds the datagrams still
        // queued for the save thread: they must reach the file all the same.
        CaptureConfig.ReadTimeOut = 10;
        string file;
        try { file = CaptureOnce(capture, 47801, 5, 1000); }
        finally { CaptureConfig.ReadTimeOut = 1000; }

        Assert.Equal(folder, Path.GetDirectoryName(file));
        Assert.Matches(@"^\d{14}\.pcap$", Path.GetFileName(file));
        byte[][] payloads = ReadPayloads(file);
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4 }, payloads.Select(p => p[0]).ToArray());
        Assert.All(payloads, p => Assert.Equal(1000, p.Length));
        Assert.Equal(5, capture.Count);
        // 5 frames of 14 (Ethernet) + 20 (IPv4) + 8 (UDP) + 1000 bytes = 5210 bytes = 5 KB.
        Assert.Equal(5, capture.StreamSize);
        Assert.Contains("udp port 47801", capture.ToString());
        Assert.Contains(folder, capture.ToInofation());
    }

    [Fact]
    public void SecondStartRecordsEachPacketOnceInANewFile()
    {
        string folder = NewFolder();
        var capture = new Capture(Capture.CreatDevice(LoopbackIndex()), "udp port 47802", folder);
        string first = CaptureOnce(capture, 47802, 3, 2000);
        Thread.Sleep(1100);
        string second = CaptureOnce(capture, 47802, 2, 2000);

        Assert.NotEqual(first, second);
        Assert.Equal(3, ReadPayloads(first).Length);
        Assert.Equal(2, ReadPayloads(second).Length);
        Assert.Equal(2, capture.Count);
        // 2 frames of 2042 bytes = 4084 bytes = 3 KB, this run only.
        Assert.Equal(3, capture.StreamSize);
    }

    [Fact]
    public void BadFilterEndsInBackCaptureException()
    {
        var capture = new Capture(Capture.CreatDevice(LoopbackIndex()), "udp porrt", NewFolder());
        Assert.Throws<BackCaputreException>(() => capture.Start());
    }

    [Fact]
    public void CreatDevicePastTheDeviceCountGivesNull()
    {
        Assert.Null(Capture.CreatDevice(CaptureDeviceList.Instance.Count));
    }
}
