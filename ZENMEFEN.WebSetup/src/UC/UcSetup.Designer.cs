namespace ZENMEFEN.WebSetup.UC
{
    partial class UcSetup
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
            this.pnlSetup = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.lblCurrentStepName = new System.Windows.Forms.Label();
            this.progressBarSetup = new System.Windows.Forms.ProgressBar();
            this.lblFileCopy = new System.Windows.Forms.Label();
            this.pnlSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(382, 17);
            this.lblTitle.Size = new System.Drawing.Size(78, 14);
            this.lblTitle.Text = "در حال نصب";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(145, 39);
            this.lblTitleHeader.Size = new System.Drawing.Size(314, 13);
            this.lblTitleHeader.Text = "لطفا صبر كنيد تا نصب برنامه بر روي كامپيوتر شما به پايان برسد......";
            // 
            // BtnPrev
            // 
            this.BtnPrev.Location = new System.Drawing.Point(3, 13);
            this.BtnPrev.Visible = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(383, 13);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new System.Drawing.Point(80, 13);
            this.BtnNext.Visible = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlSetup
            // 
            this.pnlSetup.BackColor = System.Drawing.Color.LightGray;
            this.pnlSetup.Controls.Add(this.lblError);
            this.pnlSetup.Controls.Add(this.lblCurrentStepName);
            this.pnlSetup.Controls.Add(this.progressBarSetup);
            this.pnlSetup.Controls.Add(this.lblFileCopy);
            this.pnlSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSetup.Location = new System.Drawing.Point(0, 61);
            this.pnlSetup.Name = "pnlSetup";
            this.pnlSetup.Size = new System.Drawing.Size(470, 251);
            this.pnlSetup.TabIndex = 57;
            // 
            // lblError
            // 
            this.lblError.Location = new System.Drawing.Point(24, 172);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(433, 20);
            this.lblError.TabIndex = 73;
            // 
            // lblCurrentStepName
            // 
            this.lblCurrentStepName.BackColor = System.Drawing.Color.White;
            this.lblCurrentStepName.Location = new System.Drawing.Point(37, 117);
            this.lblCurrentStepName.Name = "lblCurrentStepName";
            this.lblCurrentStepName.Size = new System.Drawing.Size(399, 23);
            this.lblCurrentStepName.TabIndex = 13;
            this.lblCurrentStepName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBarSetup
            // 
            this.progressBarSetup.BackColor = System.Drawing.Color.White;
            this.progressBarSetup.Location = new System.Drawing.Point(24, 77);
            this.progressBarSetup.Name = "progressBarSetup";
            this.progressBarSetup.Size = new System.Drawing.Size(433, 23);
            this.progressBarSetup.TabIndex = 12;
            // 
            // lblFileCopy
            // 
            this.lblFileCopy.AutoSize = true;
            this.lblFileCopy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblFileCopy.Location = new System.Drawing.Point(363, 42);
            this.lblFileCopy.Name = "lblFileCopy";
            this.lblFileCopy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFileCopy.Size = new System.Drawing.Size(101, 14);
            this.lblFileCopy.TabIndex = 11;
            this.lblFileCopy.Text = "كپي كردن فايلها";
            // 
            // UcSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSetup);
            this.Name = "UcSetup";
            this.Controls.SetChildIndex(this.pnlSetup, 0);
            this.pnlSetup.ResumeLayout(false);
            this.pnlSetup.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlSetup;
        private System.Windows.Forms.Label lblCurrentStepName;
        private System.Windows.Forms.ProgressBar progressBarSetup;
        private System.Windows.Forms.Label lblFileCopy;
        private System.Windows.Forms.Label lblError;
    }
}
