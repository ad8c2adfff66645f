/*
 * Checks how a DoubleBufferedProgressBar paints by drawing it into a bitmap and sampling colours
 * along its middle row, and checks through a subclass that DoubleBufferedPanel uses an off-screen
 * buffer. Each test builds a fresh bar from Bar(), so no setting carries between tests.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DoubleBuffered.Tests {
    public class ControlTests {
        // The colour the bar paints at x, halfway down.
        static Color Pixel( DoubleBufferedProgressBar bar, int x) {
            var bitmap = new Bitmap( bar.Width, bar.Height);
            bar.DrawToBitmap( bitmap, new Rectangle( 0, 0, bar.Width, bar.Height));
            // Sampling at mid-height keeps the probe off the top and bottom rows.
            return bitmap.GetPixel( x, bar.Height / 2);
        }

        static DoubleBufferedProgressBar Bar() {
            // Width 202 with Value 50 puts the fill's end near x = 100, which the first test
            // probes on both sides.
            return new DoubleBufferedProgressBar { Width = 202, Height = 10, Value = 50 };
        }

        [Fact]
        public void BarFillsValueShareOfWidthInsideInset() {
            var bar = Bar();
            Assert.Equal( Color.DimGray.ToArgb(), Pixel( bar, 0).ToArgb());
            Assert.Equal( Color.Firebrick.ToArgb(), Pixel( bar, 1).ToArgb());
            Assert.Equal( Color.Firebrick.ToArgb(), Pixel( bar, 99).ToArgb());
            Assert.Equal( Color.DimGray.ToArgb(), Pixel( bar, 100).ToArgb());
        }

        [Fact]
        public void EmptyRangePaintsNoFill() {
            var bar = Bar();
            // An empty range must leave x = 1, where any fill would start, unfilled.
            bar.Maximum = bar.Minimum;
            Assert.Equal( Color.DimGray.ToArgb(), Pixel( bar, 1).ToArgb());
        }

        [Fact]
        public void NewForeColorPaintsTheFill() {
            var bar = Bar();
            bar.ForeColor = Color.Lime;
            Assert.Equal( Color.Lime.ToArgb(), Pixel( bar, 50).ToArgb());
        }

        class PanelProbe : DoubleBufferedPanel {
            /// <summary>
            /// GetStyle is protected, so only a subclass can read it.
            /// </summary>
            public bool Buffered => DoubleBuffered && GetStyle( ControlStyles.OptimizedDoubleBuffer);
        }

        [Fact]
        public void PanelPaintsThroughOffScreenBuffer() {
            Assert.True( new PanelProbe().Buffered);
        }
    }
}
