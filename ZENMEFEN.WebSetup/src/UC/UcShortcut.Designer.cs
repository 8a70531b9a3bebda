namespace ZENMEFEN.WebSetup.UC
{
    partial class UcShortcut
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
            this.pnlShortcut = new System.Windows.Forms.Panel();
            this.gbIFace = new System.Windows.Forms.GroupBox();
            this.chbIsIFace = new System.Windows.Forms.CheckBox();
            this.chbShortcut = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlShortcut.SuspendLayout();
            this.gbIFace.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(201, 16);
            this.lblTitle.Size = new System.Drawing.Size(260, 14);
            this.lblTitle.Text = "آيا مايليد كه ميانبر (Shortcut)  ساخته شود ";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(256, 38);
            this.lblTitleHeader.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlShortcut
            // 
            this.pnlShortcut.BackColor = System.Drawing.Color.LightGray;
            this.pnlShortcut.Controls.Add(this.gbIFace);
            this.pnlShortcut.Controls.Add(this.chbShortcut);
            this.pnlShortcut.Controls.Add(this.label20);
            this.pnlShortcut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShortcut.Location = new System.Drawing.Point(0, 61);
            this.pnlShortcut.Name = "pnlShortcut";
            this.pnlShortcut.Size = new System.Drawing.Size(470, 251);
            this.pnlShortcut.TabIndex = 57;
            // 
            // gbIFace
            // 
            this.gbIFace.Controls.Add(this.chbIsIFace);
            this.gbIFace.Location = new System.Drawing.Point(30, 165);
            this.gbIFace.Name = "gbIFace";
            this.gbIFace.Size = new System.Drawing.Size(406, 62);
            this.gbIFace.TabIndex = 16;
            this.gbIFace.TabStop = false;
            this.gbIFace.Text = "تنظیمات";
            this.gbIFace.Visible = false;
            // 
            // chbIsIFace
            // 
            this.chbIsIFace.AutoSize = true;
            this.chbIsIFace.Location = new System.Drawing.Point(147, 30);
            this.chbIsIFace.Name = "chbIsIFace";
            this.chbIsIFace.Size = new System.Drawing.Size(235, 17);
            this.chbIsIFace.TabIndex = 14;
            this.chbIsIFace.Text = "دستگاه حضور و غیاب تشخیص چهره وجود دارد";
            this.chbIsIFace.UseVisualStyleBackColor = true;
            this.chbIsIFace.CheckedChanged += new System.EventHandler(this.chbIsIFace_CheckedChanged);
            // 
            // chbShortcut
            // 
            this.chbShortcut.AutoSize = true;
            this.chbShortcut.Location = new System.Drawing.Point(212, 68);
            this.chbShortcut.Name = "chbShortcut";
            this.chbShortcut.Size = new System.Drawing.Size(200, 17);
            this.chbShortcut.TabIndex = 13;
            this.chbShortcut.Text = "Shortcut بر روي Desktop ساخته شود";
            this.chbShortcut.UseVisualStyleBackColor = true;
            this.chbShortcut.CheckedChanged += new System.EventHandler(this.chbShortcut_CheckedChanged);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.LightGray;
            this.label20.Location = new System.Drawing.Point(342, 29);
            this.label20.Name = "label20";
            this.label20.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label20.Size = new System.Drawing.Size(97, 20);
            this.label20.TabIndex = 12;
            this.label20.Text = "ساختن Shortcut ";
            // 
            // UcShortcut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlShortcut);
            this.Name = "UcShortcut";
            this.Controls.SetChildIndex(this.pnlShortcut, 0);
            this.pnlShortcut.ResumeLayout(false);
            this.pnlShortcut.PerformLayout();
            this.gbIFace.ResumeLayout(false);
            this.gbIFace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlShortcut;
        private System.Windows.Forms.CheckBox chbShortcut;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox gbIFace;
        private System.Windows.Forms.CheckBox chbIsIFace;
    }
}
