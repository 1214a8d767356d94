/*
 * Lets the user pick a capture device, a filter and a folder, starts or stops a background capture
 * with one button, and charts packets per second. The device combo is filled in the order of
 * CaptureDeviceList.Instance, so its index is used both for the device details and for
 * Capture.CreatDevice. The timer runs only while a capture does. Each tick reads the running
 * count, charts its change since lastCount and refreshes the totals label.
 */
using System;
using System.Windows.Forms;
using SharpPcap;
using BackCapture;
using Chart;
using Log;

namespace NetAnalyzer
{
    /// <summary>
    /// 主窗口：选择网卡、过滤表达式和存储路径，后台抓包并显示每秒的包数
    /// </summary>
    public class MainForm : Form
    {
        private ComboBox cmbDevice;
        private TextBox txtDeviceInfo;
        private TextBox txtFilter;
        private TextBox txtFolder;
        private Button btnStart;
        private TextBox txtCaptureInfo;
        private SmallLine lineCount;
        private Label lblCount;
        private Timer timer;
        private BackCapture.Capture capture;
        /// <summary>
        /// Holds the count seen at the previous tick; the chart gets the difference, not the
        /// running total.
        /// </summary>
        private int lastCount;

        public MainForm()
        {
            InitializeComponent();
            this.Text = Version.getVersionAndName;
            // The combo follows the order of CaptureDeviceList.Instance, so SelectedIndex doubles
            // as the device index below and in btnStart_Click.
            foreach (ICaptureDevice device in CaptureDeviceList.Instance)
            {
                cmbDevice.Items.Add(GetDeviceInfo.getFriendlyName(device));
            }
            if (cmbDevice.Items.Count > 0)
                cmbDevice.SelectedIndex = 0;
            txtFolder.Text = LogWriter.CreaLogtDir("Capture");
        }

        private void cmbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDeviceInfo.Text = GetDeviceInfo.getIPAddress(CaptureDeviceList.Instance[cmbDevice.SelectedIndex]);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Only BackCaputreException is caught, logged and shown; other exceptions leave this
            // handler.
            try
            {
                // One button both starts and stops. A running capture is stopped, and the same
                // object stays in capture so ShowCount can show its final totals.
                if (capture != null && capture.isStarted)
                {
                    // The timer is stopped first so no tick reads the count while the capture is
                    // shutting down.
                    timer.Stop();
                    capture.Stop();
                    ShowCount();
                    btnStart.Text = "开始";
                    return;
                }
                // Each start builds a new Capture, so counts start over, and lastCount is reset to
                // match.
                capture = new BackCapture.Capture(BackCapture.Capture.CreatDevice(cmbDevice.SelectedIndex), txtFilter.Text, txtFolder.Text);
                capture.Start();
                lastCount = 0;
                txtCaptureInfo.Text = capture.ToInofation();
                btnStart.Text = "停止";
                timer.Start();
            }
            catch (BackCaputreException ex)
            {
                LogWriter.Write(LogType.Error, ex.Message);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 每秒把这一秒的包数画到曲线上
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int count = capture.Count;
            // For example, counts of 120 and then 150 one second later draw 30 packets for that
            // second.
            lineCount.ChangeValue = count - lastCount;
            lastCount = count;
            ShowCount();
        }

        private void ShowCount()
        {
            // Reads fresh values from capture each time; the StreamSize figure is labelled as
            // kilobytes.
            lblCount.Text = "包数: " + capture.Count + "    大小: " + capture.StreamSize + " KB";
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps a tick from firing as the form closes; capture is
            // null if Start was never pressed.
            timer.Stop();
            if (capture != null && capture.isStarted)
                capture.Stop();
        }

        /// <summary>
        /// Builds and places the controls by hand and wires the combo, button, timer and closing
        /// handlers; the timer fires every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbDevice = new ComboBox();
            this.txtDeviceInfo = new TextBox();
            this.txtFilter = new TextBox();
            this.txtFolder = new TextBox();
            this.btnStart = new Button();
            this.txtCaptureInfo = new TextBox();
            this.lineCount = new SmallLine();
            this.lblCount = new Label();
            this.timer = new Timer();
            this.SuspendLayout();
            this.cmbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDevice.SetBounds(90, 10, 530, 0, BoundsSpecified.Location | BoundsSpecified.Width);
            this.cmbDevice.SelectedIndexChanged += new EventHandler(this.cmbDevice_SelectedIndexChanged);
            this.txtDeviceInfo.Multiline = true;
            this.txtDeviceInfo.ReadOnly = true;
            this.txtDeviceInfo.ScrollBars = ScrollBars.Vertical;
            this.txtDeviceInfo.SetBounds(90, 40, 530, 60);
            this.txtFilter.SetBounds(90, 110, 530, 0, BoundsSpecified.Location | BoundsSpecified.Width);
            this.txtFolder.SetBounds(90, 140, 430, 0, BoundsSpecified.Location | BoundsSpecified.Width);
            this.btnStart.Text = "开始";
            this.btnStart.SetBounds(530, 138, 90, 25);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.txtCaptureInfo.Multiline = true;
            this.txtCaptureInfo.ReadOnly = true;
            this.txtCaptureInfo.SetBounds(10, 170, 610, 90);
            this.lineCount.SetBounds(10, 270, 610, 150);
            this.lblCount.SetBounds(10, 430, 610, 20);
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.Controls.Add(new Label { Text = "网卡:", Left = 10, Top = 13, AutoSize = true });
            this.Controls.Add(new Label { Text = "过滤:", Left = 10, Top = 113, AutoSize = true });
            this.Controls.Add(new Label { Text = "存储路径:", Left = 10, Top = 143, AutoSize = true });
            this.Controls.AddRange(new Control[] { cmbDevice, txtDeviceInfo, txtFilter, txtFolder, btnStart, txtCaptureInfo, lineCount, lblCount });
            this.ClientSize = new System.Drawing.Size(630, 460);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
