/*
 * Records packets from one capture device into a pcap file in the background. The device's arrival
 * callback adds each packet to a queue under a shared lock. A background thread polls that queue,
 * swaps it for an empty one and writes the batch, updating the packet and byte totals. Start must
 * create the file writer and the save thread before opening the device, because OpenDevice opens
 * the writer from the device. Stop halts and closes the device, flags the loop to end, joins the
 * thread, then writes what is left and closes the file.
 */
using System;
using System.Text;
using SharpPcap;
using SharpPcap.LibPcap;
using System.Threading;

namespace BackCapture
{
    public class Capture
    {
        private ICaptureDevice _device;//抓包设备
        private string _FilterStr;// 过滤字符串
        private string _LocStr;//抓包文件存储位置
        private CaptureState capState;
        private Thread CaptureThread;//抓包线程
        private Object LockThread;
        private DataQueue<RawCapture> pakQueue;
        private CaptureFileWriterDevice offDev;
        private int PktCount;
        private int pktStream;
        private string StartTimeStr;
        /// <summary>
        /// True while no save loop should run; Start clears it before launching the thread,
        /// otherwise the loop would exit at once.
        /// </summary>
        private bool isBackCaptureStop = true;

        public Capture() { }
        /// <summary>
        /// 抓包构造函数
        /// </summary>
        /// <param name="Device"></param>
        /// <param name="FilterString"></param>
        /// <param name="LocationString"></param>
        public Capture(ICaptureDevice Device, string FilterString, string LocationString)
        {
            this.Device = Device;
            this.FilterString = FilterString;
            this.LocationString = LocationString;
        }
        /// <summary>
        /// 静态方法，根据索引创建捕捉设备
        /// </summary>
        /// <param name="index">设备索引</param>
        /// <returns>返回设备实例 </returns>
        public static ICaptureDevice CreatDevice(int index)
        {
            // Returns null when the index is not below the device count; for example, with two
            // devices, index 2 gives null. The returned device comes from a freshly built list,
            // not from the shared instance.
            if (CaptureDeviceList.Instance.Count > index)
                return CaptureDeviceList.New()[index];
            else
                return null;
        }
        /// <summary>
        /// 捕捉设备属性
        /// </summary>
        public ICaptureDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }
        /// <summary>
        /// 过滤字符设置
        /// </summary>
        public string FilterString
        {
            get { return _FilterStr; }
            set { _FilterStr = value; }
        }
        /// <summary>
        /// 抓包文件存储路径设置
        /// </summary>
        public string LocationString
        {
            get { return _LocStr; }
            set { _LocStr = value; }
        }
        public bool isStarted
        {
            get;
            private set;
        }
        public CaptureState State
        {
            get { return capState; }
            private set { capState = value; }
        }
        private void OpenDevice()
        {
            // Attached on every call: Stop closes the device, which drops its handlers.
            Device.OnPacketArrival += Device_OnPacketArrival;
            // Immediate delivery (MaxResponsiveness), so no packet waits in libpcap's buffer when
            // Stop comes.
            Device.Open(DeviceModes.Promiscuous | DeviceModes.MaxResponsiveness, CaptureConfig.ReadTimeOut);
            // Set after Open, since the filter is applied to the opened device.
            Device.Filter = _FilterStr;
            // The writer is opened from the now-open device, so it needs the offDev created in
            // StartSave and must come after Device.Open.
            offDev.Open(Device);
            Device.StartCapture();
        }

