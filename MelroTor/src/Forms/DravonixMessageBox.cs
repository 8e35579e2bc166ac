/*
 * Shows a borderless message dialog with a drop shadow, centred over a given control or else the
 * screen containing point (10, 10), with OK, Yes/No or Yes/No/Cancel buttons. ShowDialog and Show
 * go through GeneralShow, which rejects other button sets and works out the screen rectangle to
 * centre on. The private constructor scales the designer sizes by DPI, splits long text over two
 * labels, centres the form and places the buttons. Each button handler sets DialogResult and
 * closes the form. Messages and presses are written to Trace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using MelroTor.Controls;
using MelroTor.Languages;

namespace MelroTor.Forms
{
    public partial class DravonixMessageBox : Form
    {
        /// <summary>
        /// Modal; the box is disposed once it closes. It returns Yes for the OK or Yes button, No,
        /// or Cancel.
        /// </summary>
        public new static DialogResult ShowDialog(string message, MessageBoxButtons type = MessageBoxButtons.OK, Control bearingControl = null)
        {
            using (var box = GeneralShow(message, type, bearingControl))
            {
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// Modeless and owned by formParent, centred over its client area; the button handlers
        /// close the form.
        /// </summary>
        public new static void Show(string message, Form formParent, MessageBoxButtons type = MessageBoxButtons.OK)
        {
            GeneralShow(message, type, formParent).Show(formParent);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | 0x00020000;   // CS_DROPSHADOW

                return myCp;
            }
        }

        private static DravonixMessageBox GeneralShow(string message, MessageBoxButtons type, Control bearingControl)
        {
            // Checked before any form is created, so an unsupported button set creates no window.
            if (type != MessageBoxButtons.OK && type != MessageBoxButtons.YesNo && type != MessageBoxButtons.YesNoCancel)
            {
                throw new Exception("Нельзя создать такой тип сообщения");
            }

            Rectangle bearingRectangle;
            if (bearingControl != null)
            {
                // Screen coordinates of the control's client area, so centring ignores its border
                // and title bar.
                bearingRectangle = bearingControl.RectangleToScreen(bearingControl.ClientRectangle);
            }
            else
            {
                bearingRectangle = Screen.GetBounds(new Point(10, 10));
            }

            return new DravonixMessageBox(message, type, bearingRectangle);
        }

        private DravonixMessageBox(string message, MessageBoxButtons type, Rectangle bearingRectangle)
        {
            InitializeComponent();

            // AutoScaleMode is None, so sizes are scaled by hand. This, and MessageWrite, which may
            // widen the form, must happen before Location is computed, or the centring uses old sizes.
            Height = DravonixTools.GetScaledSize(Height);
            Width = DravonixTools.GetScaledSize(Width);
            labelMessage.Top = DravonixTools.GetScaledSize(labelMessage.Top);
            labelMessage2.Top = DravonixTools.GetScaledSize(labelMessage2.Top);

            MessageWrite(message);

            // Centres on the bearing rectangle: for a rectangle at X 0 with width 1920 and a
            // 400-pixel form, X is 0 + (1920 - 400) / 2 = 760.
            Location = new Point(
                bearingRectangle.X + (bearingRectangle.Size.Width - this.Size.Width) / 2,
                bearingRectangle.Y + (bearingRectangle.Size.Height - this.Size.Height) / 2);

            Trace.WriteLine("Сообщение в ответ на действия оператора: " + message + " " + DateTime.Now.ToLongTimeString());
            switch (type)
            {
                case MessageBoxButtons.OK:
                {
                    // Only the OK case positions its button here; it scales the designer Top, then
                    // centres the button horizontally on the form.
                    OkDravonixButton.Top = DravonixTools.GetScaledSize(OkDravonixButton.Top);
                    OkDravonixButton.Location = new Point((Size.Width - OkDravonixButton.Size.Width) / 2, OkDravonixButton.Location.Y);
                    break;
                }
                case MessageBoxButtons.YesNo:
                {
                    // The OK button doubles as Yes; only its caption changes.
                    OkDravonixButton.Text = Terms.Yes;
                    SetButtons(new List<Control> { OkDravonixButton, NoDravonixButton });
                    break;
                }
                case MessageBoxButtons.YesNoCancel:
                {
                    OkDravonixButton.Text = Terms.Yes;
                    SetButtons(new List<Control> { OkDravonixButton, NoDravonixButton, CancelDravonixButton });
                    break;
                }
            }
        }

        /// <summary>
        /// If the first label is wider than the form, the text splits at the first space at or
        /// after the middle. For a 40-character message, the search starts at index 20; with no
        /// space it splits at 40 / 1.5 = 26. The first line is widened into the form when still too
        /// wide. The second line starts with the space it split on. Centring runs after any
        /// widening, so both labels use the final width.
        /// </summary>
        private void MessageWrite(string message)
        {
            labelMessage.Text = message;
            if (labelMessage.Size.Width > Size.Width)
            {
                var breakPos = message.IndexOf(' ', message.Length / 2);
                if (breakPos == -1)
                {
                    breakPos = (int)(message.Length / 1.5);
                }
                labelMessage.Text = message.Remove(breakPos);
                if (labelMessage.Width > Width)
                {
                    Width = labelMessage.Width + 10;
                }
                labelMessage2.Text = message.Remove(0, breakPos);
                labelMessage2.Location = new Point((Size.Width - labelMessage2.Size.Width) / 2, labelMessage2.Location.Y);
            }
            labelMessage.Location = new Point((Size.Width - labelMessage.Size.Width) / 2, labelMessage.Location.Y);
        }

        private void okDravonixButton_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("Нажата кнопка ОК: " + DateTime.Now.ToLongTimeString());
            // OK and Yes both return DialogResult.Yes, so callers test for Yes even with an
            // OK-only box.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void NoDravonixButton_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("Нажата кнопка Нет: " + DateTime.Now.ToLongTimeString());
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Splits the form width into Count + 1 equal gaps and centres each button on a gap
        /// boundary: width 400 with three buttons gives spacing 100 and centres at 100, 200 and
        /// 300. Each call scales each button's Top once more.
        /// </summary>
        private void SetButtons(ICollection<Control> buttons)
        {
            int spacing = Width / (buttons.Count + 1);
            int centerX = spacing;
            foreach (var button in buttons)
            {
                button.Visible = true;
                button.Top = DravonixTools.GetScaledSize(button.Top);
                button.Location = new Point(centerX - button.Width / 2, button.Top);
                centerX += spacing;

            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Uses the form's Width and Height, not the panel's, and ignores sender.
            e.Graphics.DrawRectangle(Pens.White, 0, 0, Width - 1, Height - 1);
        }

        private void CancelDravonixButton_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("Нажата кнопка Отмена: " + DateTime.Now.ToLongTimeString());
            // Same pattern as the other buttons, reporting Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
