/*
 * A bar chart control. Items are stored by TypeName, and adding a name that already exists adds
 * its Size to the stored item. DrawFrame draws the axes, ticks and unit labels once into
 * BackgroundImage, while DrawLine paints the bars again on every Paint of the pic child, after
 * getMaxValue raises MaxValue if any item reaches it. The layout uses fixed offsets: the Y axis at
 * x = 70, the X axis 15 px above the bottom, and bars from x = 80 with 10 px gaps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    [ToolboxBitmap(typeof(Chart.LineBar), "LineBar.bmp")]
    public class LineBar : UserControl
    {
       
        /// <summary>
        /// Bars are drawn in this dictionary's enumeration order.
        /// </summary>
        private Dictionary<string, LineBarItem> DicBarItemList;
        private bool _isDrawNumbar;
        private bool _isDrawItemName;
        private int _keepBit;
        private System.ComponentModel.IContainer components;
        private PictureBox pic;
        private Color _frameColor = Color.Black;
        private int _maxValue = 100;
        private string _unitStr = "";
        /// <summary>
        /// The numeric format for bar values, built by KeepBit as "F" followed by the digit count.
        /// </summary>
        private string _bitStr = "F0";

        public LineBar()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw| ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            DicBarItemList = new Dictionary<string, LineBarItem>();
            // The frame is drawn at the designer size of 252 x 143 set in InitializeComponent.
            DrawFrame();
 
        }
        /// <summary>
        /// 设置柱状图边框颜色
        /// </summary>
        public Color FrameColor
        {
            get { return _frameColor; }
            set { _frameColor = value; DrawFrame();}
        }

        /// <summary>
        /// 设置柱状图最大值
        /// </summary>
        public int MaxValue
        {
            get { return _maxValue; }
           // The tick labels are redrawn; getMaxValue also calls this setter while bars are being
           // painted.
           set { _maxValue = value; DrawFrame(); }
        }
        /// <summary>
        /// 设置柱状图值单位
        /// </summary>
        public string UnitStr
        {
            get { return _unitStr; }
            set { _unitStr = value; DrawFrame(); }
        }
        /// <summary>
        /// 设置是否绘制柱值
        /// </summary>
        public bool IsDrawNumbar
        {
            get { return _isDrawNumbar; }
            // The values are drawn in pic's Paint handler, so repainting pic is enough.
            set { _isDrawNumbar = value; pic.Invalidate();}
        }
        /// <summary>
        /// 设置是否绘制柱条名
        /// </summary>
        public bool IsDrawItemName
        {
            get { return _isDrawItemName; }
            set { _isDrawItemName = value; pic.Invalidate();}
        }

        /// <summary>
        /// 设置在值后面显示几位小数
        /// </summary>
        public int KeepBit
        {
            set
            {
                _keepBit = value;
                // For example, KeepBit 2 gives "F2", so a Size of 12.5 is shown as 12.50.
                _bitStr = "F"+_keepBit.ToString();
                pic.Invalidate();
            }
            get
            {
                return _keepBit;
            }
        }


        /// <summary>
        /// 添加项
        /// </summary>
        /// <param name="item"></param>
        public void Add(LineBarItem item)
        {
            // For a repeated name, the first item added is kept and its Size grows; the new item's
            // colour is not used.
            if(DicBarItemList.Keys.Contains(item.TypeName))
            {
                DicBarItemList[item.TypeName].Size += item.Size;
            }
            else
            {
                 DicBarItemList.Add(item.TypeName, item);
            }
            // The bars are painted by pic, so pic is the one to repaint.
            pic.Invalidate();
        }
        /// <summary>
        /// 清除所添加的项
        /// </summary>
        public void Clear()
        {
            DicBarItemList.Clear();
            // The maximum goes back to its starting value of 100, because getMaxValue may have
            // raised it.
            _maxValue = 100;
            DrawFrame();
            pic.Invalidate();
        }


        


        /// <summary>
        /// 绘制边框
        /// </summary>
        private void DrawFrame()
        {
            Bitmap bm = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bm);
            Pen pen = new Pen(_frameColor, 2);
            g.DrawLine(pen, new Point(70, this.Height - 15), new Point(70, 0));
            g.DrawLine(pen, new Point(70, this.Height - 15), new Point(this.Width - 5, this.Height - 15));
            //绘制Y轴  和标尺
            int lineValue=_maxValue/5;
            int val=0;
            // For example, height 143 gives (143-30)/5 = 22 px, so ticks sit at y = 128, 106, 84,
            // 62, 40 and 18.
            // Below 35 px the spacing would be 0 or less and the loop would never end: 1 px at least.
            int HSpace=Math.Max((this.Height-30)/5, 1);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment= StringAlignment.Center;
            Font font = new Font("宋体", 9);
            SolidBrush brush = new SolidBrush(_frameColor);
            // Labels go up by lineValue from 0 at the X axis, so with six ticks the top label is 5
            // * lineValue.
            for (int i = this.Height-15; i >= 15; i -= HSpace)
            {
                g.DrawLine(pen, new Point(70 , i), new Point(75, i)); 
                string str=val.ToString()+" "+_unitStr;
              
                // The label is right-aligned to x = 70 and centred on the tick, so it ends at the
                // axis.
                g.DrawString(str, font, brush, new Point(70, i),format);
                val += lineValue;
            }
            font.Dispose();
            brush.Dispose();
            format.Dispose();
            pen.Dispose();
            g.Dispose();
            using (Image old = this.BackgroundImage) this.BackgroundImage = bm;
        }

        /// <summary>
        /// 自定义方法 绘制图
        /// </summary>
        /// <param name="g"></param>
       void DrawLine(Graphics  g)
        {
            //绘制柱
            if (DicBarItemList.Count <= 0) return;
            // This may raise MaxValue, which redraws the tick labels before the bars are measured
            // against it.
            getMaxValue();
            int w=DicBarItemList.Count*10;
            // For example, width 252 and three items give w = 30 and BarWidth = (252 - 85 - 30) /
            // 3 = 45, so the bars start at x = 80, 135 and 190, and the last one ends at 235.
            int BarWidth = (this.Width - 85 - w) / DicBarItemList.Count;//计算和设置柱子的宽度
            int startp = 80;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            Font font = new Font("宋体", 9);
            SolidBrush brush = new SolidBrush(_frameColor);
            Pen pen = new Pen(_frameColor, 1);
            foreach (var item in DicBarItemList)
            {
                // The cast applies to Size before the integer arithmetic, so the fraction is
                // dropped. For example, height 143, maximum 100 and Size 50.7 give 50 * 113 / 100
                // = 56.
                int barheight = (int)item.Value.Size * (Height - 30) / _maxValue;
                // The bar's bottom edge ends just above the 2 px X axis drawn at Height - 15.
                Rectangle rc = new Rectangle(new Point(startp, Height - 16 - barheight), new Size(BarWidth, barheight - 1));
                using (SolidBrush barBrush = new SolidBrush(item.Value.BarColor)) g.FillRectangle(barBrush, rc);
                g.DrawRectangle(pen,rc);

                 int NumberPos=startp+BarWidth/2;
                if(_isDrawNumbar)
                g.DrawString(item.Value.Size.ToString(_bitStr),font,brush,new Point(NumberPos,Height-30-barheight),format);
                if(_isDrawItemName)
                    g.DrawString(item.Value.TypeName, font, brush,new Point(NumberPos,Height-14),format);
                
                startp += BarWidth + 10;
            }
            font.Dispose();
            brush.Dispose();
            pen.Dispose();
            format.Dispose();
        }
        /// <summary>
        /// 获取添加项中的最大值
        /// </summary>
        void getMaxValue()
        {
            // The maximum only rises, to the integer part of a Size plus 10. Afterwards it exceeds
            // every Size, so no bar is taller than the plot. For example, sizes 100 then 130
            // against 100 give 110, then 140.
            foreach (var item in DicBarItemList)
            {
                if (item.Value.Size >= _maxValue)
                {
                    MaxValue = (int)item.Value.Size + 10;
                }
            }
        }

        #region  事件代码

        /// <summary>
        /// 当改变控件时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarGraph_SizeChanged(object sender, EventArgs e)
        {
            // At 65 px or less the frame is not redrawn on a resize.
            if (this.Height > 65)
            {
                DrawFrame();
            }
            
        }
        /// <summary>
        ///改变pic时重新绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Paint(object sender, PaintEventArgs e)
        {
            // Bars are not cached; they are rebuilt on every repaint of pic.
            DrawLine(e.Graphics);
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
        /// pic fills the control and paints the bars; SizeChanged redraws the frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(252, 143);
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            this.pic.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Paint);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pic);
            this.Name = "BarGraph";
            this.Size = new System.Drawing.Size(252, 143);
            this.SizeChanged += new System.EventHandler(this.BarGraph_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
