/*
 * Supplies a ToolStrip renderer whose colour table makes menu borders, item borders, strip and
 * pressed gradients and image margins transparent. Only the selected-item colour, an opaque light
 * grey, and the white drop-down background are visible.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelroTor.Controls
{
    public class DravonixRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Every renderer instance gets its own MyColors table, passed to the professional renderer
        /// base.
        /// </summary>
        public DravonixRenderer() : base(new MyColors())
        {
        }
    }

    internal class MyColors : ProfessionalColorTable
    {
        public override Color MenuItemSelected => Color.FromArgb(200, 200, 200);

        public override Color MenuBorder => Color.Transparent;
        public override Color MenuItemSelectedGradientBegin => Color.Transparent;
        public override Color MenuItemSelectedGradientEnd => Color.Transparent;
        public override Color MenuItemBorder => Color.Transparent;
        public override Color MenuItemPressedGradientBegin => Color.Transparent;
        public override Color MenuItemPressedGradientEnd => Color.Transparent;
        public override Color MenuStripGradientBegin => Color.Transparent;
        public override Color MenuStripGradientEnd => Color.Transparent;
        public override Color ToolStripDropDownBackground => Color.White;
        public override Color ImageMarginGradientBegin => Color.Transparent;
        public override Color ImageMarginGradientMiddle => Color.Transparent;
        public override Color ImageMarginGradientEnd => Color.Transparent;
    }
}
