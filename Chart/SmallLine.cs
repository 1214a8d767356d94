/*
 * Draws one scrolling curve into a picture box, with the newest value at the left edge and older
 * values moving right by sp pixels per update. Setting ChangeValue clamps the value to MaxValue
 * and calls DrawLine, which redraws the shifted old picture plus one segment from the cached last
 * point dsp. A LineSp-spaced grid is drawn as the control's background image on load, on resize
 * and whenever FrameColor or MaxValue is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    [ToolboxBitmap(typeof(Chart.SmallLine), "SmallLine.bmp")]
    public partial class SmallLine : UserControl
    {
        public SmallLine()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // The first value is joined to the bottom-left corner.
            dsp = new Point(0, pic.Height);

        }

        private Color _frameColor = Color.SkyBlue;
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color FrameColor
        {
            get { return _frameColor; }
            set
            {
                _frameColor = value;
                DrawFrame();
            }
        }

        private Color _lineColor = Color.Blue;
        /// <summary>
        /// 曲线颜色
        /// </summary>
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        private float _maxValue = 100;

        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                // Redraws only the grid; points already drawn keep the old scale, and later ones
                // use the new limit.
                DrawFrame();
            }
        }

        /// <summary>
        /// 降低数据密度。每几个数据显示一次
        /// </summary>
        private int sp = 5;

        private int LineSp = 15;

        public float ChangeValue
        {
            get { return _Value; }
            set
            {
                // Values above MaxValue are drawn at the top edge and the getter then returns
                // MaxValue, e.g. 150 with limit 100 stores 100; values below zero are not clamped
                // and map below the bottom edge.
                if (value <= _maxValue)
                {
                    _Value = value;
                }
                else
                {
                    _Value = _maxValue;
                }
                DrawLine();

            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Disposes the old picture after detaching it and resets the start point, so the next
            // value begins a new curve from the bottom-left corner.
            using (Image old = pic.Image) pic.Image = null;
            _Value = 0;
            dsp = new Point(0, pic.Height);
        }

        private float _Value;
        /// <summary>
        /// Last point, already moved to x = sp so it matches its position after the next shift.
        /// </summary>
        private Point dsp;

        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        private void DrawLine()
        {
            // With no area there is no bitmap; the value stays stored but nothing is drawn.
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                // The old picture goes in unscaled starting at x = sp, shifting the history right;
                // whatever passes the right edge is clipped.
                Rectangle rect = new Rectangle(sp, 0, Width - sp, pic.Height);
                g.DrawImageUnscaledAndClipped(pic.Image, rect);
            }
            // Row counted from the bottom: with Height 120 and MaxValue 100, value 25 gives y =
            // (int)(120 - 30) = 90.
            float tmpValue = _Value / MaxValue * pic.Height;
            Point p = new Point(0, (int)(pic.Height - tmpValue));
            using (Pen pen = new Pen(LineColor, 2)) g.DrawLine(pen, dsp, p);
            p.X += sp;
            dsp = p;
            g.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = bmp;
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        private void DrawFrame()
        {
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
            // Grid lines every LineSp pixels from 0; at 180 by 120 with LineSp 15 that is 8
            // horizontal and 12 vertical lines.
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen pen = new Pen(_frameColor, 1);
            for (int i = 0; i < this.Height; i += LineSp)
            {
                g.DrawLine(pen, 0, i, this.Width, i);
            }
            for (int i = 0; i < this.Width; i += LineSp)
            {
                g.DrawLine(pen, i, 0, i, this.Height);
            }
            pen.Dispose();
            g.Dispose();
            using (Image old = this.BackgroundImage) this.BackgroundImage = bmp;
        }

        private void SmallLine_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }

        private void SmallLine_SizeChanged(object sender, EventArgs e)
        {
            // The start point follows the new height; the existing picture is kept as it is.
            dsp = new Point(0, pic.Height);
            DrawFrame();
        }
    }
}
