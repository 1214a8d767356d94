/*
 * Draws two scrolling curves in one picture, each value clamped to its own limit, with the newest
 * point at the left edge. ChangeValue stores both values and calls DrawLine, which shifts the old
 * picture sp pixels right and adds one 1-pixel segment per series from its cached last point. The
 * limits act independently, and setting one redraws only the grid background, so the picture keeps
 * whatever scale earlier points were drawn with. The grid is redrawn on load, on resize and on
 * FrameColor or limit changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    public partial class SmallLineEx : UserControl
    {
        /// <summary>
        /// Graphics for pic, created in the constructor and disposed with the control in Dispose.
        /// </summary>
        Graphics LineGP;
        public SmallLineEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Both series start from the bottom-left corner.
            dsp1 = new Point(0, pic.Height);
            dsp2 = new Point(0, pic.Height);
            LineGP = pic.CreateGraphics();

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
                // Only the grid is redrawn; points already drawn keep their old scale.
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
        /// <summary>
        /// 曲线1颜色
        /// </summary>
        public Color LineColor1
        {
            get { return _lineColor1; }
            set { _lineColor1 = value; }
        }

        private Color _lineColor2 = Color.Yellow;
        /// <summary>
        /// 曲线2颜色
        /// </summary>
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
        /// 绘制数据曲线
        /// </summary>
        public void ChangeValue(float value1, float value2)
        {
            // Each value is capped at its own limit, e.g. 150 against limit 100 is drawn at the
            // top edge; negative values are not capped and fall below the bottom edge.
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
            DrawLine();
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            _Value1 = 0;
            _Value2 = 0;
            dsp1 = new Point(0, pic.Height);
            dsp2 = new Point(0, pic.Height);
            // Resets the values and start points and disposes the old picture; the grid background
            // is untouched.
            using (Image old = pic.Image) pic.Image = null;
        }

        private float _Value1;
        private float _Value2;
        /// <summary>
        /// Last point of each series, stored at x = sp to match its place after the next shift.
        /// </summary>
        private Point dsp1;
        private Point dsp2;
        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        private void DrawLine()
        {
            // With no drawing area, the values stay stored, nothing is drawn and the cached points
            // keep their values.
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
                // The old picture is placed unscaled from x = sp, moving both curves right
                // together; the part past the right edge is dropped.
                g.DrawImageUnscaledAndClipped(pic.Image, rect);
            }
            // Each series is scaled by its own limit: Height 105, limits 100 and 50, and values 40
            // and 40 give rows (int)(105 - 42) = 63 and (int)(105 - 84) = 21.
            float tmpValue1 = _Value1 / _maxValue1 * pic.Height;
            float tmpValue2 = _Value2 / _maxValue2 * pic.Height;
            Point p1 = new Point(0, (int)(pic.Height - tmpValue1));
            Point p2 = new Point(0, (int)(pic.Height - tmpValue2));
            //绘制新曲线
            using (Pen pen = new Pen(_lineColor1, 1)) g.DrawLine(pen, dsp1, p1);
            using (Pen pen = new Pen(_lineColor2, 1)) g.DrawLine(pen, dsp2, p2);
            //缓存数据
            p1.X += sp;
            p2.X += sp;
            dsp1 = p1;
            dsp2 = p2;
            //绘制新的背景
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
            // Grid every LineSp pixels from 0: 201 by 105 with LineSp 15 gives 7 horizontal and 14
            // vertical lines.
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


        private void SmallLineEx_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }

        private void SmallLineEx_SizeChanged(object sender, EventArgs e)
        {
            // The start points follow the new height; the existing picture is neither cleared nor
            // rescaled.
            dsp1 = new Point(0, pic.Height);
            dsp2 = new Point(0, pic.Height);
            DrawFrame();

        }
    }
}
