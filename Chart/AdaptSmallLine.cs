/*
 * A scrolling strip chart. Each ChangeValue assignment redraws the picture in pic: the previous
 * picture is shifted sp pixels to the right, and a 2 px segment is drawn from the last point (dsp)
 * to the new value at x = 0, so the newest value sits at the left edge. dsp is the state that
 * carries the last point from one DrawLine call to the next; construction, Clear and resizes reset
 * it to the bottom-left corner. A value above the maximum first squeezes the existing picture to a
 * maximum 1.5 times that value and raises MaxValueChange. DrawFrame draws the grid separately into
 * BackgroundImage on Load, on resize and when FrameColor changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Chart
{
    public class AdaptSmallLine : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected PictureBox pic;
        protected Color _frameColor = Color.SkyBlue;
        protected Color _lineColor = Color.Blue;//元素色
        protected float _maxValue = 100;//最大值
        protected float _Value;//需显示的值值
        /// <summary>
        /// The last value's point, with its X already moved by sp so it lines up with where that
        /// point lands after the next shift; the next segment starts here.
        /// </summary>
        protected Point dsp;
        /// <summary>
        /// Pixels the picture scrolls per value, which is also the horizontal length of each
        /// segment; FillSmallLine and FillSmallLineEx set their own step in their constructors.
        /// </summary>
        protected int sp = 5;
        protected int LineSp = 15;//网格线间距


        #region 事件

        /// <summary>
        /// Raised by the MaxValue setter and by ChangMaxValue, with the new maximum and 0 passed to
        /// ChartEventArgs.
        /// </summary>
        public event MaxValueChangeValueHandler MaxValueChange;

        #endregion

        public AdaptSmallLine()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // The first segment after start-up runs from the bottom-left corner up to the first
            // value.
            dsp = new Point(0, pic.Height);
        }
        /// <summary>
        /// 设置折线边框色
        /// </summary>
        public Color FrameColor
        {
            get
            {
                return _frameColor;
            }
            set
            {
                _frameColor = value;
                // The grid is redrawn at once; the line picture in pic is left as it is.
                DrawFrame();
            }
        }
        /// <summary>
        /// 折线颜色
        /// </summary>
        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                // Only segments drawn later use the new colour; the existing picture is not
                // repainted.
                _lineColor = value;
            }
        }
        /// <summary>
        /// 设置折线图最大值
        /// </summary>
        public float MaxValue
        {
            get
            {
                return _maxValue;
            }

            set
            {
                // Unlike ChangMaxValue, this does not rescale the existing picture, so old and new
                // segments can use different scales.
                _maxValue = value;
                setEvent(_maxValue);//触发 MaxValueChange事件
            }
        }
        protected void setEvent(float max)
        {
            if (MaxValueChange != null)
            {
                ChartEventArgs arg = new ChartEventArgs(max, 0);
                MaxValueChange(this, arg);
            }
        }
        /// <summary>
        /// 设置或者获取 显示的值
        /// </summary>
        public float ChangeValue
        {
            get
            {
                return _Value;
            }
            set
            {
                // For example, with a maximum of 100 a value of 150 calls ChangMaxValue(100, 225)
                // before it is stored.
                if (value <= _maxValue)
                {
                    _Value = value;
                }
                else
                {
                    ChangMaxValue(_maxValue, value+value/2f);
                    _Value = value;
                }
                // Every assignment draws exactly one segment and scrolls once, even when the value
                // is unchanged.
                DrawLine();

            }
        }
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // The picture is detached before the old one is disposed; the maximum and the grid
            // background are kept.
            using (Image old = pic.Image) pic.Image = null;
            _Value = 0;
            dsp = new Point(0, pic.Height);
        }
        /// <summary>
        /// 绘制折线图
        /// </summary>
        protected virtual void DrawLine()
        {
            // A Bitmap needs a positive size, so nothing is drawn while pic has no area.
            if (pic.Width <= 0 || pic.Height <= 0) return;
            Bitmap bp = new Bitmap(pic.Width, pic.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.AntiAlias;
            gp.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                // The old picture is drawn unscaled sp pixels to the right; whatever passes the
                // right edge is dropped, so the oldest history scrolls off.
                Rectangle re = new Rectangle(sp, 0, this.Width - sp, pic.Height);
                gp.DrawImageUnscaledAndClipped(pic.Image, re);
            }
            // For example, height 90, maximum 100 and value 50 give v = 45 and p1.Y = 45; value 0
            // maps to the bottom edge, y = 90.
            float v = _Value / MaxValue * pic.Height;
            Point p1 = new Point(0, (int)(pic.Height - v));
            using (Pen pen = new Pen(this.LineColor, 2)) gp.DrawLine(pen, dsp, p1);
            // The point is moved by sp because the next call shifts this picture by sp before it
            // draws from dsp.
            p1.X += sp;
            dsp = p1;
            gp.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = bp;
        }

        /// <summary>
        /// Rescales the picture so a larger maximum fits. For example, height 90, old maximum 100
        /// and new maximum 225 give orgheight = 40 and subH = 50, so the old picture is squeezed
        /// into rows 50 to 90. A dsp.Y of 45 becomes 45 * 40 / 90 + 50 = 70, which is where 50
        /// falls on the new scale.
        /// </summary>
        private void ChangMaxValue(float orgMaxValue,float newMaxValue)
        {
            // The maximum only grows; an equal value goes through and leaves the scale unchanged.
            if (orgMaxValue > newMaxValue)
            {
                return;
            }
            // With no area there is no picture to rescale; the maximum stays until there is.
            if (pic.Width <= 0 || pic.Height <= 0) return;
            Bitmap bp = new Bitmap(pic.Width, pic.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.AntiAlias;
            gp.Clear(Color.Transparent);
            if (pic.Image != null)
            {
               float orgheight=pic.Height * (orgMaxValue / newMaxValue);
               int subH=(int)(pic.Height-orgheight);
                 // dsp is mapped the same way as the picture, so the next segment joins the
                 // squeezed line.
                 dsp.Y = (int)(dsp.Y * orgheight / pic.Height+subH);
               Rectangle cp = new Rectangle(0,subH , pic.Width, pic.Height - subH);
                // The full old image is scaled into the shorter destination rectangle (cp).
                gp.DrawImage(pic.Image,cp);
            }
            gp.Dispose();
            using (Image old = pic.Image) pic.Image = bp;
            // The field is set directly, after the rescale, so the setter is bypassed and the
            // event is raised only once.
            _maxValue = newMaxValue;
            setEvent(_maxValue);//触发 MaxValueChange事件
        }
        /// <summary>
        /// 控件重绘制 
        /// </summary>
        protected virtual void DrawFrame()
        {
            if (pic.Width <= 0 || pic.Height <= 0) return;
            // The grid bitmap covers the whole control and starts at 0. With height 90 and LineSp
            // 15, the horizontal lines fall at y = 0, 15, 30, 45, 60 and 75.
            Bitmap bp = new Bitmap(this.Width, this.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制网格
            Pen pen = new Pen(_frameColor, 1);
            for (int i = 0; i < this.Height; i += LineSp)
            {
                gp.DrawLine(pen, 0, i, this.Width, i);
            }
            for (int i = 0; i < this.Width; i += LineSp)
            {
                gp.DrawLine(pen, i, 0, i, this.Height);
            }
            pen.Dispose();
            gp.Dispose();
            // The previous background is disposed only after it has been replaced.
            using (Image old = this.BackgroundImage) this.BackgroundImage = bp;
        }

       /// <summary>
       /// 第一次显示是绘制边框
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void AdaptSmallLine_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }
        /// <summary>
        /// 当控件改变是重新绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdaptSmallLine_SizeChanged(object sender, EventArgs e)
        {
            // Only the start point is reset; the old picture stays in pic and is carried into the
            // new size by the next DrawLine.
            dsp = new Point(0, pic.Height);
            DrawFrame();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pic fills the control, and Load and SizeChanged are wired to the grid redraw.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(137, 90);
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pic);
            this.Name = "AdaptSmallLine";
            this.Size = new System.Drawing.Size(137, 90);
            this.Load += new System.EventHandler(this.AdaptSmallLine_Load);
            this.SizeChanged += new System.EventHandler(this.AdaptSmallLine_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
