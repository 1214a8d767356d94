/*
 * Describes one bar or line entry by type name, colour and size, and offers the static CreatItem
 * factory that sets all three in one call.
 */
using System;
using System.Drawing;

namespace Chart
{
    public class LineBarItem
    {
        public Color BarColor { get; set; }
        public string TypeName { get; set; }

        public Single Size { get; set; }

        public static LineBarItem CreatItem(string TypeName, Color barColor, Single size)
        {
            LineBarItem item = new LineBarItem();
            item.TypeName = TypeName;
            item.BarColor = barColor;
            item.Size = size;
            return item;
        }
    }
}
