/*
 * Provides a flat, transparent button that swaps between an active and an inactive image and text
 * colour as the mouse moves over it and leaves it. The inactive image comes from InactiveImage or,
 * if that was never set, from Image at the first paint. The inactive colour comes from
 * InActiveForeColor. Painting can add a white border, and each click moves focus to the parent
 * control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelroTor.Controls
{
    public sealed class DravonixButton : Button
    {
        /// <summary>
        /// Image restored on mouse leave; filled lazily in OnPaint when InactiveImage was not
        /// assigned.
        /// </summary>
        private Image _inactiveImage;
        private Color _inActiveForeColor;
        /// <summary>
        /// Owned by the button and released in Dispose; BorderSize sets its width.
        /// </summary>
        private readonly Pen _borderPen;
        private const int BorderSize = 2;
        
        public Image ActiveImage { get; set; }

        public bool Border { get; set; }

        public DravonixButton()
        {
            BackColor = Color.Transparent;
            TextAlign = ContentAlignment.MiddleCenter;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            _borderPen = new Pen(Color.White, BorderSize);
            FlatStyle = FlatStyle.Flat;
            Text = "";
            TabStop = false;
            Border = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            
            // Captures the image as it stands at the first paint, before any hover has replaced it
            // with ActiveImage.
            if (_inactiveImage == null)
            {
                _inactiveImage = Image;
            }

            // The 2-pixel pen is centred on the rectangle's edges, so starting at (1, 1) with
            // width Width - 2 keeps the whole stroke inside the control: on a 100x40 button the
            // lines run from x 1 to 99 and y 1 to 39, covering pixels 0–2 and 98–100.
            if (Border)
            {
                pevent.Graphics.DrawRectangle(
                    _borderPen,
                    1,
                    1,
                    Width - _borderPen.Width, 
                    Height - _borderPen.Width);
            }
        }

        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        public sealed override Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        /// <summary>
        /// Shadows the inherited ForeColor inside this class, so every colour change here writes
        /// base.ForeColor explicitly.
        /// </summary>
        private Color ForeColor { get; set; }

        public Color ActiveForeColor { get; set; }

        /// <summary>
        /// Setting it also applies the colour immediately, so the resting colour shows before any
        /// mouse leave.
        /// </summary>
        public Color InActiveForeColor
        {
            get => _inActiveForeColor;
            set
            {
                _inActiveForeColor = value;
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Write-only; also shows the image at once, and stops OnPaint from overwriting the
        /// inactive image later.
        /// </summary>
        public Image InactiveImage
        {
            set
            {
                _inactiveImage = value;
                Image = _inactiveImage;
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _borderPen.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            // Moves focus off the button to its parent after the click handlers run.
            Parent?.Select();
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            // Re-applied on every mouse move while the pointer is over the button; OnMouseLeave
            // restores the inactive pair.
            Image = ActiveImage;
            base.ForeColor = ActiveForeColor;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            Image = _inactiveImage;
            base.ForeColor = _inActiveForeColor;
        }
    }
}
