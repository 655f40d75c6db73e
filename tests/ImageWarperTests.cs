using System.Drawing;
using Xunit;

public class ImageWarperTests
{
    private static Bitmap Quarters()
    {
        var picture = new Bitmap(40, 30);
        using (Graphics g = Graphics.FromImage(picture))
        {
            g.Clear(Color.Red);
            g.FillRectangle(Brushes.Blue, 20, 0, 20, 15);
            g.FillRectangle(Brushes.Lime, 0, 15, 20, 15);
        }
        return picture;
    }

    [Fact]
    public void WarpingOntoItsOwnBoundsKeepsEveryPixel()
    {
        Bitmap picture = Quarters();
        Bitmap warped = ImageWarper.WarpImage(picture, new Point(0, 0), new Point(40, 0), new Point(0, 30), new Point(40, 30));
        for (int y = 0; y < 30; y++)
            for (int x = 0; x < 40; x++)
                Assert.Equal(picture.GetPixel(x, y).ToArgb(), warped.GetPixel(x, y).ToArgb());
    }

    [Fact]
    public void ATiltedQuadKeepsTheCornerColoursAndLeavesTheOutsideClear()
    {
        Bitmap warped = ImageWarper.WarpImage(Quarters(), new Point(10, 0), new Point(50, 0), new Point(0, 30), new Point(40, 30));
        Assert.Equal(Color.Red.ToArgb(), warped.GetPixel(12, 2).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), warped.GetPixel(46, 2).ToArgb());
        Assert.Equal(Color.Lime.ToArgb(), warped.GetPixel(3, 27).ToArgb());
        Assert.Equal(0, warped.GetPixel(1, 1).A);
    }
}
