/*
 * Draws a scrolling line chart of two series on a picture box, over a grid background. Each
 * ChangeValue call shifts the previous picture by sp pixels to the right or left, then draws one
 * new segment per series from that series' stored last point to the new value at the edge where
 * lines enter. A value above its series maximum raises that maximum to 1.5 times the value. That
 * squeezes the existing picture toward the bottom, scales the other maximum by the same ratio so
 * both series share one vertical scale, and raises MaxValueChange. The four last-point fields
 * carry state between draws; Clear and resizing put them back at the bottom corners, and the grid
 * is redrawn on load, on resize and when FrameColor changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Chart
{
    /// <summary>
    /// 侧移动折线图载体——改进版
    /// </summary>
    public partial class AdaptSmallLineSide : UserControl
    {
        private Color _frameColor = Color.SkyBlue;
        /// <summary>
        /// Each maximum is the value drawn at the top edge; a value v is drawn v / max * pic.Height
        /// pixels above the bottom.
        /// </summary>
        private float _maxValue1 = 100;
        private float _maxValue2 = 100;
        private Color _lineColor1 = Color.Blue;
        private Color _lineColor2 = Color.Yellow;
        /// <summary>
        /// Latest values of the two series, set by ChangeValue and read by the draw methods.
        /// </summary>
        private float _Value1;
        private float _Value2;

        /// <summary>
        /// Each draw shifts the old picture by this many pixels and places the new point this far
        /// from the previous one.
        /// </summary>
        private int sp = 5;//每次增加值点的间距——仅为可以拓展，但是建议就定为每秒中画一次
        private int LineSp = 15;//Frame中线的间距

        /// <summary>
        /// The stored points are already moved by sp, so they match where the old point lands after
        /// the next picture shift.
        /// </summary>
        private Point dspR1;//右方向绘图时，两值组合线1，上一点的位置
        private Point dspR2;//右方向绘图时，两值组合线2，上一点的位置
        private Point dspL1;//左方向绘图时，两值组合线1，上一点的位置
        private Point dspL2;//左方向绘图时，两值组合线2，上一点的位置

        /// <summary>
        /// Private delegate behind the MaxValueChange event, kept here so setMaxevent can invoke
        /// it.
        /// </summary>
        private MaxValueChangeValueHandler maxValueChangeHandler;

        /// <summary>
        /// 当绘图区最大值发生改变时，引发的事件
        /// </summary>
        public event MaxValueChangeValueHandler MaxValueChange
        {
            add { maxValueChangeHandler += value; }
            remove { maxValueChangeHandler -= value; }
        }

        /// <summary>
        /// Turns on double buffering and starts both series at the bottom corner of the side where
        /// lines enter: (0, height) for right-moving lines and (width, height) for left-moving
        /// ones.
        /// </summary>
        public AdaptSmallLineSide()
        {
            InitializeComponent();

            //打开双缓存以防闪烁
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            //设置变化点坐标初始值
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);
        }

        /// <summary>
        /// Setting the frame color redraws the grid background at once.
        /// </summary>
        public Color FrameColor
        {
            get { return _frameColor; }
            set
            {
                this._frameColor = value;
                this.DrawFrame();
            }
        }

        /// <summary>
        /// Setting a maximum stores it and raises MaxValueChange with both maxima, but does not
        /// rescale the existing picture; only later points use the new scale.
        /// </summary>
        public float MaxValue1
        {
            get { return _maxValue1; }
            set
            {
                _maxValue1 = value;
                setMaxevent(value, _maxValue2);

            }
        }

        public float MaxValue2
        {
            get { return _maxValue2; }
            set
            {
                _maxValue2 = value;
                setMaxevent(_maxValue1, value);
            }
        }

        
        /// <summary>
        /// Raises MaxValueChange with the two maxima only when there are subscribers.
        /// </summary>
        private void setMaxevent(float max1, float max2)
        {
            if (maxValueChangeHandler != null)
            {
                ChartEventArgs e = new ChartEventArgs(max1, max2);
                maxValueChangeHandler(this, e);
            }
        }
        


        /// <summary>
        /// Line colors are read each time a segment is drawn, so a change affects only new
        /// segments.
        /// </summary>
        public Color LineColor1
        {
            get { return _lineColor1; }
            set
            {
                _lineColor1 = value;
            }
        }
        public Color LineColor2
        {
            get { return _lineColor2; }
            set
            {
                _lineColor2 = value;
            }
        }

        /// <summary>
        /// 值点之间的距离，以像素为单位
        /// </summary>
        public int ValueSpan
        {
            // Integer division of the control width by the step, e.g. 164 / 5 = 32, the number of
            // steps that fit across the control.
            get
            {
                return this.Width / sp;
            }
        }


        #region public void ChangeValue(float value1, float value2, bool isToRight)
        /// <summary>
        /// 该版本可以调整最大值
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="isToRight"></param>
        public void ChangeValue(float value1, float value2, bool isToRight)
        {
            // A value above its maximum rescales to 1.5 times that value, e.g. 120 over a maximum
            // of 100 sets it to 180 and scales the other maximum by 180/100. Series 1 is handled
            // first, so series 2 is compared against a maximum that may already be rescaled.
            if (value1 <= _maxValue1)
                _Value1 = value1;
            else
            {
                ChangMaxValue(ref _maxValue1, ref _maxValue2, value1 + value1 / 2);
                _Value1 = value1;
            }

            if (value2 <= _maxValue2)
                _Value2 = value2;
            else
            {
                ChangMaxValue(ref _maxValue2, ref _maxValue1, value2 + value2 / 2);
                _Value2 = value2;
            }

            // The direction picks which pair of last points is continued; the right pair and the
            // left pair are stored apart, so each direction draws from its own history.
            if (isToRight)
    
                DrawLineToRight();
            else
    
                DrawLineToLeft();
        }
        #endregion

        /// <summary>
        /// Resets the values, removes and frees the picture, and puts the last points back at the
        /// bottom corners; the maximums and the grid are kept.
        /// </summary>
        public void Clear()
        {
            _Value1 = 0;
            _Value2 = 0;

            using (Image old = pic.Image) pic.Image = null;

            //设置变化点坐标初始值
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);
        }

        #region private void DrawLineToRight()
        private void DrawLineToRight()
        {

            // A Bitmap cannot be created with a zero size, so nothing is drawn.
            if (pic.Width <= 0 || pic.Height <= 0)
                return;

            Bitmap map = new Bitmap(pic.Width, pic.Height);
            Graphics graph = Graphics.FromImage(map);
            graph.SmoothingMode = SmoothingMode.HighQuality;//设置图像平滑处理模式  
            graph.Clear(Color.Transparent);//用背景色清除画板
            if (pic.Image != null)
            {
                // The old picture is copied unscaled with its left edge at x = sp, and what is
                // pushed past the right edge is clipped off, so the chart scrolls right by sp
                // pixels.
                Rectangle rec = new Rectangle(sp, 0, this.Width - sp, pic.Height);
                graph.DrawImageUnscaledAndClipped(pic.Image, rec);
            }

            // Values become heights above the bottom, e.g. 50 of 100 in an 87-pixel box gives
            // 43.5, so the point sits at y = (int)(87 - 43.5) = 43.
            float y1 = _Value1 / _maxValue1 * pic.Height;
            float y2 = _Value2 / _maxValue2 * pic.Height;

            Point end1 = new Point(0, (int)(pic.Height - y1));
            Point end2 = new Point(0, (int)(pic.Height - y2));

            // Each segment runs from the stored last point, already moved by the scroll, to the
            // new point on the left edge.
            using (Pen pen = new Pen(_lineColor1, 2)) graph.DrawLine(pen, dspR1, end1);
            using (Pen pen = new Pen(_lineColor2, 2)) graph.DrawLine(pen, dspR2, end2);

            // The new point is stored moved right by sp, where it will sit after the next draw
            // scrolls the picture.
            end1.X += sp;
            end2.X += sp;
            dspR1 = end1;//将值点坐标存储，下一次画线使用。
            dspR2 = end2;
            graph.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = map;
        }
        #endregion

        #region private void DrawLineToLeft()
        private void DrawLineToLeft()
        {
            if (pic.Width <= 0 || pic.Height <= 0)
                return;

            Bitmap map = new Bitmap(pic.Width, pic.Height);
            Graphics graph = Graphics.FromImage(map);
            graph.SmoothingMode = SmoothingMode.HighQuality;//设置图像平滑处理模式  
            graph.Clear(Color.Transparent);//用背景色清除画板
            if (pic.Image != null)
                graph.DrawImage(pic.Image, new Point(-sp, 0));

            float y1 = _Value1 / _maxValue1 * pic.Height;
            float y2 = _Value2 / _maxValue2 * pic.Height;

            // New points enter at the right edge, x = pic.Width.
            Point end1 = new Point(pic.Width, (int)(pic.Height - y1));
            Point end2 = new Point(pic.Width, (int)(pic.Height - y2));

            //这里的画线，要在现有像素基础上左移sp个像素后画到图片上一下部分，就不会与前面的图片叠加时有冲掉原图片的部分。
            //即左半部原数据，右半部新数据
            using (Pen pen = new Pen(_lineColor1, 2)) graph.DrawLine(pen, dspL1, end1);
            using (Pen pen = new Pen(_lineColor2, 2)) graph.DrawLine(pen, dspL2, end2);

            // Stored moved left by sp to match the next leftward scroll.
            end1.X -= sp;
            end2.X -= sp;
            dspL1 = end1;
            dspL2 = end2;
            graph.Dispose();
            using (Image old = pic.Image) pic.Image = map;
        }
        #endregion

        #region protected virtual void ChangMaxValue(ref float orgMaxValue, ref float othMaxValue, float newMaxValue)
        /// <summary>
        /// 最大值改变,并激发事件
        /// </summary>
        protected virtual void ChangMaxValue(ref float orgMaxValue, ref float othMaxValue, float newMaxValue)
        {
            //新的最大值应大于原最大值
            if (orgMaxValue > newMaxValue)
                return;
            // With no area there is no picture to rescale; the maximums stay until there is.
            if (pic.Width <= 0 || pic.Height <= 0)
                return;

            // orgMaxValue and othMaxValue are passed by ref to the _maxValue fields, so the
            // assignments at the end update the chart's maxima directly.
            Bitmap map = new Bitmap(pic.Width, pic.Height);
            Graphics graph = Graphics.FromImage(map);
            graph.SmoothingMode = SmoothingMode.HighQuality;//设置图像平滑处理模式  
            graph.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                // The old picture is squeezed into the bottom of the box in the ratio of old to
                // new maximum. For example, with height 87 and a maximum going from 100 to 150,
                // height is 58 and offset is 29, so the old content fills rows 29 to 86.
                float height = pic.Height * (orgMaxValue/newMaxValue);
                int offset = (int)(pic.Height - height);
                graph.DrawImage(pic.Image,
                    new Rectangle(0, offset, pic.Width, pic.Height - offset));

                //注意这种整数变化时取值划
                dspL1.Y = (int)(dspL1.Y * height / pic.Height + offset);
                // The last points get the same mapping, y * height / pic.Height + offset, so the
                // next segments join the squeezed lines, e.g. y 43 becomes 43 * 58 / 87 + 29 = 57.
                dspL2.Y = (int)(dspL2.Y * height / pic.Height + offset);
                dspR1.Y = (int)(dspR1.Y * height / pic.Height + offset);
                dspR2.Y = (int)(dspR2.Y * height / pic.Height + offset);
            }
            graph.Dispose();
            using (Image old = pic.Image) pic.Image = map;
            //因为是以相同坐标系为标准的，所以othMaxValue要跟新变化
            othMaxValue = othMaxValue * newMaxValue / orgMaxValue;
            orgMaxValue = newMaxValue;
            // Reads the fields after the ref assignments, so subscribers get the new maxima.
            setMaxevent(_maxValue1, _maxValue2);
        }
        #endregion

        #region private void DrawFrame()
        private void DrawFrame()
        {
            if (pic.Width <= 0 || pic.Height <= 0)
                return;

            // The grid bitmap is sized to the control, not the picture box, and becomes the
            // control's BackgroundImage behind the picture box; the old background is freed after
            // the swap.
            Bitmap map = new Bitmap(this.Width, this.Height);
            Graphics graph = Graphics.FromImage(map);

            Pen pen = new Pen(_frameColor, 1);
            // Lines are drawn every LineSp pixels starting at 0, e.g. rows 0, 15, ..., 75 for a
            // height of 87.
            for (int i = 0; i < this.Height; i += LineSp)
            {
                graph.DrawLine(pen, 0, i, this.Width, i);
            }
            for (int j = 0; j < this.Width; j += LineSp)
            {
                graph.DrawLine(pen, j, 0, j, this.Height);
            }
            pen.Dispose();
            graph.Dispose();
            using (Image old = this.BackgroundImage) this.BackgroundImage = map;
        }
        #endregion

        private void AdaptSmallLineSide_Load(object sender, EventArgs e)
        {
            DrawFrame();
        }

        /// <summary>
        /// A resize restarts both pairs of last points at the bottom corners of the new size and
        /// redraws the grid; the current picture is left as it is.
        /// </summary>
        private void AdaptSmallLineSide_SizeChanged(object sender, EventArgs e)
        {

            //设置变化点坐标刷新初始值
            dspR1 = new Point(0, pic.Height);
            dspR2 = new Point(0, pic.Height);
            dspL1 = new Point(pic.Width, pic.Height);
            dspL2 = new Point(pic.Width, pic.Height);

            DrawFrame();
        }
    }
}
