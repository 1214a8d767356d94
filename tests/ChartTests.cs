using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Chart;
using Xunit;

// Jobs C1 to C10: each control draws what it is given (run under Xvfb).
public class ChartTests
{
    // The curve image that a line control keeps in its PictureBox "pic".
    static Bitmap Picture(Control control)
    {
        return (Bitmap)control.Controls.OfType<PictureBox>().Single(p => p.Name == "pic").Image;
    }

    // The row of a value on a curve of the given height: measured up from the bottom edge.
    // (The controls scale with the font, so heights are read from the control, not assumed.)
    static int Y(float value, float max, int height)
    {
        return (int)(height - value / max * height);
    }

    // True when a pixel within two rows of (x, y) shows the colour (its alpha aside).
    static bool Drawn(Bitmap image, int x, int y, Color color)
    {
        for (int row = Math.Max(0, y - 2); row <= Math.Min(image.Height - 1, y + 2); row++)
        {
            Color p = image.GetPixel(x, row);
            if (p.A > 40 && Math.Abs(p.R - color.R) < 60 && Math.Abs(p.G - color.G) < 60 && Math.Abs(p.B - color.B) < 60)
                return true;
        }
        return false;
    }

    static bool EmptyAbove(Bitmap image, int bottom)
    {
        for (int y = 0; y < bottom; y++)
            for (int x = 0; x < image.Width; x++)
                if (image.GetPixel(x, y).A != 0)
                    return false;
        return true;
    }

    static Bitmap Shot(Control control)
    {
        var shot = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(shot, new Rectangle(0, 0, control.Width, control.Height));
        return shot;
    }

    [Fact]
    public void SmallLineDrawsHalfItsMaximumAtHalfTheHeightAndClearStartsAgainFromZero()
    {
        var line = new SmallLine();
        line.ChangeValue = 50;
        line.ChangeValue = 50;
        // The newest point is at the left edge, 50 of 100 at half the height.
        int h = Picture(line).Height;
        Assert.True(Drawn(Picture(line), 2, h / 2, Color.Blue));
        Assert.False(Drawn(Picture(line), 2, h / 4, Color.Blue));

        line.ChangeValue = 100;
        line.Clear();
        line.ChangeValue = 0;
        Assert.True(EmptyAbove(Picture(line), h - 5));
    }

    [Fact]
    public void SmallLineExDrawsBothCurves()
    {
        var line = new SmallLineEx();
        line.ChangeValue(50, 25);
        line.ChangeValue(50, 25);
        int h = Picture(line).Height;
        Assert.True(Drawn(Picture(line), 2, Y(50, 100, h), Color.Blue));
        Assert.True(Drawn(Picture(line), 2, Y(25, 100, h), Color.Yellow));
    }

    [Fact]
    public void SmallLineSideDrawsOnTheChosenSideAndClearStartsAgainFromZero()
    {
        var line = new SmallLineSide();
        line.ChangeValue(50, 25, false);
        line.ChangeValue(50, 25, false);
        // The newest point is at the right edge.
        Bitmap image = Picture(line);
        int h = image.Height, right = image.Width - 3;
        Assert.True(Drawn(image, right, Y(50, 100, h), Color.Blue));
        Assert.True(Drawn(image, right, Y(25, 100, h), Color.Yellow));
        Assert.False(Drawn(image, 2, Y(50, 100, h), Color.Blue));

        line.ChangeValue(100, 100, true);
        line.Clear();
        line.ChangeValue(0, 0, true);
        Assert.True(EmptyAbove(Picture(line), h - 5));
    }

    [Fact]
    public void AdaptSmallLineRaisesItsMaximumAndSqueezesTheOldCurve()
    {
        var line = new AdaptSmallLine();
        float max = 0;
        line.MaxValueChange += (s, e) => max = e.MaxValue1;
        line.ChangeValue = 50;
        line.ChangeValue = 50;
        line.ChangeValue = 200;
        // 200 over 100 gives 300 (half as much again); the old 50 now stands where 50 of 300 does.
        Assert.Equal(300, max);
        Assert.Equal(300, line.MaxValue);
        Assert.True(Drawn(Picture(line), 8, Y(50, 300, Picture(line).Height), Color.Blue));
    }

    [Fact]
    public void FillSmallLineFillsUnderTheCurve()
    {
        var line = new FillSmallLine();
        line.ChangeValue = 50;
        // The stroke runs from the bottom edge up to half the height.
        Bitmap image = Picture(line);
        int h = image.Height;
        Assert.True(Drawn(image, 5, h * 3 / 4, Color.Blue));
        Assert.True(Drawn(image, 5, h / 2 + 3, Color.Blue));
        Assert.False(Drawn(image, 5, h / 4, Color.Blue));
    }

