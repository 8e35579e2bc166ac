/*
 * Lets the user resize a borderless form from its right edge, and from its bottom-right corner
 * through a small panel docked at the bottom of this strip. A shared mouse-down handler stores the
 * form size and cursor position. The move handlers then add the cursor travel since that press to
 * those start values. The strip docks right on a Form, has zero width while the form is maximized
 * and is 2 pixels wide otherwise.
 */
using System;
using System.ComponentModel;
using MelroTor;
using System.Windows.Forms;
using System.Drawing;

namespace MelroTor.Controls.DravonixBlueFormElements
{
    public class RightEdgePanel : UserControl
    {
        private Size _startWindowSize;
        private Point _startMousePoint;
        private Form _parentForm;

        private IContainer components;
        private Panel RightCornerPanel;

        public RightEdgePanel()
        {
            InitializeComponent();
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            _startWindowSize.Width = _parentForm.Width;
            _startWindowSize.Height = _parentForm.Height;

            _startMousePoint.X = Cursor.Position.X;
            _startMousePoint.Y = Cursor.Position.Y;
        }

        private void RightEdgePanel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeWE;

            if (e.Button == MouseButtons.Left)
            {
                int dx = Cursor.Position.X - _startMousePoint.X;

                // Dragging left narrows the form, so that is blocked once the width is 400 or
                // less. With a start width of 800 and the cursor 50 pixels right of the press
                // point, the width becomes 850.
                if (_parentForm.Width <= 400 && dx < 0) return;

                _parentForm.Width = _startWindowSize.Width + dx;
            }

            if (_parentForm.MdiParent != null)
            {
                _parentForm.MdiParent.Refresh();
            }
        }

        private void RightCornerPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeNWSE;

            if (e.Button != MouseButtons.Left) return;

            int dy = Cursor.Position.Y - _startMousePoint.Y;
            int dx = Cursor.Position.X - _startMousePoint.X;

            // Height shrinks only while the form is at least 200 high, and width only while it is
            // at least 400 wide; growing is always allowed.
            if (_parentForm.Height >= 200 || dy > 0)
            {
                _parentForm.Height = _startWindowSize.Height + dy;
            }

            if (_parentForm.Width >= 400 || dx > 0)
            {
                _parentForm.Width = _startWindowSize.Width + dx;
            }

            if (_parentForm.MdiParent != null)
            {
                _parentForm.MdiParent.Refresh();
            }
        }
        private void RightEdgePanel_ParentChanged(object sender, EventArgs e)
        {
            // A non-Form parent leaves the control disabled, so no mouse handler runs without a
            // form.
            _parentForm = Parent as Form;
            if (null == _parentForm)
            {
                Enabled = false;
                return;
            }

            _parentForm.SizeChanged += _parentForm_SizeChanged;
            Dock = DockStyle.Right;
        }

        private void _parentForm_SizeChanged(object sender, EventArgs e)
        {
            if (_parentForm.WindowState == FormWindowState.Maximized)
            {
                Width = 0;
                _parentForm.Refresh();
                return;
            }
            if (Width != 2) Width = 2;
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
            this.RightCornerPanel = new Panel();
            this.SuspendLayout();
            // 
            // RightCornerPanel
            // 
            this.RightCornerPanel.Dock = DockStyle.Bottom;
            this.RightCornerPanel.Location = new Point(0, 395);
            this.RightCornerPanel.Name = "RightCornerPanel";
            this.RightCornerPanel.Size = new Size(3, 7);
            this.RightCornerPanel.TabIndex = 22;
            this.RightCornerPanel.MouseDown += new MouseEventHandler(this.Panel_MouseDown);
            this.RightCornerPanel.MouseMove += new MouseEventHandler(this.RightCornerPanel_MouseMove);
            // 
            // RightEdgePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 155, 188);
            this.Controls.Add(this.RightCornerPanel);
            this.Name = "RightEdgePanel";
            this.Size = new Size(3, 402);
            this.MouseDown += new MouseEventHandler(this.Panel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.RightEdgePanel_MouseMove);
            this.ParentChanged += new EventHandler(this.RightEdgePanel_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
