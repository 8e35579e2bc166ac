/*
 * A TableLayoutPanel that does all painting in WM_PAINT and uses optimized double buffering, so
 * cells redraw with less flicker.
 */
using System.Windows.Forms;

namespace MelroTor.Controls
{
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
