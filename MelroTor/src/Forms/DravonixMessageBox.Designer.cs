namespace MelroTor.Forms
{
    partial class DravonixMessageBox
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DravonixMessageBox));
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelMessage2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CancelDravonixButton = new MelroTor.Controls.DravonixButton();
            this.OkDravonixButton = new MelroTor.Controls.DravonixButton();
            this.NoDravonixButton = new MelroTor.Controls.DravonixButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // labelMessage2
            // 
            resources.ApplyResources(this.labelMessage2, "labelMessage2");
            this.labelMessage2.Name = "labelMessage2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CancelDravonixButton);
            this.panel1.Controls.Add(this.OkDravonixButton);
            this.panel1.Controls.Add(this.NoDravonixButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // CancelDravonixButton
            // 
            this.CancelDravonixButton.ActiveForeColor = System.Drawing.Color.Black;
            this.CancelDravonixButton.ActiveImage = null;
            resources.ApplyResources(this.CancelDravonixButton, "CancelDravonixButton");
            this.CancelDravonixButton.BackColor = System.Drawing.Color.Transparent;
            this.CancelDravonixButton.Border = false;
            this.CancelDravonixButton.FlatAppearance.BorderSize = 0;
            this.CancelDravonixButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CancelDravonixButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CancelDravonixButton.ForeColor = System.Drawing.Color.White;
            this.CancelDravonixButton.InActiveForeColor = System.Drawing.Color.White;
            this.CancelDravonixButton.Name = "CancelDravonixButton";
            this.CancelDravonixButton.TabStop = false;
            this.CancelDravonixButton.UseVisualStyleBackColor = false;
            this.CancelDravonixButton.Click += new System.EventHandler(this.CancelDravonixButton_Click);
            // 
            // OkDravonixButton
            // 
            this.OkDravonixButton.ActiveForeColor = System.Drawing.Color.Black;
            this.OkDravonixButton.ActiveImage = null;
            resources.ApplyResources(this.OkDravonixButton, "OkDravonixButton");
            this.OkDravonixButton.BackColor = System.Drawing.Color.Transparent;
            this.OkDravonixButton.Border = false;
            this.OkDravonixButton.FlatAppearance.BorderSize = 0;
            this.OkDravonixButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.OkDravonixButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.OkDravonixButton.ForeColor = System.Drawing.Color.White;
            this.OkDravonixButton.InActiveForeColor = System.Drawing.Color.White;
            this.OkDravonixButton.Name = "OkDravonixButton";
            this.OkDravonixButton.TabStop = false;
            this.OkDravonixButton.UseVisualStyleBackColor = false;
            this.OkDravonixButton.Click += new System.EventHandler(this.okDravonixButton_Click);
            // 
            // NoDravonixButton
            // 
            this.NoDravonixButton.ActiveForeColor = System.Drawing.Color.Black;
            this.NoDravonixButton.ActiveImage = null;
            resources.ApplyResources(this.NoDravonixButton, "NoDravonixButton");
            this.NoDravonixButton.BackColor = System.Drawing.Color.Transparent;
            this.NoDravonixButton.Border = false;
            this.NoDravonixButton.FlatAppearance.BorderSize = 0;
            this.NoDravonixButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.NoDravonixButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.NoDravonixButton.ForeColor = System.Drawing.Color.White;
            this.NoDravonixButton.InActiveForeColor = System.Drawing.Color.White;
            this.NoDravonixButton.Name = "NoDravonixButton";
            this.NoDravonixButton.TabStop = false;
            this.NoDravonixButton.UseVisualStyleBackColor = false;
            this.NoDravonixButton.Click += new System.EventHandler(this.NoDravonixButton_Click);
            // 
            // DravonixMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(155)))), ((int)(((byte)(188)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelMessage2);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DravonixMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MelroTor.Controls.DravonixButton OkDravonixButton;
        private MelroTor.Controls.DravonixButton NoDravonixButton;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelMessage2;
        private System.Windows.Forms.Panel panel1;
        private MelroTor.Controls.DravonixButton CancelDravonixButton;
    }
}
