/*
 * Draws two series side by side in time. On each redraw the picture is shifted right by sp = 1
 * pixel, and each series gets a vertical stroke from the bottom of pic up to its own value, scaled
 * by its own maximum, so every value fills one pixel column. The second series is drawn over the
 * first, so where both reach, its colour covers the first one's unless its alpha lets it through.
 * LineColorAlpch1 and LineColorAlpch2 set those alphas.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Chart
{
    public class FillSmallLineEx : AdaptSmallLineEx
    {
        private System.ComponentModel.IContainer components;

        public FillSmallLineEx()
        {
            InitializeComponent();
            // A 1 px step, used as both the scroll distance and the pen width, makes each value
            // exactly one pixel column.
            sp = 1;
        }
        public int LineColorAlpch1
        {
            get
            {
                return _lineColor1.A;
            }
            set
            {
                // Out-of-range alphas are ignored, and the colour's red, green and blue parts are
                // kept.
                if (value >= 0 && value <= 255)
                {
                    _lineColor1 = Color.FromArgb(value, _lineColor1);
                }
            }
        }

        public int LineColorAlpch2
        {
            get
            {
                return _lineColor2.A;
            }
            set
            {
                if (value >= 0 && value <= 255)
                {
                    _lineColor2 = Color.FromArgb(value, _lineColor2);
                }
            }
        }



        protected override void DrawLine()
        {
            if (pic.Width <= 0 || pic.Height <= 0) return;
            Bitmap bp = new Bitmap(pic.Width, pic.Height);
            Graphics gp = Graphics.FromImage(bp);
            gp.SmoothingMode = SmoothingMode.HighQuality;
            gp.Clear(Color.Transparent);
            if (pic.Image != null)
            {
                Rectangle re = new Rectangle(sp, 0, this.Width - sp, pic.Height);
                gp.DrawImageUnscaledAndClipped(pic.Image, re);
            }
            // Each series uses its own maximum. For example, height 90, _Value1 30 and _maxValue1
            // 60 give v = 45 and p1.Y = 45.
            float v = _Value1 / _maxValue1 * pic.Height;
            float v2 = _Value2 / _maxValue2 * pic.Height;
            Point p1 = new Point(0, (int)(pic.Height - v));
            Point p2 = new Point(0, (int)(pic.Height - v2));
            Point p3 = new Point(0, pic.Height);
            using (Pen pen = new Pen(_lineColor1, sp)) gp.DrawLine(pen, p3, p1);
            // The second series is painted last, so it lies on top where the two strokes overlap.
            using (Pen pen = new Pen(_lineColor2, sp)) gp.DrawLine(pen, p3, p2);
            gp.Dispose();
            // The replaced picture is freed once the new one is shown.
            using (Image old = pic.Image) pic.Image = bp;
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
        /// A container is created so Dispose has one to release.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
