/*
 * Paints each GradientPainter helper into a fresh 100x100 bitmap through a PaintEventArgs built on
 * its Graphics, then samples pixels near the ends of the gradient. Angle 0 runs left to right and
 * 90 runs top to bottom. Colors are compared with a tolerance because gradient edge pixels need
 * not hit the end colors exactly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class GradientPainterTests
{
    static Bitmap Paint(Action<PaintEventArgs> fill)
    {
        var bitmap = new Bitmap(100, 100);
        using (var g = Graphics.FromImage(bitmap))
        {
            fill(new PaintEventArgs(g, new Rectangle(0, 0, 100, 100)));
        }
        return bitmap;
    }

    /// <summary>
    /// Sums the absolute R, G and B differences and ignores alpha; for example (250,0,10) against
    /// Red (255,0,0) gives 5+0+10=15, which passes.
    /// </summary>
    static void AssertNear(Color expected, Color actual)
    {
        Assert.InRange(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B), 0, 16);
    }

    [Fact]
    public void FillGradientRectangleRunsAlongTheAngle()
    {
        // The rectangle starts at y=20 with height 80, so its last row is y=99.
        var bitmap = Paint(e => GradientPainter.FillGradientRectangle(0, 20, 100, 80, Color.Red, Color.Blue, 90f, e));

        // A new Bitmap starts fully transparent, so alpha 0 at y=10 shows nothing was painted
        // above the rectangle.
        Assert.Equal(0, bitmap.GetPixel(50, 10).A);
        AssertNear(Color.Red, bitmap.GetPixel(50, 20));
        AssertNear(Color.Blue, bitmap.GetPixel(50, 99));
    }

    [Fact]
    public void FillControlGradientCoversTheControl()
    {
        var panel = new Panel { Width = 100, Height = 100 };
        var bitmap = Paint(e => GradientPainter.FillControlGradient(panel, Color.Red, Color.Blue, 0f, e));

        AssertNear(Color.Red, bitmap.GetPixel(0, 50));
        AssertNear(Color.Blue, bitmap.GetPixel(99, 50));
    }

    [Fact]
    public void FillToolStripTextBoxGradientCoversTheItem()
    {
        var box = new ToolStripTextBox { Width = 100 };
        var bitmap = Paint(e => GradientPainter.FillToolStripTextBoxGradient(box, Color.Red, Color.Blue, 0f, e));

        AssertNear(Color.Red, bitmap.GetPixel(0, 0));
        AssertNear(Color.Blue, bitmap.GetPixel(99, 0));
    }

    [Fact]
    public void ZeroWidthControlThrows()
    {
        var panel = new Panel { Width = 0, Height = 100 };

        // A zero-width control must raise ArgumentException rather than silently paint nothing.
        Assert.Throws<ArgumentException>(() => Paint(e => GradientPainter.FillControlGradient(panel, Color.Red, Color.Blue, 0f, e)));
    }
}
