namespace ZENMEFEN.WebSetup.UC
{
    partial class UcError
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
            this.pnlComplete = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.lblSetupError = new System.Windows.Forms.Label();
            this.pnlComplete.SuspendLayout();
            this.panel21.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.Location = new System.Drawing.Point(329, 16);
            this.lblTitle.Size = new System.Drawing.Size(132, 14);
            this.lblTitle.Text = "خطا در نصب نرم افزار";
            this.lblTitleHeader.Size = new System.Drawing.Size(0, 13);
            this.lblTitleHeader.Text = "";
            this.BtnPrev.Visible = false;
            this.BtnCancel.Visible = false;
            this.BtnNext.Tag = "Delete";
            this.BtnNext.Text = "پايان";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            this.pnlComplete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlComplete.Controls.Add(this.panel21);
            this.pnlComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComplete.Location = new System.Drawing.Point(0, 61);
            this.pnlComplete.Name = "pnlComplete";
            this.pnlComplete.Size = new System.Drawing.Size(470, 251);
            this.pnlComplete.TabIndex = 49;
            this.panel21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel21.BackColor = System.Drawing.Color.Gainsboro;
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add(this.lblSetupError);
            this.panel21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel21.Location = new System.Drawing.Point(60, 37);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(357, 113);
            this.panel21.TabIndex = 14;
            this.lblSetupError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSetupError.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetupError.ForeColor = System.Drawing.Color.Red;
            this.lblSetupError.Location = new System.Drawing.Point(0, 0);
            this.lblSetupError.Name = "lblSetupError";
            this.lblSetupError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSetupError.Size = new System.Drawing.Size(355, 111);
            this.lblSetupError.TabIndex = 17;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlComplete);
            this.Name = "UcError";
            this.Load += new System.EventHandler(this.UcError_Load);
            this.Controls.SetChildIndex(this.pnlComplete, 0);
            this.pnlComplete.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlComplete;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label lblSetupError;
    }
}
