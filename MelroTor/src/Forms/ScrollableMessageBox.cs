using System;
using System.Windows.Forms;

namespace MelroTor.Forms
{
    /// <summary>
    /// A message box that has a scrollable message
    /// </summary>
    public partial class ScrollableMessageBox : Form
    {
        /// <summary>
        /// Creates a new ScrollableMessageBox with the given title and message.
        /// </summary>
        /// <param name="title">The dialogs caption.</param>
        /// <param name="message">The message to display.</param>
        public ScrollableMessageBox(string title, string message)
        {
            // Title and message are set after InitializeComponent so they replace the designer's
            // placeholder text.
            InitializeComponent();

            this.Text = title;
            this.lblMessage.Text = message;
        }

        /// <summary>
        /// Close sets no DialogResult, so a modal caller receives Cancel.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
