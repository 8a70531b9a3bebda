namespace ZENMEFEN.WebSetup.UC
{
    partial class UcApiAddress
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtFirstServiceAddress;
        private System.Windows.Forms.Label lblFirstServiceAddress;
        private System.Windows.Forms.Label lblSecondServiceAddress;
        private System.Windows.Forms.TextBox txtSecondServiceAddress;
        private System.Windows.Forms.Label lblThirdServiceAddress;
        private System.Windows.Forms.NumericUpDown nudThirdServiceAddress;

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
            this.txtFirstServiceAddress = new System.Windows.Forms.TextBox();
            this.lblFirstServiceAddress = new System.Windows.Forms.Label();
            this.lblSecondServiceAddress = new System.Windows.Forms.Label();
            this.txtSecondServiceAddress = new System.Windows.Forms.TextBox();
            this.lblThirdServiceAddress = new System.Windows.Forms.Label();
            this.nudThirdServiceAddress = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudThirdServiceAddress)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.Location = new System.Drawing.Point(327, 12);
            this.lblTitle.Size = new System.Drawing.Size(116, 14);
            this.lblTitle.Text = "تنظیمات اختصاصی";
            this.lblTitleHeader.Location = new System.Drawing.Point(301, 36);
            this.lblTitleHeader.Size = new System.Drawing.Size(142, 13);
            this.lblTitleHeader.Text = "لطفا تنظیمات ذیل را وارد نماید";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // txtFirstServiceAddress
            // 
            this.txtFirstServiceAddress.Location = new System.Drawing.Point(41, 111);
            this.txtFirstServiceAddress.Name = "txtFirstServiceAddress";
            this.txtFirstServiceAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstServiceAddress.Size = new System.Drawing.Size(379, 21);
            this.txtFirstServiceAddress.TabIndex = 57;
            this.txtFirstServiceAddress.Visible = false;
            // 
            // lblFirstServiceAddress
            // 
            this.lblFirstServiceAddress.AutoSize = true;
            this.lblFirstServiceAddress.Location = new System.Drawing.Point(348, 93);
            this.lblFirstServiceAddress.Name = "lblFirstServiceAddress";
            this.lblFirstServiceAddress.Size = new System.Drawing.Size(35, 13);
            this.lblFirstServiceAddress.TabIndex = 58;
            this.lblFirstServiceAddress.Text = "label1";
            this.lblFirstServiceAddress.Visible = false;
            // 
            // lblSecondServiceAddress
            // 
            this.lblSecondServiceAddress.AutoSize = true;
            this.lblSecondServiceAddress.Location = new System.Drawing.Point(348, 145);
            this.lblSecondServiceAddress.Name = "lblSecondServiceAddress";
            this.lblSecondServiceAddress.Size = new System.Drawing.Size(35, 13);
            this.lblSecondServiceAddress.TabIndex = 60;
            this.lblSecondServiceAddress.Text = "label2";
            this.lblSecondServiceAddress.Visible = false;
            // 
            // txtSecondServiceAddress
            // 
            this.txtSecondServiceAddress.Location = new System.Drawing.Point(40, 167);
            this.txtSecondServiceAddress.Name = "txtSecondServiceAddress";
            this.txtSecondServiceAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSecondServiceAddress.Size = new System.Drawing.Size(379, 21);
            this.txtSecondServiceAddress.TabIndex = 59;
            this.txtSecondServiceAddress.Visible = false;
            // 
            // lblThirdServiceAddress
            // 
            this.lblThirdServiceAddress.AutoSize = true;
            this.lblThirdServiceAddress.Location = new System.Drawing.Point(348, 206);
            this.lblThirdServiceAddress.Name = "lblThirdServiceAddress";
            this.lblThirdServiceAddress.Size = new System.Drawing.Size(35, 13);
            this.lblThirdServiceAddress.TabIndex = 62;
            this.lblThirdServiceAddress.Text = "label3";
            this.lblThirdServiceAddress.Visible = false;
            // 
            // nudThirdServiceAddress
            // 
            this.nudThirdServiceAddress.Location = new System.Drawing.Point(298, 232);
            this.nudThirdServiceAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudThirdServiceAddress.Name = "nudThirdServiceAddress";
            this.nudThirdServiceAddress.Size = new System.Drawing.Size(120, 21);
            this.nudThirdServiceAddress.TabIndex = 63;
            this.nudThirdServiceAddress.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudThirdServiceAddress.Visible = false;
            // 
            // UcApiAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.nudThirdServiceAddress);
            this.Controls.Add(this.lblThirdServiceAddress);
            this.Controls.Add(this.lblSecondServiceAddress);
            this.Controls.Add(this.txtSecondServiceAddress);
            this.Controls.Add(this.lblFirstServiceAddress);
            this.Controls.Add(this.txtFirstServiceAddress);
            this.Name = "UcApiAddress";
            this.Size = new System.Drawing.Size(466, 372);
            this.Load += new System.EventHandler(this.UCSelectIPPort_Load);
            this.Controls.SetChildIndex(this.txtFirstServiceAddress, 0);
            this.Controls.SetChildIndex(this.lblFirstServiceAddress, 0);
            this.Controls.SetChildIndex(this.txtSecondServiceAddress, 0);
            this.Controls.SetChildIndex(this.lblSecondServiceAddress, 0);
            this.Controls.SetChildIndex(this.lblThirdServiceAddress, 0);
            this.Controls.SetChildIndex(this.nudThirdServiceAddress, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudThirdServiceAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
