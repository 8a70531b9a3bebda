namespace ZENMEFEN.WebSetup.UC
{
    partial class UcAgreement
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
            this.PnlAgrement = new System.Windows.Forms.Panel();
            this.txtAgreement = new System.Windows.Forms.TextBox();
            this.rdbNotAgree = new System.Windows.Forms.RadioButton();
            this.rdbAgree = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.PnlAgrement.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(383, 16);
            this.lblTitle.Size = new System.Drawing.Size(78, 14);
            this.lblTitle.Text = "موافقت نامه";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(255, 39);
            this.lblTitleHeader.Size = new System.Drawing.Size(205, 13);
            this.lblTitleHeader.Text = "لطفا قبل از ادامه اطلاعات مهم زير را بخوانيد";
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // PnlAgrement
            // 
            this.PnlAgrement.BackColor = System.Drawing.Color.LightGray;
            this.PnlAgrement.Controls.Add( this.txtAgreement );
            this.PnlAgrement.Controls.Add( this.rdbNotAgree );
            this.PnlAgrement.Controls.Add( this.rdbAgree );
            this.PnlAgrement.Controls.Add( this.label10 );
            this.PnlAgrement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlAgrement.Location = new System.Drawing.Point( 0, 61 );
            this.PnlAgrement.Name = "PnlAgrement";
            this.PnlAgrement.Size = new System.Drawing.Size( 470, 251 );
            this.PnlAgrement.TabIndex = 57;
            // 
            // txtAgreement
            // 
            this.txtAgreement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtAgreement.Location = new System.Drawing.Point(12, 52);
            this.txtAgreement.Multiline = true;
            this.txtAgreement.Name = "txtAgreement";
            this.txtAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAgreement.Size = new System.Drawing.Size(446, 129);
            this.txtAgreement.TabIndex = 15;
            // 
            // rdbNotAgree
            // 
            this.rdbNotAgree.AutoSize = true;
            this.rdbNotAgree.BackColor = System.Drawing.Color.LightGray;
            this.rdbNotAgree.Checked = true;
            this.rdbNotAgree.Location = new System.Drawing.Point(264, 210);
            this.rdbNotAgree.Name = "rdbNotAgree";
            this.rdbNotAgree.Size = new System.Drawing.Size(190, 17);
            this.rdbNotAgree.TabIndex = 14;
            this.rdbNotAgree.TabStop = true;
            this.rdbNotAgree.Text = "من موافق با اين موافقت نامه نيستم";
            this.rdbNotAgree.UseVisualStyleBackColor = false;
            // 
            // rdbAgree
            // 
            this.rdbAgree.AutoSize = true;
            this.rdbAgree.BackColor = System.Drawing.Color.LightGray;
            this.rdbAgree.Location = new System.Drawing.Point(263, 187);
            this.rdbAgree.Name = "rdbAgree";
            this.rdbAgree.Size = new System.Drawing.Size(191, 17);
            this.rdbAgree.TabIndex = 13;
            this.rdbAgree.Text = "من موافق با اين موافقت نامه هستم";
            this.rdbAgree.UseVisualStyleBackColor = false;
            this.rdbAgree.CheckedChanged += new System.EventHandler(this.RdbAgree_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(77, 12);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label10.Size = new System.Drawing.Size(385, 37);
            this.label10.TabIndex = 12;
            this.label10.Text = "لطفا موافقت نامه زير را بخوانيد .شما بايد موافقت خود را در مورد اين موافقت نامه قبل از ادامه نصب برنامه اعلام نماييد";
            // 
            // UcAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.PnlAgrement );
            this.Name = "UcAgreement";
            this.Load += new System.EventHandler(this.UCAgreement_Load);
            this.Controls.SetChildIndex( this.PnlAgrement, 0 );
            this.PnlAgrement.ResumeLayout( false );
            this.PnlAgrement.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel PnlAgrement;
        private System.Windows.Forms.TextBox txtAgreement;
        private System.Windows.Forms.RadioButton rdbNotAgree;
        private System.Windows.Forms.RadioButton rdbAgree;
        private System.Windows.Forms.Label label10;
    }
}
