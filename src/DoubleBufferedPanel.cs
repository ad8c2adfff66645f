/*
 * A Panel that enables double buffering once, in its constructor.
 */
using System.Windows.Forms;

namespace DoubleBuffered {
    public class DoubleBufferedPanel : Panel {
        public DoubleBufferedPanel() {
            DoubleBuffered = true;
        }
    }
}
