/*
 * Draws a horizontal progress bar from double-precision minimum, maximum and value. It fills the
 * foreground colour over the back colour. Each property setter stores its value and invalidates
 * the control, so OnPaint redraws. ForeColor also replaces the cached brush that OnPaint fills
 * with.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DoubleBuffered {
    public class DoubleBufferedProgressBar: Control {
        private double value;
        private double minimum;
        private double maximum;

        public DoubleBufferedProgressBar() : base() {

            // OnPaint does all the drawing, and ResizeRedraw repaints the whole bar on resize
            // because the fill length scales with Width.
            SetStyle( ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // The bar only displays progress and cannot be selected.
            SetStyle( ControlStyles.Selectable, false);

            minimum = 0.0;
            maximum = 100.0;
            value = 0.0;

            BackColor = Color.DimGray;
            // Setting ForeColor here creates the brush that OnPaint and Dispose rely on.
            ForeColor = Color.Firebrick;
        }

        public double Value {
            get {
                return value;
            }
            set {
                this.value = value;
                Invalidate();
            }
        }
        public double Minimum {
            get {
                return minimum;
            }
            set {
                minimum = value;
                Invalidate();
            }
        }
        public double Maximum {
            get {
                return maximum;
            }
            set {
                maximum = value;
                Invalidate();
            }
        }
        private SolidBrush foreBrush;
        public override Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
                if( foreBrush != null) {
                    foreBrush.Dispose();
                }
                foreBrush = new SolidBrush(base.ForeColor);
                Invalidate();
            }
        }
        protected override void Dispose( bool disposing) {
            // Releases the brush's GDI handle with the bar, not at finalization.
            if( disposing) {
                foreBrush.Dispose();
            }
            base.Dispose( disposing);
        }
        protected override void OnPaint(PaintEventArgs e) {
            double range = Maximum - Minimum;
            // A zero or inverted range draws no fill, so no division by such a range happens.
            if( range > 0) {
                // The fill spans the value's fraction of Width, inset 1 pixel per side; e.g. Width
                // 202, range 0–100, Value 50 gives 101 - 2 = 99.
                var fillRect = new RectangleF( 1, 1, (float)( Width * (Value - Minimum) / range )- 2, Height - 2);
                e.Graphics.FillRectangle( foreBrush, fillRect);
            }

            base.OnPaint(e);
        }
    }
}
