/*
 * Draws two clamped curves in one picture that can scroll either way, with the direction chosen
 * per call. ChangeValue stores both values, capped at their limits. DrawLineToRight then adds the
 * new points at the left edge and pushes the history right, while DrawLineToLeft adds them at the
 * right edge and pushes the history left. Each direction keeps its own pair of last points,
 * dspR1/dspR2 and dspL1/dspL2, so a segment joins the last point drawn in the same direction. The
 * grid background is drawn on load, on resize and on FrameColor or limit changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    public partial class SmallLineSide : UserControl
    {


        public SmallLineSide()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            // Right-moving curves start at the bottom-left corner and left-moving ones at the
            // bottom-right corner (x = pic.Width).
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);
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

        private float _maxValue1 = 100;

        public float MaxValue1
        {
            get { return _maxValue1; }
            set
            {
                _maxValue1 = value;
                // Redraws only the grid; the drawn curves keep their old scale.
                DrawFrame();
            }
        }

        private float _maxValue2 = 100;

        public float MaxValue2
        {
            get { return _maxValue2; }
            set
            {
                _maxValue2 = value;
                DrawFrame();
            }
        }

        private Color _lineColor1 = Color.Blue;
        public Color LineColor1
        {
            get { return _lineColor1; }
            set { _lineColor1 = value; }
        }

        private Color _lineColor2 = Color.Yellow;

        public Color LineColor2
        {
            get { return _lineColor2; }
            set { _lineColor2 = value; }
        }

        /// <summary>
        /// 降低数据密度。每几个数据显示一次
        /// </summary>
        private int sp = 5;

        private int LineSp = 15;
        /// <summary>
        /// 数值间隔
        /// </summary>
        public int ValueSpan
        {
            // Number of sp-pixel steps across the control, roughly how many samples fit across;
            // 157 / 5 = 31 with integer division.
            get { return this.Width / sp; }
        }


        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        public void ChangeValue(float value1, float value2, bool isToRight)
        {
            // Caps each value at its limit; negative values pass through and map below the bottom
            // edge.
            if (value1 <= _maxValue1)
            {
                _Value1 = value1;
            }
            else
            {
                _Value1 = _maxValue1;
            }

            if (value2 <= _maxValue2)
            {
                _Value2 = value2;
            }
            else
            {
                _Value2 = _maxValue2;
            }
            // Either method shifts the whole picture, including curves drawn the other way.
            if (isToRight)
            {
                DrawLineToRight();
            }
            else
            {
                DrawLineToLeft();
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            _Value1 = 0;
            _Value2 = 0;
            // Disposes the old picture and resets all four start points, so both directions
            // restart from their bottom corners.
            using (Image old = pic.Image) pic.Image = null;
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);
        }
        private float _Value1;
        private float _Value2;

        /// <summary>
        /// 绘制数据曲线（从左边到右边）
        /// </summary>
        private void DrawLineToRight()
        {
            // With no area, the values stay stored, nothing is drawn and the cached points are
            // unchanged.
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                //剪切掉最左方无用的间隙
                Rectangle rect = new Rectangle(sp, 0, Width - sp, pic.Height);
                // The old picture is drawn unscaled from x = sp, shifting everything right; the
                // right edge clips the oldest columns.
                g.DrawImageUnscaledAndClipped(pic.Image, rect);
            }
            // Row counted from the bottom: Height 98, limit 100 and value 50 give y = (int)(98 -
            // 49) = 49.
            float tmpValue1 = _Value1 / _maxValue1 * pic.Height;
            float tmpValue2 = _Value2 / _maxValue2 * pic.Height;
            Point p1 = new Point(0, (int)(pic.Height - tmpValue1));
            Point p2 = new Point(0, (int)(pic.Height - tmpValue2));
            //绘制新曲线
            using (Pen pen = new Pen(_lineColor1, 1)) g.DrawLine(pen, dspR1, p1);
            using (Pen pen = new Pen(_lineColor2, 1)) g.DrawLine(pen, dspR2, p2);
            //缓存数据
            p1.X += sp;
            p2.X += sp;
            dspR1 = p1;
            dspR2 = p2;
            //绘制新的背景
            g.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = bmp;
        }

        private void DrawLineToLeft()
        {
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                // Drawing the old picture at x = -sp moves everything sp pixels left; the leftmost
                // sp columns fall outside the bitmap and are lost.
                g.DrawImage(pic.Image, new Point(-sp, 0));
            }
            float tmpValue1 = _Value1 / _maxValue1 * pic.Height;
            float tmpValue2 = _Value2 / _maxValue2 * pic.Height;
            // New points sit at x = pic.Width, the right edge, mirroring the x = 0 of the
            // right-moving case.
            Point p1 = new Point(pic.Width, (int)(pic.Height - tmpValue1));
            Point p2 = new Point(pic.Width, (int)(pic.Height - tmpValue2));
            using (Pen pen = new Pen(_lineColor1, 1)) g.DrawLine(pen, dspL1, p1);
            using (Pen pen = new Pen(_lineColor2, 1)) g.DrawLine(pen, dspL2, p2);
            // Cached at pic.Width - sp, where these points will be after the next left shift; with
            // pic.Width 157 that is x = 152.
            p1.X -= sp;
            p2.X -= sp;
            dspL1 = p1;
            dspL2 = p2;
            g.Dispose();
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
            // Grid every LineSp pixels from 0: 157 by 98 gives 7 horizontal and 11 vertical lines.
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bmp);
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


        private void SmallLineSide_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }

        private void SmallLineSide_SizeChanged(object sender, EventArgs e)
        {
            // The start points of both directions follow the new size; the picture is kept without
            // rescaling.
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);
            DrawFrame();

        }

        /// <summary>
        /// Last points per direction: the R points are stored at x = sp and the L points at
        /// pic.Width - sp.
        /// </summary>
        private Point dspR1;
        private Point dspR2;
        private Point dspL1;
        private Point dspL2;
    }
}
