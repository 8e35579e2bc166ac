/*
 * Acts as the title bar of a borderless form. It docks to the top of its Form and lets the user
 * drag the form by the bar or by either label, double-click to toggle maximized, and use the
 * minimize, maximize and close buttons. The mouse-down handlers store the form location and cursor
 * position, and the move handlers then offset that location by the cursor travel. Both a maximize
 * toggle and every form size change pick the maximize button's images from the form's current
 * window state. Several properties expose the text, images and visibility of the labels and
 * buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MelroTor;

namespace MelroTor.Controls.DravonixBlueFormElements
{
    public class TopFormPanel : UserControl
    {
        private Form _parentForm;
        private Point _startMousePoint;
        private Point _startWindowPosition;

        /// <summary>
        /// Extra width kept in MainLabel beyond LabelPosition: setting LabelPosition to 100 makes
        /// the label 110 wide, and reading it back returns 100.
        /// </summary>
        private const int Offset = 10;

        private IContainer components;
        private DravonixButton closeDravonixButton;
        private DravonixButton maximizeDravonixButton;
        private DravonixButton minimizeDravonixButton;
        private Label TextLabel;
        private Label MainLabel;

        public TopFormPanel()
        {
            InitializeComponent();

            // These four images are read only by ChangeStateImages, so until the first toggle or
            // size change the maximize button keeps the images set in InitializeComponent.
            ExpandButtonImage = Properties.Resources.Maximize;
            UnexpandButtonImage = Properties.Resources.Normalize;
            ActiveExpandButtonImage = Properties.Resources.Maximize_black;
            ActiveUnexpandButtonImage = Properties.Resources.Normalize_black;
        }

        /// <summary>
        /// Closes whatever Form currently hosts the bar, without the MdiParent or button-visibility
        /// checks that maximizing uses.
        /// </summary>
        private void closeDravonixButton_Click(object sender, EventArgs e)
        {
            (Parent as Form)?.Close();
        }

        public string Text
        {
            get { return TextLabel.Text; }
            set { TextLabel.Text = value; }
        }

        /// <summary>
        /// Pixel width of the title text in the label's font, measured with a Graphics that is
        /// created and disposed on each read.
        /// </summary>
        public int HeaderWidth
        {
            get
            {
                using (var graphics = CreateGraphics())
                {
                    return (int)graphics.MeasureString(TextLabel.Text, TextLabel.Font).Width;
                }
            }
        }

        public ContentAlignment TitleTextAlignment
        {
            get { return TextLabel.TextAlign; }
            set { TextLabel.TextAlign = value; }
        }

        public Image BackgroundImage
        {
            get { return MainLabel.Image; }
            set { MainLabel.Image = value; }
        }

        public int LabelPosition
        {
            get { return MainLabel.Width - Offset; }
            set { MainLabel.Width = value + Offset; }
        }

        public bool HideButtonVisible
        {
            get { return minimizeDravonixButton.Visible; }
            set { minimizeDravonixButton.Visible = value; }
        }

        public bool ExpandButtonVisible
        {
            get { return maximizeDravonixButton.Visible; }
            set { maximizeDravonixButton.Visible = value; }
        }

        public Image CloseButtonImage
        {
            get { return closeDravonixButton.Image; }
            set { closeDravonixButton.Image = value; }
        }

        public Image ActiveCloseButtonImage
        {
            get { return closeDravonixButton.ActiveImage; }
            set { closeDravonixButton.ActiveImage = value; }
        }

        public Image ExpandButtonImage { get; set; }

        public Image UnexpandButtonImage { get; set; }

        public Image ActiveUnexpandButtonImage { get; set; }

        public Image ActiveExpandButtonImage { get; set; }

        private void MaximizeDravonixButton_Click(object sender, EventArgs e)
        {
            ChangeParentWindowState();
        }
        #region MoveMaximize
        private void ChangeParentWindowState()
        {
            // MDI children are never toggled here, and hiding the maximize button also turns off
            // maximizing by double-click.
            if (null != _parentForm.MdiParent) return;
            if (!maximizeDravonixButton.Visible) return;

            // The form's centre picks the screen: a form at (100, 50) with size 800 x 600 has its
            // centre at (500, 350).
            Point c = new Point(_parentForm.Location.X + _parentForm.Size.Width / 2,
                                _parentForm.Location.Y + _parentForm.Size.Height / 2);

            // Capping the size to that screen's working area keeps the maximized form off the
            // taskbar.
            _parentForm.MaximumSize = new Size(Screen.FromPoint(c).WorkingArea.Width,
                Screen.FromPoint(c).WorkingArea.Height);

            // Any state other than Normal, including Minimized, goes back to Normal.
            _parentForm.WindowState = _parentForm.WindowState == FormWindowState.Normal ?
                FormWindowState.Maximized :
                FormWindowState.Normal;

            ChangeStateImages();
        }
        private void TopFormPanel_ParentChanged(object sender, EventArgs e)
        {
            _parentForm = Parent as Form;

            if (null == _parentForm)
            {
                Enabled = false;
                return;
            }

            // Keeps the button images in step when the window state changes by some other means
            // than this bar.
            _parentForm.SizeChanged += ParentForm_SizeChanged;
            Dock = DockStyle.Top;
        }
        private void ParentForm_SizeChanged(object sender, EventArgs e)
        {
            if (null == _parentForm)
            {
                return;
            }

            ChangeStateImages();
        }

        private void ChangeStateImages()
        {
            // Normal shows the expand images, while Maximized and Minimized show the unexpand
            // ones.
            if (_parentForm.WindowState == FormWindowState.Normal)
            {
                maximizeDravonixButton.ActiveImage = ActiveExpandButtonImage;
                maximizeDravonixButton.InactiveImage = ExpandButtonImage;
            }
            else
            {
                maximizeDravonixButton.ActiveImage = ActiveUnexpandButtonImage;
                maximizeDravonixButton.InactiveImage = UnexpandButtonImage;
            }
        }

        private void TopFormPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChangeParentWindowState();
        }

        private void labelMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChangeParentWindowState();
        }
        #endregion

        #region WindowMove
        private void TopFormPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownInfoRemember();
        }
        /// <summary>
        /// Shared by the bar and both labels, so a drag can begin on any of them.
        /// </summary>
        private void MouseDownInfoRemember()
        {
            _startWindowPosition.X = _parentForm.Location.X;
            _startWindowPosition.Y = _parentForm.Location.Y;

            _startMousePoint.X = Cursor.Position.X;
            _startMousePoint.Y = Cursor.Position.Y;
        }

        private void labelMain_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownInfoRemember();
        }

        private void TopFormPanel_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMoveProcessing(e);
        }
        private void MouseMoveProcessing(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // A form at (200, 100), pressed at (250, 110), with the cursor now at (300, 130) gets
            // a new location of (250, 120).
            Point currentPoint = new Point
            {
                X = _startWindowPosition.X + (Cursor.Position.X - _startMousePoint.X),
                Y = _startWindowPosition.Y + (Cursor.Position.Y - _startMousePoint.Y)
            };

            _parentForm.Location = currentPoint;
        }

        private void labelMain_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMoveProcessing(e);
        }
        #endregion

        private void minimizeDravonixButton_Click(object sender, EventArgs e)
        {
            _parentForm.WindowState = FormWindowState.Minimized;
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
            this.TextLabel = new Label();
            this.MainLabel = new Label();
            this.minimizeDravonixButton = new DravonixButton();
            this.maximizeDravonixButton = new DravonixButton();
            this.closeDravonixButton = new DravonixButton();
            this.SuspendLayout();
            // 
            // TextLabel
            // 
            this.TextLabel.Dock = DockStyle.Fill;
            this.TextLabel.Font = new Font("Segoe UI Semibold", 12F);
            this.TextLabel.ForeColor = Color.White;
            this.TextLabel.Location = new Point(172, 0);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new Size(303, 32);
            this.TextLabel.TabIndex = 1;
            this.TextLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.TextLabel.MouseDoubleClick += new MouseEventHandler(this.labelMain_MouseDoubleClick);
            this.TextLabel.MouseDown += new MouseEventHandler(this.labelMain_MouseDown);
            this.TextLabel.MouseMove += new MouseEventHandler(this.labelMain_MouseMove);
            // 
            // MainLabel
            // 
            this.MainLabel.Dock = DockStyle.Left;
            this.MainLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.MainLabel.Location = new Point(0, 0);
            this.MainLabel.Name = "MainLabel";
            this.MainLabel.Size = new Size(172, 32);
            this.MainLabel.TabIndex = 8;
            this.MainLabel.MouseDoubleClick += new MouseEventHandler(this.labelMain_MouseDoubleClick);
            this.MainLabel.MouseDown += new MouseEventHandler(this.labelMain_MouseDown);
            this.MainLabel.MouseMove += new MouseEventHandler(this.labelMain_MouseMove);
            // 
            // minimizeDravonixButton
            // 
            this.minimizeDravonixButton.ActiveForeColor = Color.Empty;
            this.minimizeDravonixButton.ActiveImage = Properties.Resources.Minimize_black;
            this.minimizeDravonixButton.BackColor = Color.Transparent;
            this.minimizeDravonixButton.Border = false;
            this.minimizeDravonixButton.Dock = DockStyle.Right;
            this.minimizeDravonixButton.FlatAppearance.BorderSize = 0;
            this.minimizeDravonixButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.minimizeDravonixButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.minimizeDravonixButton.FlatStyle = FlatStyle.Flat;
            this.minimizeDravonixButton.Image = Properties.Resources.Minimize;
            this.minimizeDravonixButton.InActiveForeColor = Color.Empty;
            this.minimizeDravonixButton.Location = new Point(475, 0);
            this.minimizeDravonixButton.Name = "minimizeDravonixButton";
            this.minimizeDravonixButton.Size = new Size(30, 32);
            this.minimizeDravonixButton.TabIndex = 7;
            this.minimizeDravonixButton.TabStop = false;
            this.minimizeDravonixButton.UseVisualStyleBackColor = false;
            this.minimizeDravonixButton.Click += new EventHandler(this.minimizeDravonixButton_Click);
            // 
            // maximizeDravonixButton
            // 
            this.maximizeDravonixButton.ActiveForeColor = Color.Empty;
            this.maximizeDravonixButton.ActiveImage = Properties.Resources.Maximize_black;
            this.maximizeDravonixButton.BackColor = Color.Transparent;
            this.maximizeDravonixButton.Border = false;
            this.maximizeDravonixButton.Dock = DockStyle.Right;
            this.maximizeDravonixButton.FlatAppearance.BorderColor = Color.FromArgb(0, 170, 203);
            this.maximizeDravonixButton.FlatAppearance.BorderSize = 0;
            this.maximizeDravonixButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.maximizeDravonixButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.maximizeDravonixButton.FlatStyle = FlatStyle.Flat;
            this.maximizeDravonixButton.Image = Properties.Resources.Maximize;
            this.maximizeDravonixButton.InActiveForeColor = Color.Empty;
            this.maximizeDravonixButton.Location = new Point(505, 0);
            this.maximizeDravonixButton.Name = "maximizeDravonixButton";
            this.maximizeDravonixButton.Size = new Size(30, 32);
            this.maximizeDravonixButton.TabIndex = 6;
            this.maximizeDravonixButton.TabStop = false;
            this.maximizeDravonixButton.UseVisualStyleBackColor = false;
            this.maximizeDravonixButton.Click += new EventHandler(this.MaximizeDravonixButton_Click);
            // 
            // closeDravonixButton
            // 
            this.closeDravonixButton.ActiveForeColor = Color.Empty;
            this.closeDravonixButton.ActiveImage = Properties.Resources.cancel_black;
            this.closeDravonixButton.BackColor = Color.Transparent;
            this.closeDravonixButton.Border = false;
            this.closeDravonixButton.Dock = DockStyle.Right;
            this.closeDravonixButton.FlatAppearance.BorderSize = 0;
            this.closeDravonixButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.closeDravonixButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.closeDravonixButton.FlatStyle = FlatStyle.Flat;
            this.closeDravonixButton.Image = Properties.Resources.cancel_white;
            this.closeDravonixButton.InActiveForeColor = Color.Empty;
            this.closeDravonixButton.Location = new Point(535, 0);
            this.closeDravonixButton.Name = "closeDravonixButton";
            this.closeDravonixButton.Size = new Size(30, 32);
            this.closeDravonixButton.TabIndex = 5;
            this.closeDravonixButton.TabStop = false;
            this.closeDravonixButton.UseVisualStyleBackColor = false;
            this.closeDravonixButton.Click += new EventHandler(this.closeDravonixButton_Click);
            // 
            // TopFormPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 155, 188);
            this.Controls.Add(this.TextLabel);
            this.Controls.Add(this.MainLabel);
            this.Controls.Add(this.minimizeDravonixButton);
            this.Controls.Add(this.maximizeDravonixButton);
            this.Controls.Add(this.closeDravonixButton);
            this.Name = "TopFormPanel";
            this.Size = new Size(565, 32);
            this.MouseDoubleClick += new MouseEventHandler(this.TopFormPanel_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(this.TopFormPanel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.TopFormPanel_MouseMove);
            this.ParentChanged += new EventHandler(this.TopFormPanel_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
