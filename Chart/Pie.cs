/*
 * Draws a two-level donut chart of seven values at a fixed position, as the control's background
 * image. An outer ring splits the total into the sum of the first five values, the sixth value and
 * the seventh value. A smaller inner pie drawn on top splits the same total into the first five
 * values, so its slices fill the angle of the first outer slice. Each non-empty slice gets a
 * leader line and a colored marker with its label and percentage, and a white disk covers the
 * middle. SmallPieItem is a separate holder of a color, a type name and a size, built through
 * CreatItem.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    [ToolboxBitmap(typeof(Pie), "Pie.bmp")]
    public partial class Pie : UserControl
    {
        System.Drawing.Font font = new Font(new FontFamily("宋体"), 9);

        /// <summary>
        /// Labels for the three outer slices, matched by index to colorArry: the sum of values[0]
        /// to values[4], then values[5], then values[6].
        /// </summary>
        string[] poStr = new string[] { "IP:", "ARP:", "Others:" };

        Color[] colorArry = new Color[]{
            Color.Teal,
            Color.Orange,
            Color.Maroon
        };

        /// <summary>
        /// Labels for the five inner slices, matched by index to colorArry2 and to values[0] to
        /// values[4].
        /// </summary>
        string[] poStr2 = new string[] { "TCP:", "UDP:", "ICMP:", "IGMP：", "Others：" };

        Color[] colorArry2 = new Color[]{
            Color.Green,
            Color.Blue,
                             Color.Yellow,
                             Color.SeaGreen,
                             Color.Red
        };

        public Pie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// values needs at least seven entries, and every angle and percentage is taken against the
        /// sum of all entries. A zero total returns at once and leaves the current chart in place.
        /// </summary>
        public void DarwPie(float[] values)
        {
            float total = values.Sum();
            if (total == 0)
                return;
       
            // The layout is fixed: a 200-pixel circle at (150, 50) with its center at (250, 150),
            // which fits the default size of 500 by 300.
            Point point = new System.Drawing.Point(150, 50);//从该坐标开始画饼图
            int diameter = 200;//直径
            int centerX = diameter / 2 + point.X;//圆心
            int centerY = diameter / 2 + point.Y;

            // 创建一个Bitmap，作为绘图基础  
            Bitmap map = new Bitmap(this.Width, this.Height);
            Graphics graph = Graphics.FromImage(map);
            graph.Clear(Color.Transparent);//用背景色清除画板 
            graph.SmoothingMode = SmoothingMode.HighQuality;//设置图像平滑处理模式  

            Pen pen = new Pen(Color.White, 2);

            Pen p = new Pen(Color.Black, 1);

            //画第三层
            float total2 = values.Take(5).Sum();

            //创建一个数组，保存总和和各值
            float[] valueArry2 = new float[] { total2, values[5], values[6] };

            float percent = 0;
            float startAngle = 0;
            // Slices are laid out clockwise from 0 degrees, each taking value / total * 360
            // degrees; e.g. values 30, 10, 0, 0, 0, 40, 20 give outer slices of 144, 144 and 72
            // degrees.
            for (int i = 0; i < 3; i++)
            {
                percent = valueArry2[i] / total * 360;
                // An empty slice is skipped, so it gets neither a fill nor a label.
                if (percent == 0)
                    continue;
                //填充饼图
                graph.FillPie(new SolidBrush(colorArry[i]), new Rectangle(point.X, point.Y, diameter, diameter), startAngle, percent);
                //设置边框
                graph.DrawPie(pen, new Rectangle(point.X, point.Y, diameter, diameter), startAngle, percent);
                //
                //Pie of Rectangle
                //这一部分是设置数据标注，一条线的起点和终点，及线上的图例
                //
                int space = 50;//标注线的长度
                // The leader line follows the middle angle of the slice from radius 90 out to
                // radius 140; because y grows downward, a slice from 0 to 90 degrees gets a line
                // toward the lower right.
                double lineAngle = (percent / 2 + startAngle) * Math.PI / 180;//中线的弧度
                float rx = diameter / 2 - 10;//中线的x半径
                int sx = (int)(centerX + rx * Math.Cos(lineAngle));
                int sy = (int)(centerY + rx * Math.Sin(lineAngle));
                int ex = (int)(centerX + (rx + space) * Math.Cos(lineAngle));
                int ey = (int)(centerY + (rx + space) * Math.Sin(lineAngle));
                int legendSpace = 30;//线上图例的间距

                graph.DrawLine(p, sx, sy, ex, ey);

                string percentStr = string.Format("{0:0.00}", valueArry2[i] / total * 100) + "%";//计算百分比
                StringFormat format = new StringFormat();
                // An end point on or left of the center gets a leftward leg with right-aligned
                // text; any other gets a rightward leg with left-aligned text, so labels grow away
                // from the pie.
                if (ex <= centerX)
                {
                    graph.DrawLine(p, ex, ey, ex - legendSpace, ey);
                    graph.FillRectangle(new SolidBrush(colorArry[i]), new Rectangle(ex - legendSpace - 3, ey - 3, 6, 6));
                    format.Alignment = StringAlignment.Far; //左边显示时用右对齐
                    graph.DrawString(poStr[i] + percentStr, font, new SolidBrush(Color.Black), new PointF(ex - legendSpace - 5, ey - 5), format);
                }
                else
                {
                    graph.DrawLine(p, ex, ey, ex + legendSpace, ey);
                    graph.FillRectangle(new SolidBrush(colorArry[i]), new Rectangle(ex + legendSpace - 3, ey - 3, 6, 6));
                    format.Alignment = StringAlignment.Near;//右边显示时用左对齐
                    graph.DrawString(poStr[i] + percentStr, font, new SolidBrush(Color.Black), new PointF(ex + legendSpace + 5, ey - 5), format);
                }
                startAngle += percent;
            }

            //画第二层
            int space2 = 20;//第二层直径比第三层直径小的部分（上下左右规格的宽度）
            // The inner pie restarts at 0 degrees over the same total, so its five slices together
            // cover exactly the first outer slice.
            percent = 0;
            startAngle = 0;
            for (int i = 0; i < 5; i++)
            {
                percent = values[i] / total * 360;
                if (percent == 0)
                    continue;
                //填充饼图
                graph.FillPie(new SolidBrush(colorArry2[i]), new Rectangle(point.X + space2, point.Y + space2, diameter - 2 * space2, diameter - 2 * space2), startAngle, percent);
                //设置边框
                graph.DrawPie(pen, new Rectangle(point.X + space2, point.Y + space2, diameter - 2 * space2, diameter - 2 * space2), startAngle, percent);
                //
                //Pie of Angle
                //这一部分是设置数据标注，一条线的起点和终点，及线上的图例
                //
                int space3 = 30;//线上图例的间距
                int space4 = 70;//标注线的长度
                double lineAngle = (percent / 2 + startAngle) * Math.PI / 180;//中线的弧度
                // Inner leader lines start at radius 60, inside the inner pie, and end at radius
                // 130, beyond the outer edge.
                float radius = diameter / 2 - 40;//中线的半径
                int sx = (int)(centerX + radius * Math.Cos(lineAngle));
                int sy = (int)(centerY + radius * Math.Sin(lineAngle));
                int ex = (int)(centerX + (radius + space4) * Math.Cos(lineAngle));
                int ey = (int)(centerY + (radius + space4) * Math.Sin(lineAngle));
                int legendSpace = space3;

                graph.DrawLine(p, sx, sy, ex, ey);

                string percentStr = string.Format("{0:0.00}", values[i] / total * 100) + "%";//计算百分比
                StringFormat format = new StringFormat();
                if (ex <= centerX)
                {
                    graph.DrawLine(p, ex, ey, ex - legendSpace, ey);
                    graph.FillRectangle(new SolidBrush(colorArry2[i]), new Rectangle(ex - legendSpace - 3, ey - 3, 6, 6));
                    format.Alignment = StringAlignment.Far; //左边显示时用右对齐
                    graph.DrawString(poStr2[i] + percentStr, font, new SolidBrush(Color.Black), new PointF(ex - legendSpace - 5, ey - 5), format);
                }
                else
                {
                    graph.DrawLine(p, ex, ey, ex + legendSpace, ey);
                    graph.FillRectangle(new SolidBrush(colorArry2[i]), new Rectangle(ex + legendSpace - 3, ey - 3, 6, 6));
                    format.Alignment = StringAlignment.Near;//右边显示时用左对齐
                    graph.DrawString(poStr2[i] + percentStr, font, new SolidBrush(Color.Black), new PointF(ex + legendSpace + 5, ey - 5), format);
                }
                startAngle += percent;
            }

            // A 40-pixel white disk centered on (250, 150) covers the middle of both levels.
            graph.FillEllipse(new SolidBrush(Color.White), new Rectangle(point.X + 80, point.Y + 80, 40, 40));
            // Each call builds a whole new bitmap and replaces the shown chart with it, freeing the
            // old one.
            graph.Dispose();
            using (Image old = this.BackgroundImage) this.BackgroundImage = map;
        }

        /// <summary>
        /// Removes the chart image and frees it.
        /// </summary>
        public void Clear()
        {
            using (Image old = this.BackgroundImage) this.BackgroundImage = null;
        }
    }

    /// <summary>
    /// 最小的饼图实例类——用于小饼图（复数）组合成一个大饼图的情形。
    /// </summary>
    public  class SmallPieItem
    {
        /// <summary>
        /// 外部要保证该小饼图的颜色与大饼图的颜色相同
        /// </summary>
        public Color FlabellateColor { get; set; }

        /// <summary>
        /// 小饼图的类型名
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 饼图的大小——外部会根据该大小归一化处理
        /// </summary>
        public float Size { get; set; }

        /// <summary>
        /// 生成新的小饼图实例
        /// </summary>
        /// <param name="TypeName">类型名</param>
        /// <param name="flabellateColor">颜色值</param>
        /// <param name="size">饼图的大小</param>
        /// <returns>小饼图实例</returns>
        public static SmallPieItem CreatItem(string TypeName, Color flabellateColor, float size)
        {
            // Copies the three arguments into a new item without checking them.
            SmallPieItem it = new SmallPieItem();
            it.TypeName = TypeName;
            it.FlabellateColor = flabellateColor;
            it.Size = size;

            return it;
        }
    }
}
