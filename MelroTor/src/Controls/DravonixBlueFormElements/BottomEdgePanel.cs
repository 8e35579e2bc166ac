/*
 * Lets the user drag the bottom edge of a borderless form to change its height. The control docks
 * to the bottom of the Form it is placed on and stores the form size and cursor position on mouse
 * down. Each move with the left button held then sets the height to that start height plus the
 * total cursor travel. While the form is maximized the strip shrinks to zero height, and otherwise
 * it goes back to 2 pixels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MelroTor.Controls.DravonixBlueFormElements
{
    public class BottomEdgePanel : UserControl
    {
        private Size _startWindowSize;
        private Point _startMousePoint;
        private Form _parentForm;

        private IContainer components;

        public BottomEdgePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any drag move, because the move handler measures from the values stored
        /// here.
        /// </summary>
        private void BottomEdgePanel_MouseDown(object sender, MouseEventArgs e)
        {
            _startWindowSize.Width = _parentForm.Width;
            _startWindowSize.Height = _parentForm.Height;

            _startMousePoint.X = Cursor.Position.X;
            _startMousePoint.Y = Cursor.Position.Y;
        }

        private void BottomEdgePanel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeNS;

            if (e.Button == MouseButtons.Left)
            {
                // The distance is measured from the mouse-down point, not from the last move:
                // start height 500, pressed at Y 300, cursor now at 340 gives dy 40 and a height
                // of 540.
                int dy = Cursor.Position.Y - _startMousePoint.Y;

                // Shrinking stops once the form is 400 pixels high or less, but growing is still
                // allowed.
                if (_parentForm.Height <= 400 && dy < 0) return;

                _parentForm.Height = _startWindowSize.Height + dy;
            }

            if (_parentForm.MdiParent != null)
            {
                _parentForm.MdiParent.Refresh();
            }
        }

        private void BottomEdgePanel_ParentChanged(object sender, EventArgs e)
        {
            _parentForm = Parent as Form;
            if (null == _parentForm)
            {
                // A disabled control receives no mouse input, so the handlers never run with a
                // null form.
                Enabled = false;
                return;
            }

            _parentForm.SizeChanged += _parentForm_SizeChanged;
            Dock = DockStyle.Bottom;
        }

        private void _parentForm_SizeChanged(object sender, EventArgs e)
        {
            if (_parentForm.WindowState == FormWindowState.Maximized)
            {
                Height = 0;
                return;
            }

            if (Height != 2) Height = 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BottomEdgePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 155, 188);
            this.Name = "BottomEdgePanel";
            this.Size = new Size(300, 3);
            this.MouseDown += new MouseEventHandler(this.BottomEdgePanel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.BottomEdgePanel_MouseMove);
            this.ParentChanged += new EventHandler(this.BottomEdgePanel_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
