/*
 * Lets the user resize a borderless form from its left edge, and from its bottom-left corner
 * through a small panel docked at the bottom of this strip. Both parts share one mouse-down
 * handler that stores the form size and cursor position. Their move handlers size the form from
 * those start values plus the cursor travel. Because the left side moves, each width change also
 * sets the form's Left to the cursor X. The strip docks left on a Form, has zero width while the
 * form is maximized and is 2 pixels wide otherwise.
 */
using System;
using System.ComponentModel;
using MelroTor;
using System.Windows.Forms;
using System.Drawing;

namespace MelroTor.Controls.DravonixBlueFormElements
{
    public class LeftEdgePanel : UserControl
    {
        private Size _startWindowSize;
        private Point _startMousePoint;
        private Form _parentForm;

        private IContainer components;
        private Panel LeftCornerPanel;

        public LeftEdgePanel()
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

        private void LeftEdgePanel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeWE;

            if (e.Button != MouseButtons.Left) return;

            int dx = Cursor.Position.X - _startMousePoint.X;

            // Dragging right (dx > 0) narrows the form, so that direction is blocked once the
            // width is 400 or less.
            if (_parentForm.Width <= 400 && dx > 0) return;

            // Start width 800, pressed at X 100, cursor now at 60: dx is -40, so the width becomes
            // 840.
            _parentForm.Width = _startWindowSize.Width - dx;
            // For a form inside a parent control, such as an MDI child, the cursor is converted to
            // that parent's client coordinates; otherwise the screen X is used.
            _parentForm.Left = _parentForm.Parent?.PointToClient(Cursor.Position).X ?? Cursor.Position.X;

            if (_parentForm.MdiParent != null)
            {
                _parentForm.MdiParent.Refresh();
            }
        }

        private void LeftEdgePanel_ParentChanged(object sender, EventArgs e)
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
            Dock = DockStyle.Left;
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

        private void LeftCornerPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeNESW;

            if (e.Button != MouseButtons.Left) return;

            int dy = Cursor.Position.Y - _startMousePoint.Y;
            int dx = Cursor.Position.X - _startMousePoint.X;

            // Height may always grow, but it shrinks only while the form is at least 200 high.
            if (_parentForm.Height >= 200 || dy > 0)
            {
                _parentForm.Height = _startWindowSize.Height + dy;
            }

            // Width may always grow (dx < 0 here), but it shrinks only while the form is at least
            // 400 wide.
            if (_parentForm.Width >= 400 || dx < 0)
            {
                _parentForm.Width = _startWindowSize.Width - dx;
                _parentForm.Left = _parentForm.Parent?.PointToClient(Cursor.Position).X ?? Cursor.Position.X;
            }

            if (_parentForm.MdiParent != null)
            {
                _parentForm.MdiParent.Refresh();
            }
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
            this.LeftCornerPanel = new Panel();
            this.SuspendLayout();
            // 
            // LeftCornerPanel
            // 
            this.LeftCornerPanel.Dock = DockStyle.Bottom;
            this.LeftCornerPanel.Location = new Point(0, 493);
            this.LeftCornerPanel.Name = "LeftCornerPanel";
            this.LeftCornerPanel.Size = new Size(3, 7);
            this.LeftCornerPanel.TabIndex = 23;
            this.LeftCornerPanel.MouseDown += new MouseEventHandler(this.Panel_MouseDown);
            this.LeftCornerPanel.MouseMove += new MouseEventHandler(this.LeftCornerPanel_MouseMove);
            // 
            // LeftEdgePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 155, 188);
            this.Controls.Add(this.LeftCornerPanel);
            this.Name = "LeftEdgePanel";
            this.Size = new Size(3, 500);
            this.MouseDown += new MouseEventHandler(this.Panel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.LeftEdgePanel_MouseMove);
            this.ParentChanged += new EventHandler(this.LeftEdgePanel_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
