namespace ZENMEFEN.WebSetup.UC
{
    partial class UcBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBase));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.lblTitleHeader = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.PanHeader.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackColor = System.Drawing.Color.White;
            this.PanHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "PanHeader.BackgroundImage" )));
            this.PanHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PanHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanHeader.Controls.Add( this.lblTitleHeader );
            this.PanHeader.Controls.Add( this.lblTitle );
            this.PanHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanHeader.Location = new System.Drawing.Point( 0, 0 );
            this.PanHeader.Name = "PanHeader";
            this.PanHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PanHeader.Size = new System.Drawing.Size( 470, 61 );
            this.PanHeader.TabIndex = 55;
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblTitleHeader.AutoSize = true;
            this.lblTitleHeader.Location = new System.Drawing.Point( 226, 35 );
            this.lblTitleHeader.Name = "lblTitleHeader";
            this.lblTitleHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTitleHeader.Size = new System.Drawing.Size( 203, 13 );
            this.lblTitleHeader.TabIndex = 12;
            this.lblTitleHeader.Text = "آيا مايليد كه ميانبر (Shortcut)  ساخته شود ";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTitle.Location = new System.Drawing.Point( 367, 12 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTitle.Size = new System.Drawing.Size( 68, 14 );
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "آماده حذف";
            // 
            // PanBottom
            // 
            this.PanBottom.BackColor = System.Drawing.Color.Gainsboro;
            this.PanBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanBottom.Controls.Add( this.BtnPrev );
            this.PanBottom.Controls.Add( this.BtnCancel );
            this.PanBottom.Controls.Add( this.BtnNext );
            this.PanBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanBottom.Location = new System.Drawing.Point( 0, 312 );
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Size = new System.Drawing.Size( 470, 48 );
            this.PanBottom.TabIndex = 56;
            // 
            // BtnPrev
            // 
            this.BtnPrev.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnPrev.Location = new System.Drawing.Point( 303, 13 );
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size( 74, 23 );
            this.BtnPrev.TabIndex = 2;
            this.BtnPrev.Text = "قبلي";
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point( 226, 13 );
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size( 74, 23 );
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "انصراف";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new System.Drawing.Point( 380, 13 );
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size( 74, 23 );
            this.BtnNext.TabIndex = 0;
            this.BtnNext.Tag = "Normal";
            this.BtnNext.Text = "بعدي";
            this.BtnNext.UseVisualStyleBackColor = true;
            // 
            // UcBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.PanBottom );
            this.Controls.Add( this.PanHeader );
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UcBase";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size( 470, 360 );
            this.PanHeader.ResumeLayout( false );
            this.PanHeader.PerformLayout();
            this.PanBottom.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel PanBottom;
        public System.Windows.Forms.Label lblTitleHeader;
        public System.Windows.Forms.Button BtnPrev;
        public System.Windows.Forms.Button BtnCancel;
        public System.Windows.Forms.Button BtnNext;
    }
}