        private void Device_OnPacketArrival(object sender, PacketCapture e)
        {
            lock (LockThread)
            {
                // GetPacket turns the callback's argument into a RawCapture kept in the queue; the
                // lock stops the save thread from swapping pakQueue during the insert.
                pakQueue.In(e.GetPacket());
            }
        }
        private void StartSave()
        {
            offDev = new CaptureFileWriterDevice(_LocStr + CaptureConfig.FileName());
            CaptureThread = new Thread(new ThreadStart(SaveThread));
            CaptureThread.IsBackground = true;
            CaptureThread.Start();
        }
        private void SaveThread()
        {
            // Stop sets the flag and waits for this loop to end.
            while (!isBackCaptureStop)
            {
                bool isEmpty = true;
                lock (LockThread)
                {
                    if (pakQueue.Count != 0)//队列不为空
                    {
                        isEmpty = false;
                    }
                }
                if (isEmpty)
                {
                    // An empty queue costs a 200 ms sleep, so a packet may wait up to about that
                    // long before it is written.
                    Thread.Sleep(200);
                    continue;
                }
                //从队列中取出数据保存
                DataQueue<RawCapture> tmpList;
                lock (LockThread)
                {
                    // Swapping in a new queue lets the callback keep adding packets while the old
                    // batch is written outside the lock.
                    tmpList = pakQueue;
                    pakQueue = new DataQueue<RawCapture>();
                }
                SavePak(tmpList);

            }

        }
        private void SavePak(DataQueue<RawCapture> pakList)
        {
            //保存数据包信息
            PktCount += pakList.Count;
            while (pakList.Count > 0)
            {
                RawCapture pak = pakList.Out();
                // Counts raw bytes of packet data; StreamSize divides by 1024 when read.
                pktStream += pak.Data.Length;
                offDev.Write(pak);
            }
        }

        //启动背景抓包
        public void Start()
        {
            if (_device == null)
                return;
            //越界限错误由外部捕捉
            try
            {
                isBackCaptureStop = false;
                LockThread = new object();
                // The lock and queue must exist before OpenDevice attaches the callback, which uses
                // both.
                pakQueue = new DataQueue<RawCapture>();
                PktCount = 0;
                pktStream = 0;
                StartTimeStr = DateTime.Now.ToLocalTime().ToString();
                StartSave();
                OpenDevice();
                isStarted = true;
                capState = CaptureState.Runing;
            }
            catch (Exception e)
            {
                // A failed start ends the save thread and closes the device.
                isBackCaptureStop = true;
                _device.Close();
                // Only the message of the caught exception is passed on.
                throw new BackCaputreException(e.Message);
            }
        }
        public void Stop()
        {
            try
            {
                if (Device.Started)
                    Device.StopCapture();
                // Closed, so the next Start opens it afresh: a handle reused after a stop
                // delivers nothing.
                Device.Close();
                isBackCaptureStop = true;
                // Waits for the save thread, then writes the packets left in the queue and closes the file.
                CaptureThread.Join();
                // Read without the lock: the device is closed and the save thread joined, so
                // nothing else uses pakQueue now.
                SavePak(pakQueue);
                offDev.Close();
                isStarted = false;
                capState = CaptureState.Stop;
            }
            catch (Exception e)
            {
                throw new BackCaputreException(e.Message);
            }
        }
        //重写ToString方法，用于表述抓包的一些信 
        public override string ToString()
        {
            return "Device:" + _device.Description + "\r\n Filter:" + _FilterStr + "\r\n Location:" + _LocStr;
        }
        public string ToInofation()
        {
            StringBuilder Cmsg = new StringBuilder();
            Cmsg.AppendLine("当前采集配置信息：");
            Cmsg.AppendLine("网卡设备: " + _device.Description);
            Cmsg.AppendLine("过滤表达式: " + _FilterStr);
            Cmsg.AppendLine("存储路径: " + _LocStr);
            // Empty until the first Start, since concatenating a null string adds nothing.
            Cmsg.AppendLine("开启时间: " + StartTimeStr);
            return Cmsg.ToString();
        }
        /// <summary>
        /// 抓包个数
        /// </summary>
        public int Count
        {
            get { return PktCount; }
            // Start resets this to 0; setting it overwrites the running total.
            set { PktCount = value; }
        }
        /// <summary>
        /// 抓包大小 (KB)
        /// </summary>
        public int StreamSize
        {
            get
            {
                // Integer division truncates: 5000 bytes reads as 4, and anything under 1024 reads
                // as 0.
                return (pktStream / 1024);
            }
            set
            {
                // The setter takes bytes, not KB: setting 2048 and then reading gives 2.
                pktStream = value;
            }
        }
    }
    public class BackCaputreException : Exception
    {
        internal BackCaputreException() { }
        internal BackCaputreException(string ErrMsg) : base(ErrMsg) { }
    }
}
