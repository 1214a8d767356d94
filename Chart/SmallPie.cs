/*
 * A user control that draws a pie chart with a legend from items keyed by type name. Add merges
 * the sizes of items that share a name, and Clear empties the set. Both of these, like a valid
 * Radius change, invalidate the control so that the Paint handler calls DrawPie again. DrawPie
 * renders the slices and the legend into an offscreen bitmap the size of the control, then copies
 * it to the paint surface. Each slice gets a share of 360 degrees in proportion to its size over
 * the total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    public class SmallPie : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Side of the square the pie is drawn in, so it is the pie's diameter; the default of 150
        /// matches the initial control height.
        /// </summary>
        private int _radius = 150;
        Dictionary<string, SmallPieItem> dicSmallPieList;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SmallPie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "SmallPie";
            this.Size = new System.Drawing.Size(250, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SmallPie_Paint);
            this.ResumeLayout(false);

        }

        #endregion
        public SmallPie()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole control after a resize, and the double-buffer styles
            // paint off screen to reduce flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            dicSmallPieList = new Dictionary<string, SmallPieItem>();
        }

        public void Add(SmallPieItem item)
        {
            // When the TypeName is already present, the item's size is added to the stored entry,
            // and the passed object itself is not kept.
            if (dicSmallPieList.Keys.Contains(item.TypeName))
            {
                dicSmallPieList[item.TypeName].Size += item.Size;
            }
            else
            {
                dicSmallPieList.Add(item.TypeName, item);
            }
            this.Invalidate();
        }

        public void Clear()
        {
            dicSmallPieList.Clear();
            this.Invalidate();
        }

        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                // Values outside 1 to 250 are ignored without error; a valid value also sets the
                // control height so that the pie fits vertically.
                if (value > 0 && value <= 250)
                {
                    _radius = value;
                    this.Height = value;
                    this.Invalidate();
                }
            }

        }

        private void DrawPie(Graphics g)
        {
            // Nothing is drawn with no items or a total size of zero or less, which also keeps the
            // divisions below away from zero.
            if (dicSmallPieList.Count <= 0)
            {
                return;
            }
            double totalSize = 0;
            foreach (var item in dicSmallPieList)
            {
                totalSize += item.Value.Size;
            }
            if (totalSize <= 0)
            {
                return;
            }

            

            Rectangle rt = new Rectangle(0, 0, _radius, _radius);
            Bitmap img = new Bitmap(this.Width, this.Height);
            Graphics imgGraphics = Graphics.FromImage(img);
            imgGraphics.SmoothingMode = SmoothingMode.HighQuality;
            // Slices start at 0 degrees and sweep clockwise; sizes 1 and 3 give sweeps of 90 and
            // 270, ending at 360.
            float currentAngle = 0;
            float sweepAngle = 0;
            foreach (var item in dicSmallPieList)
            {
                sweepAngle = (float)((item.Value.Size / totalSize) * 360);
                using (SolidBrush brush = new SolidBrush(item.Value.FlabellateColor)) imgGraphics.FillPie(brush, rt, currentAngle, sweepAngle);
                imgGraphics.DrawPie(Pens.White, rt, currentAngle, sweepAngle);
                currentAngle += sweepAngle;
            }


            Font font = new Font("宋体", 9);
            // The legend starts 10 pixels right of the pie; each row has a 10 by 10 swatch, with
            // its text starting 15 pixels right of the swatch's left edge.
            int leftStartPostion = _radius + 10;
            int topStartPostion = 0;
            string percentage;
            string str;
            SizeF sizeStr;
            foreach (var item in dicSmallPieList)
            {
                SolidBrush brush = new SolidBrush(item.Value.FlabellateColor);
                imgGraphics.FillRectangle(brush, leftStartPostion, topStartPostion * 20 + 10, 10, 10);
                // A size of 1 out of a total of 4 yields "25.00%".
                percentage = string.Format("{0:0.00}", item.Value.Size / totalSize * 100) + "%";
                // The text is padded with null characters to 16 characters before it is measured,
                // and that measured width feeds the column shift below.
                str = (item.Value.TypeName + ":" + percentage).PadRight(16, '\0');
                sizeStr = imgGraphics.MeasureString(str, font);
                imgGraphics.DrawString(str, font, brush, leftStartPostion + 15, topStartPostion * 20 + 10);
                brush.Dispose();
                topStartPostion++;
                // Legend rows are 20 pixels apart. With radius 150, a new column starts after 7
                // rows and is shifted by the last text's width plus 10.
                if (topStartPostion * 20 + 20 > _radius)
                {
                    // The shift uses the width measured for the row just drawn, which is the last
                    // row of the column.
                    leftStartPostion = leftStartPostion + (int)(sizeStr.Width + 10);
                    topStartPostion = 0;
                }
            }  


            // The finished bitmap is copied at the control's origin, then the bitmap, its graphics
            // and the font are released.
            g.DrawImage(img, new Point(0, 0));
            imgGraphics.Dispose();
            img.Dispose();
            font.Dispose();
        }
        private void SmallPie_Paint(object sender, PaintEventArgs e)
        {
            DrawPie(e.Graphics);
        }


    }
}
