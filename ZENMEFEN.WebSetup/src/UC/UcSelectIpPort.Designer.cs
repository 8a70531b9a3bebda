namespace ZENMEFEN.WebSetup.UC
{
    partial class UcSelectIpPort
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblPort = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblSample = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.NumericUpDown();
            this.lblError = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(350, 16);
            this.lblTitle.Size = new System.Drawing.Size(106, 14);
            this.lblTitle.Text = "تنظیمات سرویس";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(261, 39);
            this.lblTitleHeader.Size = new System.Drawing.Size(194, 13);
            this.lblTitleHeader.Text = "لطفا IP و Port کارا سرویس را انتخاب کنید";
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(258, 201);
            this.lblPort.Name = "lblPort";
            this.lblPort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPort.Size = new System.Drawing.Size(32, 13);
            this.lblPort.TabIndex = 64;
            this.lblPort.Text = "پورت:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(124, 108);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddress.Size = new System.Drawing.Size(133, 21);
            this.txtAddress.TabIndex = 59;
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Location = new System.Drawing.Point(260, 111);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblIpAddress.Size = new System.Drawing.Size(116, 13);
            this.lblIpAddress.TabIndex = 63;
            this.lblIpAddress.Text = "IP Address  یا نام دامین";
            // 
            // lblSample
            // 
            this.lblSample.BackColor = System.Drawing.Color.White;
            this.lblSample.Location = new System.Drawing.Point(124, 139);
            this.lblSample.Name = "lblSample";
            this.lblSample.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSample.Size = new System.Drawing.Size(250, 47);
            this.lblSample.TabIndex = 65;
            this.lblSample.Text = "localhost:2551 \r\nwww.example.com:2551\r\n127.0.0.1:2551";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(127, 197);
            this.txtPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(120, 21);
            this.txtPort.TabIndex = 66;
            this.txtPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(22, 237);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 73;
            // 
            // UcSelectIpPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblIpAddress);
            this.Name = "UcSelectIpPort";
            this.Size = new System.Drawing.Size(466, 372);
            this.Load += new System.EventHandler(this.UCSelectIPPort_Load);
            this.Controls.SetChildIndex(this.lblIpAddress, 0);
            this.Controls.SetChildIndex(this.txtAddress, 0);
            this.Controls.SetChildIndex(this.lblPort, 0);
            this.Controls.SetChildIndex(this.lblSample, 0);
            this.Controls.SetChildIndex(this.txtPort, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.NumericUpDown txtPort;
        private System.Windows.Forms.Label lblError;
    }
}
