namespace ZENMEFEN.WebSetup.UC
{
    partial class UcLockIp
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
            this.pnlConnString = new System.Windows.Forms.Panel();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.pnlConnString.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(327, 15);
            this.lblTitle.Size = new System.Drawing.Size(136, 14);
            this.lblTitle.Text = "تنظیمات مربوط به قفل";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(130, 37);
            this.lblTitleHeader.Size = new System.Drawing.Size(333, 13);
            this.lblTitleHeader.Text = "در این بخش تنظیمات مربوط به ارتباط با قفل سخت افزاری انجام می گردد";
            // 
            // BtnPrev
            // 
            this.BtnPrev.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.TabIndex = 2;
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlConnString
            // 
            this.pnlConnString.BackColor = System.Drawing.Color.LightGray;
            this.pnlConnString.Controls.Add(this.lblError);
            this.pnlConnString.Controls.Add(this.txtIPAddress);
            this.pnlConnString.Controls.Add(this.lblIPAddress);
            this.pnlConnString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConnString.Location = new System.Drawing.Point(0, 61);
            this.pnlConnString.Name = "pnlConnString";
            this.pnlConnString.Size = new System.Drawing.Size(470, 251);
            this.pnlConnString.TabIndex = 0;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(146, 93);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIPAddress.Size = new System.Drawing.Size(133, 21);
            this.txtIPAddress.TabIndex = 0;
            this.txtIPAddress.Text = "127.0.0.1";
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(282, 96);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblIPAddress.Size = new System.Drawing.Size(85, 13);
            this.lblIPAddress.TabIndex = 11;
            this.lblIPAddress.Text = "IP Address قفل:";
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(20, 131);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 74;
            // 
            // UcLockIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlConnString);
            this.Name = "UcLockIp";
            this.Load += new System.EventHandler(this.UCConnString_Load);
            this.Controls.SetChildIndex(this.pnlConnString, 0);
            this.pnlConnString.ResumeLayout(false);
            this.pnlConnString.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlConnString;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblError;

    }
}
