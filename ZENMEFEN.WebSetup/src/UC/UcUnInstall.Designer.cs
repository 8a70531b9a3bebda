namespace ZENMEFEN.WebSetup.UC
{
    partial class UcUnInstall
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcUnInstall));
            this.pnlUnInstall = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblUninstall = new System.Windows.Forms.Label();
            this.pnlUnInstall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(384, 19);
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Size = new System.Drawing.Size(0, 13);
            this.lblTitleHeader.Text = "";
            this.lblTitleHeader.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Tag = "Delete";
            this.BtnNext.Text = "حذف";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlUnInstall
            // 
            this.pnlUnInstall.BackColor = System.Drawing.Color.LightGray;
            this.pnlUnInstall.Controls.Add(this.pictureBox6);
            this.pnlUnInstall.Controls.Add(this.lblUninstall);
            this.pnlUnInstall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnInstall.Location = new System.Drawing.Point(0, 61);
            this.pnlUnInstall.Name = "pnlUnInstall";
            this.pnlUnInstall.Size = new System.Drawing.Size(470, 251);
            this.pnlUnInstall.TabIndex = 57;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(385, 61);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(49, 50);
            this.pictureBox6.TabIndex = 12;
            this.pictureBox6.TabStop = false;
            // 
            // lblUninstall
            // 
            this.lblUninstall.Location = new System.Drawing.Point(59, 61);
            this.lblUninstall.Name = "lblUninstall";
            this.lblUninstall.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblUninstall.Size = new System.Drawing.Size(323, 95);
            this.lblUninstall.TabIndex = 11;
            // 
            // UcUnInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUnInstall);
            this.Name = "UcUnInstall";
            this.Load += new System.EventHandler(this.UCUnInstall_Load);
            this.Controls.SetChildIndex(this.pnlUnInstall, 0);
            this.pnlUnInstall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlUnInstall;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblUninstall;
    }
}
