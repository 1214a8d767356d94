/*
 * A panel that draws its background image stretched across its whole area without the default
 * background erase, which reduces flicker.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetAnalyzer.HostSpread
{
    /// <summary>
    /// 重写面板，使其背景图片不闪烁
    /// </summary>
    public class BackGroundPanelTrend : Panel
    {
        /// <summary>
        /// Left empty so the base class never clears the area before OnPaint draws the image.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {//把标准的背景刷除
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            this.DoubleBuffered = true;//双缓冲
            if (this.BackgroundImage != null)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // Scales the full source image to the panel's current width and height.
                e.Graphics.DrawImage(this.BackgroundImage, new System.Drawing.Rectangle(0, 0, this.Width, this.Height), 0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height, GraphicsUnit.Pixel);
            }

            // Raises the Paint event after the image is drawn, so handlers draw on top of it.
            base.OnPaint(e);
        }
    }
}
