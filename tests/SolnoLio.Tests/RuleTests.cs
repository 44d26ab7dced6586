/*
 * Tests two helpers directly, without starting the program: the arrow image's rotation for taskbar
 * positions, and PathEdit.isDirectory.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SolnoLio.Tests
{
    /// <summary>Rules that the program's windows rest on, checked on their own.</summary>
    public class RuleTests
    {
        [Fact]
        public void ArrowPointsLeftAfterTheTaskbarWentTopThenBottomThenLeft()
        {
            using (var parent = new Form())
            using (var arrow = new Arrow(parent))
            {
                // The 2x3 image has a single black pixel at (0,0), so its size and that pixel's
                // position show the direction of the net turn.
                var image = new Bitmap(2, 3);
                image.SetPixel(0, 0, Color.Black);
                var expected = (Bitmap)image.Clone();
                // A clockwise quarter turn maps (x, y) to (2 - y, x), so the black pixel moves to
                // (2, 0) and the size becomes 3x2.
                expected.RotateFlip(RotateFlipType.Rotate90FlipNone);
                ProgramFixture.Field<PictureBox>(arrow, "arrowPic").BackgroundImage = image;

                // These calls change the image in place, and after all three it must equal one
                // quarter turn of the original.
                arrow.rotateImage(TaskbarLocation.Top);
                arrow.rotateImage(TaskbarLocation.Bottom);
                arrow.rotateImage(TaskbarLocation.Left);

                Assert.Equal(expected.Size, image.Size);
                Assert.Equal(expected.GetPixel(2, 0).ToArgb(), image.GetPixel(2, 0).ToArgb());
            }
        }

        [Fact]
        public void IsDirectoryIsFalseForAPathThatDoesNotExist()
        {
            Assert.False(PathEdit.isDirectory(Path.Combine(Path.GetTempPath(), "solnolio-no-such-folder")));
            Assert.True(PathEdit.isDirectory(Path.GetTempPath()));
        }
    }
}