    [Fact]
    public void AdaptSmallLineExRaisesBothMaximaAndSqueezesTheOldCurves()
    {
        var line = new AdaptSmallLineEx();
        ChartEventArgs args = null;
        line.MaxValueChange += (s, e) => args = e;
        line.ChangeValue(50, 50);
        line.ChangeValue(50, 50);
        line.ChangeValue(50, 200);
        Assert.Equal(300, args.MaxValue1);
        Assert.Equal(300, args.MaxValue2);
        // The old 50 now stands where 50 of 300 does.
        Assert.True(Drawn(Picture(line), 8, Y(50, 300, Picture(line).Height), Color.Yellow));
    }

    [Fact]
    public void FillSmallLineExFillsUnderBothCurves()
    {
        var line = new FillSmallLineEx();
        for (int i = 0; i < 10; i++)
            line.ChangeValue(50, 20);
        // The first fill (blue) reaches 50 of 100, the second (yellow) 20 of 100 and lies over the first.
        Bitmap image = Picture(line);
        int h = image.Height;
        Color middle = image.GetPixel(5, Y(35, 100, h)), low = image.GetPixel(5, Y(10, 100, h));
        Assert.True(middle.A > 0 && middle.B > middle.R);
        Assert.True(low.A > 0 && low.R > low.B);
        Assert.Equal(0, image.GetPixel(5, Y(75, 100, h)).A);
    }

    [Fact]
    public void AdaptSmallLineSideSqueezesTheOldCurveOnItsSide()
    {
        var line = new AdaptSmallLineSide();
        ChartEventArgs args = null;
        line.MaxValueChange += (s, e) => args = e;
        line.ChangeValue(50, 50, false);
        line.ChangeValue(50, 50, false);
        line.ChangeValue(200, 50, false);
        Assert.Equal(300, args.MaxValue1);
        Assert.Equal(300, args.MaxValue2);
        // The old 50 now stands, squeezed, where 50 of 300 does, left of the newest segment.
        Bitmap image = Picture(line);
        int y = Y(50, 300, image.Height);
        Assert.True(Enumerable.Range(y - 2, 5).Any(row => image.GetPixel(image.Width - 8, row).A > 0));
        Assert.False(Drawn(image, 5, y, Color.Yellow));
    }

    [Fact]
    public void LineBarSumsARepeatedNameAndShowsTheUnit()
    {
        var bar = new LineBar();
        bar.Add(LineBarItem.CreatItem("TCP", Color.Green, 30));
        bar.Add(LineBarItem.CreatItem("TCP", Color.Red, 45));
        // One bar of 75 of 100: 75 * (height - 30) / 100 px up from the axis at height - 16.
        var pic = bar.Controls.OfType<PictureBox>().Single();
        Bitmap shot = Shot(pic);
        int top = pic.Height - 16 - 75 * (pic.Height - 30) / 100;
        Assert.True(Drawn(shot, 150, top + 4, Color.Green));
        Assert.False(Drawn(shot, 150, top - 8, Color.Green));

        // The axis labels read "value unit": with a unit they take more ink left of the axis.
        Func<int> labelInk = () =>
        {
            var frame = (Bitmap)bar.BackgroundImage;
            int ink = 0;
            for (int x = 0; x < 66; x++)
                for (int y = 0; y < frame.Height; y++)
                    if (frame.GetPixel(x, y).A > 0) ink++;
            return ink;
        };
        int withoutUnit = labelInk();
        bar.UnitStr = "KB";
        Assert.True(labelInk() > withoutUnit);
    }

    [Fact]
    public void LineBarRepaintsItsBarsOnAddAndDrawsItsFrameAtAnyHeight()
    {
        using (var form = new Form())
        {
            // On a background of its own colour, pic is repainted only when it is itself invalidated.
            var bar = new LineBar { BackColor = Color.White };
            form.Controls.Add(bar);
            form.Show();
            var pic = bar.Controls.OfType<PictureBox>().Single();
            int invalidated = 0;
            pic.Invalidated += (s, e) => invalidated++;
            bar.Add(LineBarItem.CreatItem("UDP", Color.Blue, 10));
            Assert.True(invalidated > 0);
        }
        // 30 to 34 px leave no room between ticks; the frame is drawn all the same.
        var small = new LineBar { Height = 32 };
        Assert.True(System.Threading.Tasks.Task.Run(() => small.MaxValue = 50).Wait(10000));
    }

