namespace ZENMEFEN.WebSetup.UC
{
    partial class UcComplete
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlComplete = new System.Windows.Forms.Panel();
            this.lblSetupComplete = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.lblSetupAlert = new System.Windows.Forms.Label();
            this.lblSetupSuccess = new System.Windows.Forms.Label();
            this.pnlComplete.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox5 ) ).BeginInit();
            this.panel21.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(307, 16);
            this.lblTitle.Size = new System.Drawing.Size( 150, 14 );
            this.lblTitle.Text = "نصب نرم افزار تکمیل شد";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Size = new System.Drawing.Size( 0, 13 );
            this.lblTitleHeader.Text = "";
            // 
            // BtnPrev
            // 
            this.BtnPrev.Visible = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Tag = "Delete";
            this.BtnNext.Text = "پايان";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlComplete
            // 
            this.pnlComplete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlComplete.Controls.Add( this.lblSetupComplete );
            this.pnlComplete.Controls.Add( this.pictureBox5 );
            this.pnlComplete.Controls.Add( this.label42 );
            this.pnlComplete.Controls.Add( this.panel21 );
            this.pnlComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComplete.Location = new System.Drawing.Point( 0, 61 );
            this.pnlComplete.Name = "pnlComplete";
            this.pnlComplete.Size = new System.Drawing.Size( 470, 251 );
            this.pnlComplete.TabIndex = 49;
            // 
            // lblSetupComplete
            // 
            this.lblSetupComplete.AutoSize = true;
            this.lblSetupComplete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblSetupComplete.Location = new System.Drawing.Point(92, 29);
            this.lblSetupComplete.Name = "lblSetupComplete";
            this.lblSetupComplete.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSetupComplete.Size = new System.Drawing.Size( 150, 14 );
            this.lblSetupComplete.TabIndex = 10;
            this.lblSetupComplete.Text = "نصب نرم افزار تکمیل شد";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox5.Location = new System.Drawing.Point( 316, 0 );
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size( 154, 251 );
            this.pictureBox5.TabIndex = 16;
            this.pictureBox5.TabStop = false;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(194, 72);
            this.label42.Name = "label42";
            this.label42.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label42.Size = new System.Drawing.Size( 107, 20 );
            this.label42.TabIndex = 15;
            this.label42.Text = "توضيحات تكميلي";
            // 
            // panel21
            // 
            this.panel21.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panel21.BackColor = System.Drawing.Color.Gainsboro;
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add( this.lblSetupAlert );
            this.panel21.Controls.Add( this.lblSetupSuccess );
            this.panel21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel21.Location = new System.Drawing.Point(14, 100);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size( 290, 116 );
            this.panel21.TabIndex = 14;
            // 
            // lblSetupAlert
            // 
            this.lblSetupAlert.ForeColor = System.Drawing.Color.Red;
            this.lblSetupAlert.Location = new System.Drawing.Point(7, 44);
            this.lblSetupAlert.Name = "lblSetupAlert";
            this.lblSetupAlert.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSetupAlert.Size = new System.Drawing.Size( 275, 60 );
            this.lblSetupAlert.TabIndex = 17;
            this.lblSetupAlert.Text = "لطفا در نصب هاي بعدي برنامه جهت Update كردن، از برنامه نصبي استفاده نماييد و به هيچ وجه برنامه را از طريق كپي كردن Update ننماييد.";
            this.lblSetupAlert.Visible = false;
            // 
            // lblSetupSuccess
            // 
            this.lblSetupSuccess.Location = new System.Drawing.Point(3, 12);
            this.lblSetupSuccess.Name = "lblSetupSuccess";
            this.lblSetupSuccess.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSetupSuccess.Size = new System.Drawing.Size( 280, 20 );
            this.lblSetupSuccess.TabIndex = 16;
            this.lblSetupSuccess.Text = "كپي برنامه با موفقيت به پايان رسيد.";
            // 
            // UcComplete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.pnlComplete );
            this.Name = "UcComplete";
            this.Load += new System.EventHandler(this.UCComplete_Load);
            this.Controls.SetChildIndex( this.pnlComplete, 0 );
            this.pnlComplete.ResumeLayout( false );
            this.pnlComplete.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox5 ) ).EndInit();
            this.panel21.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel pnlComplete;
        private System.Windows.Forms.Label lblSetupComplete;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label lblSetupAlert;
        private System.Windows.Forms.Label lblSetupSuccess;
    }
}
