/*
 * A filled version of the strip chart. It keeps the scrolling and rescaling of AdaptSmallLine, but
 * draws each value as a thick vertical stroke from the bottom up to the value's height, one grid
 * column wide, instead of a segment joined to the previous point. Its grid draws every tenth
 * vertical line twice as thick. LineColorAlpch sets the transparency of the fill colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Chart
{
    public class FillSmallLine : AdaptSmallLine
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A second, empty picture box that also fills the control; the SetChildIndex calls in
        /// InitializeComponent leave pic in front of it.
        /// </summary>
        private PictureBox pictureBox1;

        public FillSmallLine()
        {
            InitializeComponent();
            // The step equals LineSp, so each stroke advances by one grid column.
            sp = LineSp;
        }
        /// <summary>
        /// 设置填充线条的Alpch通道
        /// </summary>
        public int LineColorAlpch
        {
            get
            {
                return _lineColor.A;
            }
            set
            {
                // Values outside 0 to 255 are ignored; Color.FromArgb(alpha, colour) keeps the
                // red, green and blue parts and replaces only the alpha.
                if (value >= 0 && value <= 255)
                {
                    _lineColor = Color.FromArgb(value, _lineColor);
                }
            }
        }
        /// <summary>
        /// dsp is neither read nor updated here, so each bar is independent of the previous one.
        /// </summary>
        protected override void DrawLine()
        {
            if (pic.Width <= 0 || pic.Height <= 0) return;
            Bitmap bp = new Bitmap(pic.Width, pic.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.AntiAlias;
            gp.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                Rectangle re = new Rectangle(sp, 0, this.Width - sp, pic.Height);
                gp.DrawImageUnscaledAndClipped(pic.Image, re);
            }
            float v = _Value / MaxValue * pic.Height;
            Point p2=new Point(0,(int)(pic.Height-v));
            // The pen is centred on x = 0, so with LineSp 15 its width of 28 covers x = -14 to 14,
            // and about one 15 px column is visible. The stroke starts at the control's bottom,
            // which is at or below pic's bottom, so the bar reaches the lower edge.
            using (Pen pen = new Pen(this.LineColor, sp + 13)) gp.DrawLine(pen, new Point(0,this.Height), p2);
            gp.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = bp;
        }
        protected override void DrawFrame()
        {
            if (pic.Width <= 0 || pic.Height <= 0) return;
            Bitmap bp = new Bitmap(this.Width, this.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制网格
            Pen pen = new Pen(_frameColor, 1);
            for (int i = 0; i < this.Height; i += LineSp)
            {
                gp.DrawLine(pen, 0, i, this.Width, i);
            }
            // The vertical lines below create their own pens, because their width varies.
            pen.Dispose();
            for (int i = 0; i < this.Width; i += LineSp)
            {
                int lineWidth = 1;
                // With LineSp 15, the lines at x = 0, 150, 300 and so on are drawn 2 px wide.
                if (i % (LineSp * 10) == 0) lineWidth = 2;
                using (Pen linePen = new Pen(_frameColor, lineWidth)) gp.DrawLine(linePen, i, 0, i, this.Height);
            }
            gp.Dispose();
            using (Image old = this.BackgroundImage) this.BackgroundImage = bp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pic.Size = new System.Drawing.Size(162, 99);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(162, 99);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox1);
            this.Name = "FillSmallLine";
            this.Size = new System.Drawing.Size(162, 99);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pic, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
