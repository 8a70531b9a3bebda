namespace ZENMEFEN.WebSetup.UC
{
    partial class UcUpdate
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
            this.pnlUpdate = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.rdbDelete = new System.Windows.Forms.RadioButton();
            this.rdbUpdate = new System.Windows.Forms.RadioButton();
            this.label62 = new System.Windows.Forms.Label();
            this.pnlUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(285, 16);
            this.lblTitle.Size = new System.Drawing.Size(177, 14);
            this.lblTitle.Text = "تنظيمات مربوط به نصب برنامه";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(251, 40);
            this.lblTitleHeader.Size = new System.Drawing.Size(210, 13);
            this.lblTitleHeader.Text = "لطفا يكي از تنظيمات نصبي زير را انتخاب كنيد";
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlUpdate
            // 
            this.pnlUpdate.BackColor = System.Drawing.Color.LightGray;
            this.pnlUpdate.Controls.Add(this.lblError);
            this.pnlUpdate.Controls.Add(this.rdbDelete);
            this.pnlUpdate.Controls.Add(this.rdbUpdate);
            this.pnlUpdate.Controls.Add(this.label62);
            this.pnlUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUpdate.Location = new System.Drawing.Point(0, 61);
            this.pnlUpdate.Name = "pnlUpdate";
            this.pnlUpdate.Size = new System.Drawing.Size(470, 251);
            this.pnlUpdate.TabIndex = 57;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(23, 183);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(425, 49);
            this.lblError.TabIndex = 35;
            // 
            // rdbDelete
            // 
            this.rdbDelete.AutoSize = true;
            this.rdbDelete.Location = new System.Drawing.Point(378, 124);
            this.rdbDelete.Name = "rdbDelete";
            this.rdbDelete.Size = new System.Drawing.Size(77, 17);
            this.rdbDelete.TabIndex = 28;
            this.rdbDelete.Text = "حذف برنامه";
            this.rdbDelete.UseVisualStyleBackColor = true;
            // 
            // rdbUpdate
            // 
            this.rdbUpdate.AutoSize = true;
            this.rdbUpdate.Checked = true;
            this.rdbUpdate.Location = new System.Drawing.Point(341, 101);
            this.rdbUpdate.Name = "rdbUpdate";
            this.rdbUpdate.Size = new System.Drawing.Size(114, 17);
            this.rdbUpdate.TabIndex = 27;
            this.rdbUpdate.TabStop = true;
            this.rdbUpdate.Text = "Update كردن برنامه";
            this.rdbUpdate.UseVisualStyleBackColor = true;
            this.rdbUpdate.CheckedChanged += new System.EventHandler(this.rdbUpdate_CheckedChanged);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(15, 29);
            this.label62.Name = "label62";
            this.label62.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label62.Size = new System.Drawing.Size(436, 42);
            this.label62.TabIndex = 26;
            this.label62.Text = "اين برنامه قبلا بر روي دستگاه شما نصب شده است.اگر مي خواهيد آن را به روز رساني كنيد گزينه Update و اگر مي خواهيد آن را حذف كنيد گزينه حذف برنامه را انتخاب كنيد.\r\n";
            // 
            // UcUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUpdate);
            this.Name = "UcUpdate";
            this.Load += new System.EventHandler(this.UCUpdate_Load);
            this.Controls.SetChildIndex(this.pnlUpdate, 0);
            this.pnlUpdate.ResumeLayout(false);
            this.pnlUpdate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlUpdate;
        private System.Windows.Forms.RadioButton rdbDelete;
        private System.Windows.Forms.RadioButton rdbUpdate;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lblError;


    }
}
