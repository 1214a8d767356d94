/*
 * A circular progress indicator. Each paint draws into an off-screen bitmap: first a pie slice
 * that starts at the top (-90°) and sweeps clockwise in proportion to ChangeValue / MaxValue, then
 * an inner circle that covers the centre, then the percentage written inside that circle, and
 * finally the bitmap is copied onto the control. Diameter also sets the control's width and
 * height. The setters ignore invalid values, and ChangeValue and MaxValue raise SweepChange with
 * the current ratio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Chart
{
    public class SectorProcess:UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 设置或者返回外观圆的直径（范围：一个正非零值）
        /// </summary>
        private int _diameter = 150;
        /// <summary>
        /// 设置或者返回里面圆的直径（范围：一个正非零值）（直接改变当前值即可,内外圆的中心一致）
        /// </summary>
        private int _innerdiameter = 100;
        /// <summary>
        /// 进度条最大值（ 表示进度条旋转的最大限度）
        /// </summary>
        private float _maxValue = 100;
        /// <summary>
        /// 进度条的颜色
        /// </summary>
        private Color _sectorColor = Color.Black;
        /// <summary>
        /// 中心圆的颜色
        /// </summary>
        private Color _innerColor = Color.White;
        /// <summary>
        /// 字体颜色
        /// </summary>
        private Color _fontColor = Color.Yellow;
        /// <summary>
        /// 当前值
        /// </summary>
        private float _changeValue = 0;

        public SectorProcess()
        {
            InitializeComponent();
            //双缓冲设置
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Requests a first paint with the default values.
            this.Invalidate();
        }
        /// <summary>
        /// 设置或者返回外观圆的直径（范围：一个正非零值）
        /// </summary>
        public int Diameter
        {
            get { return _diameter; }
            set 
            { 
                //找到该值2 如果输入值比（2>值为真）值大表示输入值位数1,也就是非法输入,只有当2<值为真的时候  也就是   输入值合法 才合理
                if (value>2)
                {
                    _diameter = value;
                    //为什么前面进行了判断  而这里要将值赋予 Width 和Height呢？
                    //因为输入值是控件直径  而Width是控件总宽  所以要这样保持外观圆的大小和控件长宽一致
                    this.Width = this.Height = value;
                }
                //刷新图形 -->勿忘 不丢失画面
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置或者返回里面圆的直径（范围：一个正非零值）
        /// </summary>
        public int InnerDiameter
        {
            get { return _innerdiameter; }
            set 
            { 
                //判断是否合法输入
                if (value>0 && value<_diameter)
                {
                    _innerdiameter = value;
                }
                //刷新图形 -->勿忘 不丢失画面
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置或者返回进度条最大值
        /// </summary>
        public float MaxValue
        {
            get { return _maxValue; }
            set 
            {
                // Zero or negative values are ignored, with no repaint and no event.
                if (value>0)//欲赋最大值 应不小于0  即合法性
                {
                    _maxValue = value;
                    setSweep();
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 设置或者返回当前值
        /// </summary>
        public float ChangeValue
        {
            get { return _changeValue; }
            set 
            { 
                // Negative values are ignored. Values above MaxValue are accepted, so 150 of 100
                // gives a 540° sweep and the text 150.00%.
                if (value>=0)//欲赋当前值 应不小于0  即合法性
                {
                    _changeValue = value;
                    setSweep();
                    //刷新画图 -->保持状态
                    this.Invalidate();
                    
                }
            }
        }

        #region  变化值事件
       
       /// <summary>
       /// The event passes the ratio of the current value to the maximum; for example, 25 of 100
       /// passes 0.25.
       /// </summary>
       public event MaxValueChangeValueHandler SweepChange;

       private void setSweep()
        {
            if (SweepChange != null)
                SweepChange(this, new ChartEventArgs(_changeValue/_maxValue,0f));
        }

       #endregion

        /// <summary>
        /// 设置或者返回进度条的颜色
        /// </summary>
        public Color SectorColor
        {
            get { return _sectorColor; }
            set {
                //保存新色-->赋值
                _sectorColor = value;
                //刷新画图-->保持传入值颜色画图
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置或者返回中心圆的颜色
        /// </summary>
        public Color InnerColor
        {
            get { return _innerColor; }
            set {
                //保存新色-->赋值
                _innerColor = value;
                //刷新画图-->保持传入值颜色画图
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置或者返回字体颜色
        /// </summary>
        public Color FontColor
        {
            get { return _fontColor; }
            set {
                //保存新色-->赋值
                _fontColor = value;
                //刷新画图-->保持传入值颜色画图
                this.Invalidate();
            }
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp"></param>
        private void DrawPie(Graphics gp)
        {
            //通过控件的宽和高  创建位图
            Bitmap bp = new Bitmap(this.Width, this.Height);
            //通过将位图作为参数传递给GRAPHICS 从而创建一个与位图关联的Graphics对象
            Graphics g = Graphics.FromImage(bp);
            //设置绘制模式  -->这里是抗锯齿  为了边缘不那么锋利
            g.SmoothingMode = SmoothingMode.HighQuality;

            //1.进度条的旋转角度   可以理解为 标的角度  作为参数传递给 画饼图方法
            float sweepval = _changeValue / _maxValue * 360;

            //2.最初位置即  起始角度 -90
            float startVal = -90;
            
            //Graphics.FillPie 方法 绘制饼图
            SolidBrush sectorBrush = new SolidBrush(SectorColor);
            // The rectangle is Diameter - 1 wide, so the circle's edge stays on the control's last
            // pixel row and column.
            g.FillPie(sectorBrush,
                //Rectangle 表示外观饼图的矩形尺寸与位置-->做为FillPie的第二个参数
                new Rectangle(0, 0, Diameter - 1, Diameter - 1),
                //起始和标的角度是Fillpie第3 4个参数
                startVal,sweepval);
            //由于外部圆和中心圆的中心都在中心点 所以中心圆的X(一个坐标点) 和Y 表示中心圆坐标点里距离左边和右边的距离  计算得出的距离
            //在同一个中心圆 而不同的控件大小是有不同的控件左右边的位置
            int temp = (Diameter - InnerDiameter) / 2;
            // For example, Diameter 150 and InnerDiameter 100 give temp = 25, a 100 px circle at
            // (25, 25) that shares the outer circle's centre.
            Rectangle rec = new Rectangle(temp,temp, InnerDiameter, InnerDiameter);
            //绘制中心椭圆
            using (SolidBrush innerBrush = new SolidBrush(InnerColor)) g.FillEllipse(innerBrush, rec);


            //再写百分数
            //百分数定格  左右居中
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            //绘制百分比％
            Font font = new Font("宋体", 10);//字体大小
            SolidBrush fontBrush = new SolidBrush(_fontColor);
            // sweepval / 36 * 10 is sweepval / 3.6, the percentage; for example, 25 of 100 gives a
            // 90° sweep and the text 25.00%.
            g.DrawString((sweepval / 36 * 10).ToString("F2") + "%",//36转10
                font, fontBrush, rec, format);//然后记得format设置定格

            //将位图绘制到控件上显示
            gp.DrawImage(bp, 0, 0);
            // The bitmap and drawing objects are created anew on every paint and are released once
            // the image has been copied.
            g.Dispose();
            bp.Dispose();
            sectorBrush.Dispose();
            font.Dispose();
            fontBrush.Dispose();
            format.Dispose();
        }
        #region 控制属性事件
        //重绘
        private void SectorProcess_Paint(object sender, PaintEventArgs e)
        {
            DrawPie(e.Graphics);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering is turned on, and Paint is wired to DrawPie.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "SectorProcess";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SectorProcess_Paint);
            this.ResumeLayout(false);
        }
    }
}
