/*
 * A Panel that paints through an off-screen buffer to reduce flicker on redraw.
 */
using System.Windows.Forms;

namespace MelroTor.Controls
{
    public sealed class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
        }
    }
}
