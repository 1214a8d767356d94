/*
 * Draws two scrolling curves that share one picture and widen their scale when a value goes past
 * its limit. Each ChangeValue call stores the two values, rescaling first if needed. DrawLine then
 * copies the previous picture sp pixels to the right and joins each series' cached last point
 * (dsp1, dsp2) to its new point at the left edge. On overflow, ChangMaxValue squeezes the whole
 * picture downward and multiplies both limits by the same factor, so both curves keep one common
 * scale, then raises MaxValueChange. A LineSp-spaced grid is drawn separately as the control's
 * background image on load, on resize and when FrameColor changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    public partial class AdaptSmallLineEx : UserControl
    {
        #region 事件

        /// <summary>
        /// Raised with both current limits after MaxValue1 or MaxValue2 is set and after each
        /// rescale in ChangMaxValue.
        /// </summary>
        public event MaxValueChangeValueHandler MaxValueChange;//定义事件

        /// <summary>
        /// Does nothing when no handler is attached; the arguments carry both limits, not just the
        /// one that changed.
        /// </summary>
        private void setMaxevent(float max1, float max2)
        {
            //事件
            if (MaxValueChange != null)
            {
                var e = new ChartEventArgs(max1, max2);//事件参数封装
                MaxValueChange(this, e);
            }

        }
        #endregion

        public AdaptSmallLineEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Both series start from the bottom-left corner, so the first sample is joined to it
            // by a segment running up the left edge.
            dsp1 = new Point(0, pic.Height);
            dsp2 = new Point(0, pic.Height);

        }


        protected Color _frameColor = Color.SkyBlue;
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color FrameColor
        {
            get { return _frameColor; }
            set
            {
                _frameColor = value;
                // Only the grid background is redrawn; the curves are unaffected.
                DrawFrame();
            }
        }

        protected float _maxValue1 = 100;

        public float MaxValue1
        {
            get { return _maxValue1; }
            // Setting a limit raises MaxValueChange but does not rescale what is already drawn;
            // only later points use the new limit.
            set
            {
                _maxValue1 = value;
                setMaxevent(value, _maxValue2);
            }
        }

        protected float _maxValue2 = 100;

        public float MaxValue2
        {
            get { return _maxValue2; }
            set
            {
                _maxValue2 = value;
                setMaxevent(_maxValue1, value);
            }
        }

        protected Color _lineColor1 = Color.Blue;
        /// <summary>
        /// 曲线1颜色
        /// </summary>
        public Color LineColor1
        {
            get { return _lineColor1; }
            set { _lineColor1 = value; }
        }

        protected Color _lineColor2 = Color.Yellow;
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
        protected int sp = 5;

        /// <summary>
        /// Pixel spacing of the grid lines drawn by DrawFrame.
        /// </summary>
        protected int LineSp = 15;

        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        public void ChangeValue(float value1, float value2)
        {
            // Series 1 is handled first, and its rescale also multiplies _maxValue2, so the
            // series-2 test below sees the updated limit. Example: both limits 100,
            // ChangeValue(120, 130): 120 > 100 sets limit 1 to 180 and limit 2 to 100 * 180 / 100
            // = 180, and 130 then fits without a second rescale.
            if (value1 <= _maxValue1)
            {
                _Value1 = value1;
            }
            else
            {
                // The new limit is 1.5 times the value, e.g. 120 gives 180. If the picture has no
                // area, the limits stay unchanged, yet the value is still stored.
                ChangMaxValue(ref _maxValue1, ref _maxValue2, value1 + value1 / 2);
                _Value1 = value1;
            }

            if (value2 <= _maxValue2)
            {
                _Value2 = value2;
            }
            else
            {
                //按原比例计算最大值
                ChangMaxValue(ref _maxValue2, ref _maxValue1, value2 + value2 / 2);
                _Value2 = value2;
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
            // Detaches the picture and disposes the old bitmap; the grid background stays, and the
            // next DrawLine starts a fresh picture from the bottom-left start points.
            using (Image old = pic.Image) pic.Image = null;
        }

        protected float _Value1;
        protected float _Value2;
        /// <summary>
        /// Last point of each series, held in the coordinates it will have after the next shift, so
        /// its X is sp rather than 0.
        /// </summary>
        protected Point dsp1;
        protected Point dsp2;
        /// <summary>
        /// 绘制数据曲线
        /// </summary>
        protected virtual void DrawLine()
        {
            // A bitmap cannot be created with no area, so the sample stays stored but is not
            // drawn, and the cached points are left as they were.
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
                // The old picture is placed unscaled with its left edge at x = sp, so every
                // earlier point moves sp pixels right and columns pushed past the right edge are
                // clipped away.
                g.DrawImageUnscaledAndClipped(pic.Image, rect);
            }
            // Maps a value to a row counted from the bottom: with Height 111 and limit 100, value
            // 50 gives 55.5, so y = (int)(111 - 55.5) = 55; value 0 gives y = Height and the limit
            // gives y = 0.
            float tmpValue1 = _Value1 / _maxValue1 * pic.Height;
            float tmpValue2 = _Value2 / _maxValue2 * pic.Height;
            Point p1 = new Point(0, (int)(pic.Height - tmpValue1));
            Point p2 = new Point(0, (int)(pic.Height - tmpValue2));
            //绘制新曲线
            using (Pen pen = new Pen(_lineColor1, 2)) g.DrawLine(pen, dsp1, p1);
            using (Pen pen = new Pen(_lineColor2, 2)) g.DrawLine(pen, dsp2, p2);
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
        protected virtual void DrawFrame()
        {
            // Builds a grid bitmap the size of the control, with a horizontal line every LineSp
            // rows and a vertical line every LineSp columns starting at 0; at the default 168 by
            // 111 with LineSp 15 that is 8 horizontal and 12 vertical lines.
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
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
            // Swaps in the new background and disposes the previous one once it is replaced.
            using (Image old = this.BackgroundImage) this.BackgroundImage = bmp;
        }

        /// <summary>
        /// 根据最大值变换原有的图表
        /// </summary>
        protected virtual void ChangMaxValue(ref float orgMaxValue, ref float othMaxValue, float newMaxValue)
        {
            // orgMaxValue is the limit of the series that overflowed and othMaxValue is the other
            // one; both are passed by ref to the fields themselves, so the assignments at the end
            // update _maxValue1 and _maxValue2 directly and setMaxevent reads the new values. A
            // new limit smaller than the current one is ignored, so the scale only grows.
            if (orgMaxValue > newMaxValue)
            {
                return;
            }
            // With no area there is no picture to rescale; the limits stay until there is.
            if (pic.Width <= 0 || pic.Height <= 0)
            {
                return;
            }
            //重画当前线
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Color.Transparent);

            if (pic.Image != null)
            {
                // The old picture is shrunk vertically by org/new and drawn into the lower part,
                // keeping value 0 on the bottom edge. Example: Height 111, limit 100 rising to
                // 180: proportion = 61.67 and plusHeight = 49, so the old picture fills rows 49 to
                // 111.
                float proportion = pic.Height * (orgMaxValue / newMaxValue);
                int plusHeight = (int)(pic.Height - proportion);
                g.DrawImage(pic.Image, new Rectangle(0, plusHeight, pic.Width, pic.Height - plusHeight));
                // Both cached points get the same mapping, so the next segments join the squeezed
                // curves; e.g. a point at y = 11 becomes (int)(11 * 61.67 / 111 + 49) = 55.
                dsp1.Y = (int)(dsp1.Y * proportion / pic.Height + plusHeight);
                dsp2.Y = (int)(dsp2.Y * proportion / pic.Height + plusHeight);
            }
            g.Dispose();
            using (Image old = pic.Image) pic.Image = bmp;
            // The other limit is scaled by the same factor because both curves share the squeezed
            // picture, e.g. 100 becomes 100 * 180 / 100 = 180. orgMaxValue must still hold the old
            // limit here, so this line has to come before the next one.
            othMaxValue = othMaxValue * newMaxValue / orgMaxValue;
            orgMaxValue = newMaxValue;
            setMaxevent(_maxValue1, _maxValue2);
        }



        private void AdaptSmallLineEx_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }

        /// <summary>
        /// Resizing does not rescale the existing picture; the start points move to the new
        /// bottom-left corner and the grid is redrawn at the new size.
        /// </summary>
        private void AdaptSmallLineEx_SizeChanged(object sender, EventArgs e)
        {
            dsp1 = new Point(0, pic.Height);
            dsp2 = new Point(0, pic.Height);
            DrawFrame();
        }
    }
}