    // The line controls are fed once a second for as long as the program runs.
    [Fact]
    public void EachUpdateFreesThePictureItReplaces()
    {
        var smallLine = new SmallLine();
        var adaptEx = new AdaptSmallLineEx();
        var adaptSide = new AdaptSmallLineSide();
        var fill = new FillSmallLine();
        var fillEx = new FillSmallLineEx();
        var updates = new Tuple<Control, Action>[]
        {
            Tuple.Create<Control, Action>(smallLine, () => smallLine.ChangeValue = 50),
            Tuple.Create<Control, Action>(adaptEx, () => adaptEx.ChangeValue(50, 20)),
            Tuple.Create<Control, Action>(adaptSide, () => adaptSide.ChangeValue(50, 20, true)),
            Tuple.Create<Control, Action>(adaptSide, () => adaptSide.ChangeValue(50, 20, false)),
            Tuple.Create<Control, Action>(fill, () => fill.ChangeValue = 50),
            Tuple.Create<Control, Action>(fillEx, () => fillEx.ChangeValue(50, 20)),
        };
        foreach (var update in updates)
        {
            update.Item2();
            Bitmap old = Picture(update.Item1);
            update.Item2();
            // A freed bitmap has no size to give.
            Assert.Throws<ArgumentException>(() => old.Width);
        }
    }

    [Fact]
    public void AValueAboveTheMaximumWithNoRoomToDrawIsTakenWithoutError()
    {
        var line = new AdaptSmallLine { Size = new Size(0, 0) };
        line.ChangeValue = 200;
        var lineEx = new AdaptSmallLineEx { Size = new Size(0, 0) };
        lineEx.ChangeValue(200, 200);
        var side = new AdaptSmallLineSide { Size = new Size(0, 0) };
        side.ChangeValue(200, 200, true);
    }

    [Fact]
    public void PieDrawsItsRings()
    {
        var pie = new Pie();
        // TCP 1, UDP 1, ARP 2: the outer ring is IP (teal) 0-180 degrees and ARP (orange) 180-360;
        // the inner ring TCP (green) 0-90 and UDP (blue) 90-180. Centre (250, 150).
        pie.DarwPie(new float[] { 1, 1, 0, 0, 0, 2, 0 });
        var image = (Bitmap)pie.BackgroundImage;
        Assert.True(Drawn(image, 313, 213, Color.Teal));
        Assert.True(Drawn(image, 205, 72, Color.Orange));
        Assert.True(Drawn(image, 285, 185, Color.Green));
        Assert.True(Drawn(image, 215, 185, Color.Blue));
    }

    [Fact]
    public void SmallPieDrawsSectorsAndWrapsItsLegendWithinItsHeight()
    {
        var pie = new SmallPie { Width = 600, Radius = 150 };
        pie.Add(SmallPieItem.CreatItem("A", Color.Red, 1));
        pie.Add(SmallPieItem.CreatItem("B", Color.Blue, 3));
        Color[] others = { Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Gray, Color.Magenta, Color.Lime };
        for (int i = 0; i < others.Length; i++)
            pie.Add(SmallPieItem.CreatItem("C" + i, others[i], 0.0001f));
        Bitmap shot = Shot(pie);
        // Radius 150, centre (75, 75): A takes 0-90 degrees, B the rest.
        Assert.True(Drawn(shot, 110, 110, Color.Red));
        Assert.True(Drawn(shot, 25, 75, Color.Blue));
        // Nine legend rows of 20 px do not fit in 150 px: the last ones go to a second column.
        bool lastShown = false;
        for (int x = 160; x < shot.Width; x++)
            for (int y = 0; y < shot.Height; y++)
                lastShown |= shot.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb();
        Assert.True(lastShown);
    }

    [Fact]
    public void SectorProcessRepaintsWithTheNewPercentageWhenMaxValueChanges()
    {
        using (var form = new Form())
        {
            var sector = new SectorProcess();
            form.Controls.Add(sector);
            form.Show();
            float sweep = -1;
            int invalidated = 0;
            sector.SweepChange += (s, e) => sweep = e.MaxValue1;
            sector.Invalidated += (s, e) => invalidated++;
            sector.ChangeValue = 25;
            Assert.Equal(0.25f, sweep);
            // 25 of 100 sweeps from 12 to 3 o'clock: the lower right of the ring stays empty.
            Assert.False(Drawn(Shot(sector), 120, 120, Color.Black));

            invalidated = 0;
            sector.MaxValue = 50;
            Assert.Equal(0.5f, sweep);
            Assert.True(invalidated > 0);
            Assert.True(Drawn(Shot(sector), 120, 120, Color.Black));
        }
    }
}
