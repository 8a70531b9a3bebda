namespace ZENMEFEN.WebSetup.UC
{
    partial class UcVirtualDirectory
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlVirtualDirectory = new System.Windows.Forms.Panel();
            this.lblWebsiteName = new System.Windows.Forms.Label();
            this.txtWebsiteName = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.NumericUpDown();
            this.lblError = new System.Windows.Forms.Label();
            this.pnlVirtualDirectory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "مشخصات وب سایت";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Text = "نام و پورت وب سایت را وارد کنید";
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlVirtualDirectory
            // 
            this.pnlVirtualDirectory.BackColor = System.Drawing.Color.LightGray;
            this.pnlVirtualDirectory.Controls.Add(this.lblWebsiteName);
            this.pnlVirtualDirectory.Controls.Add(this.txtWebsiteName);
            this.pnlVirtualDirectory.Controls.Add(this.lblPort);
            this.pnlVirtualDirectory.Controls.Add(this.txtPort);
            this.pnlVirtualDirectory.Controls.Add(this.lblError);
            this.pnlVirtualDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVirtualDirectory.Location = new System.Drawing.Point(0, 61);
            this.pnlVirtualDirectory.Name = "pnlVirtualDirectory";
            this.pnlVirtualDirectory.Size = new System.Drawing.Size(470, 251);
            this.pnlVirtualDirectory.TabIndex = 57;
            // 
            // lblWebsiteName
            // 
            this.lblWebsiteName.Location = new System.Drawing.Point(330, 60);
            this.lblWebsiteName.Name = "lblWebsiteName";
            this.lblWebsiteName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblWebsiteName.Size = new System.Drawing.Size(110, 20);
            this.lblWebsiteName.TabIndex = 10;
            this.lblWebsiteName.Text = "نام وب سایت";
            // 
            // txtWebsiteName
            // 
            this.txtWebsiteName.Location = new System.Drawing.Point(127, 58);
            this.txtWebsiteName.Name = "txtWebsiteName";
            this.txtWebsiteName.Size = new System.Drawing.Size(190, 21);
            this.txtWebsiteName.TabIndex = 11;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(330, 100);
            this.lblPort.Name = "lblPort";
            this.lblPort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPort.Size = new System.Drawing.Size(110, 20);
            this.lblPort.TabIndex = 12;
            this.lblPort.Text = "شماره پورت";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(197, 98);
            this.txtPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(120, 21);
            this.txtPort.TabIndex = 13;
            this.txtPort.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // lblError
            // 
            this.lblError.Location = new System.Drawing.Point(30, 150);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(410, 60);
            this.lblError.TabIndex = 14;
            // 
            // UcVirtualDirectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlVirtualDirectory);
            this.Name = "UcVirtualDirectory";
            this.Load += new System.EventHandler(this.UcVirtualDirectory_Load);
            this.Controls.SetChildIndex(this.pnlVirtualDirectory, 0);
            this.pnlVirtualDirectory.ResumeLayout(false);
            this.pnlVirtualDirectory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlVirtualDirectory;
        private System.Windows.Forms.Label lblWebsiteName;
        private System.Windows.Forms.TextBox txtWebsiteName;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown txtPort;
        private System.Windows.Forms.Label lblError;
    }
}
