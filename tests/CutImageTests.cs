using System.Drawing;
using QualaNia.Codes.Common;
using Xunit;

namespace QualaNia.Tests
{
    /// <summary>
    /// The chain that the save runs: the screen kept as bytes, read back and cropped at the selection.
    /// </summary>
    public class CutImageTests
    {
        [Fact]
        public void KeptBytesAreCroppedToTheRegion()
        {
            Bitmap screen = new Bitmap(40, 30);
            using (Graphics graphics = Graphics.FromImage(screen))
            {
                graphics.Clear(Color.Red);
                graphics.FillRectangle(Brushes.Blue, 20, 0, 20, 30);
            }

            Bitmap kept = BitmapConvert.ByteToBitmap(BitmapConvert.BitmapToByte(screen));
            Bitmap cut = BitmapConvert.CopyBitmap(kept, 10, 5, 30, 25);

            Assert.Equal(new Size(40, 30), kept.Size);
            Assert.True(kept.GetPixel(5, 15).R > 200 && kept.GetPixel(35, 15).B > 200);
            // The right and bottom edges are exclusive.
            Assert.Equal(new Size(20, 20), cut.Size);
            Assert.Equal(kept.GetPixel(10, 5), cut.GetPixel(0, 0));
            Assert.Equal(kept.GetPixel(29, 24), cut.GetPixel(19, 19));
        }

        [Fact]
        public void NoBitmapGivesNoBytes()
        {
            Assert.Null(BitmapConvert.BitmapToByte(null));
        }
    }
}
