namespace ZENMEFEN.WebSetup.UC
{
    partial class UcMonitoringUrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblMonitoringUrl;
        private System.Windows.Forms.TextBox txtMonitoringUrlIpAndPort;
        private System.Windows.Forms.Label lblError;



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
            this.lblMonitoringUrl = new System.Windows.Forms.Label();
            this.txtMonitoringUrlIpAndPort = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(298, 12);
            this.lblTitle.Size = new System.Drawing.Size(157, 14);
            this.lblTitle.Text = "آدرس سرویس مانیتورینگ";
            this.lblTitleHeader.Location = new System.Drawing.Point(221, 35);
            this.lblTitleHeader.Visible = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // lblMonitoringUrl
            // 
            this.lblMonitoringUrl.AutoSize = true;
            this.lblMonitoringUrl.Location = new System.Drawing.Point(299, 95);
            this.lblMonitoringUrl.Name = "lblMonitoringUrl";
            this.lblMonitoringUrl.Size = new System.Drawing.Size(158, 13);
            this.lblMonitoringUrl.TabIndex = 58;
            this.lblMonitoringUrl.Text = "آدرس سرویس مانیتورینگ سلف :";
            // 
            // txtMonitoringUrlIpAndPort
            // 
            this.txtMonitoringUrlIpAndPort.Location = new System.Drawing.Point(126, 91);
            this.txtMonitoringUrlIpAndPort.Name = "txtMonitoringUrlIpAndPort";
            this.txtMonitoringUrlIpAndPort.Size = new System.Drawing.Size(167, 21);
            this.txtMonitoringUrlIpAndPort.TabIndex = 59;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Maroon;
            this.lblError.Location = new System.Drawing.Point(17, 249);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 60;
            // 
            // UcMonitoringUrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtMonitoringUrlIpAndPort);
            this.Controls.Add(this.lblMonitoringUrl);
            this.Name = "UcMonitoringUrl";
            this.Size = new System.Drawing.Size(465, 320);
            this.Load += new System.EventHandler(this.UcMonitoringUrl_Load);
            this.Controls.SetChildIndex(this.lblMonitoringUrl, 0);
            this.Controls.SetChildIndex(this.txtMonitoringUrlIpAndPort, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
