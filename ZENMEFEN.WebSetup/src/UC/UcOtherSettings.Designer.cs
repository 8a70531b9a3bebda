namespace ZENMEFEN.WebSetup.UC
{
    partial class UcOtherSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkNonCorpSection;
        private System.Windows.Forms.CheckBox chkRebuildIndex;
        private System.Windows.Forms.GroupBox gpConnectionType;
        private System.Windows.Forms.RadioButton rbConnectionTypeHttps;
        private System.Windows.Forms.RadioButton rbConnectionTypeHttp;
        private System.Windows.Forms.Panel PnlOtherSettings;
        private System.Windows.Forms.TextBox TxtOrgName;
        private System.Windows.Forms.Label LblOrgName;
        private System.Windows.Forms.Label LblWarning;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            _tracker.KeySequencePressed += new Utilities.KeySequencesPressesEventArgs(_tracker_KeySequencePressed);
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
            this.chkNonCorpSection = new System.Windows.Forms.CheckBox();
            this.chkRebuildIndex = new System.Windows.Forms.CheckBox();
            this.gpConnectionType = new System.Windows.Forms.GroupBox();
            this.rbConnectionTypeHttps = new System.Windows.Forms.RadioButton();
            this.rbConnectionTypeHttp = new System.Windows.Forms.RadioButton();
            this.PnlOtherSettings = new System.Windows.Forms.Panel();
            this.TxtOrgName = new System.Windows.Forms.TextBox();
            this.LblOrgName = new System.Windows.Forms.Label();
            this.LblWarning = new System.Windows.Forms.Label();
            this.gpConnectionType.SuspendLayout();
            this.PnlOtherSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(343, 16);
            this.lblTitle.Size = new System.Drawing.Size(116, 14);
            this.lblTitle.Text = "تنظیمات اختصاصی";
            this.lblTitleHeader.Location = new System.Drawing.Point(49, 38);
            this.lblTitleHeader.Size = new System.Drawing.Size(378, 13);
            this.lblTitleHeader.Text = "لطفا در صورتی که هر یک از موارد ذیل در سازمان شما وجود دارد آن را انتخاب نمایید";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // chkNonCorpSection
            // 
            this.chkNonCorpSection.AutoSize = true;
            this.chkNonCorpSection.Location = new System.Drawing.Point(34, 13);
            this.chkNonCorpSection.Name = "chkNonCorpSection";
            this.chkNonCorpSection.Size = new System.Drawing.Size(236, 17);
            this.chkNonCorpSection.TabIndex = 57;
            this.chkNonCorpSection.Text = "بخش های غیر سازمانی در سیستم وجود دارد";
            this.chkNonCorpSection.UseVisualStyleBackColor = true;
            // 
            // chkRebuildIndex
            // 
            this.chkRebuildIndex.AutoSize = true;
            this.chkRebuildIndex.Location = new System.Drawing.Point(103, 48);
            this.chkRebuildIndex.Name = "chkRebuildIndex";
            this.chkRebuildIndex.Size = new System.Drawing.Size(167, 17);
            this.chkRebuildIndex.TabIndex = 58;
            this.chkRebuildIndex.Text = "بازسازی ایندکس ها در دیتابیس";
            this.chkRebuildIndex.UseVisualStyleBackColor = true;
            // 
            // gpConnectionType
            // 
            this.gpConnectionType.Controls.Add(this.rbConnectionTypeHttps);
            this.gpConnectionType.Controls.Add(this.rbConnectionTypeHttp);
            this.gpConnectionType.Location = new System.Drawing.Point(133, 84);
            this.gpConnectionType.Name = "gpConnectionType";
            this.gpConnectionType.Size = new System.Drawing.Size(137, 81);
            this.gpConnectionType.TabIndex = 59;
            this.gpConnectionType.TabStop = false;
            this.gpConnectionType.Text = "نوع ارتباط";
            // 
            // rbConnectionTypeHttps
            // 
            this.rbConnectionTypeHttps.AutoSize = true;
            this.rbConnectionTypeHttps.Location = new System.Drawing.Point(71, 50);
            this.rbConnectionTypeHttps.Name = "rbConnectionTypeHttps";
            this.rbConnectionTypeHttps.Size = new System.Drawing.Size(56, 17);
            this.rbConnectionTypeHttps.TabIndex = 1;
            this.rbConnectionTypeHttps.TabStop = true;
            this.rbConnectionTypeHttps.Text = "HTTPS";
            this.rbConnectionTypeHttps.UseVisualStyleBackColor = true;
            // 
            // rbConnectionTypeHttp
            // 
            this.rbConnectionTypeHttp.AutoSize = true;
            this.rbConnectionTypeHttp.Checked = true;
            this.rbConnectionTypeHttp.Location = new System.Drawing.Point(77, 20);
            this.rbConnectionTypeHttp.Name = "rbConnectionTypeHttp";
            this.rbConnectionTypeHttp.Size = new System.Drawing.Size(50, 17);
            this.rbConnectionTypeHttp.TabIndex = 0;
            this.rbConnectionTypeHttp.TabStop = true;
            this.rbConnectionTypeHttp.Text = "HTTP";
            this.rbConnectionTypeHttp.UseVisualStyleBackColor = true;
            // 
            // PnlOtherSettings
            // 
            this.PnlOtherSettings.Controls.Add(this.gpConnectionType);
            this.PnlOtherSettings.Controls.Add(this.chkRebuildIndex);
            this.PnlOtherSettings.Controls.Add(this.chkNonCorpSection);
            this.PnlOtherSettings.Location = new System.Drawing.Point(173, 129);
            this.PnlOtherSettings.Name = "PnlOtherSettings";
            this.PnlOtherSettings.Size = new System.Drawing.Size(283, 172);
            this.PnlOtherSettings.TabIndex = 62;
            // 
            // TxtOrgName
            // 
            this.TxtOrgName.Location = new System.Drawing.Point(206, 102);
            this.TxtOrgName.MaxLength = 20;
            this.TxtOrgName.Name = "TxtOrgName";
            this.TxtOrgName.Size = new System.Drawing.Size(165, 21);
            this.TxtOrgName.TabIndex = 61;
            this.TxtOrgName.Visible = false;
            // 
            // LblOrgName
            // 
            this.LblOrgName.AutoSize = true;
            this.LblOrgName.Location = new System.Drawing.Point(377, 105);
            this.LblOrgName.Name = "LblOrgName";
            this.LblOrgName.Size = new System.Drawing.Size(64, 13);
            this.LblOrgName.TabIndex = 60;
            this.LblOrgName.Text = "نام سازمان :";
            this.LblOrgName.Visible = false;
            // 
            // LblWarning
            // 
            this.LblWarning.AutoSize = true;
            this.LblWarning.ForeColor = System.Drawing.Color.Red;
            this.LblWarning.Location = new System.Drawing.Point(39, 105);
            this.LblWarning.Name = "LblWarning";
            this.LblWarning.Size = new System.Drawing.Size(161, 13);
            this.LblWarning.TabIndex = 63;
            this.LblWarning.Text = "نام سازمان نمی تواند خالی باشد.";
            this.LblWarning.Visible = false;
            // 
            // UcOtherSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.LblWarning);
            this.Controls.Add(this.PnlOtherSettings);
            this.Controls.Add(this.TxtOrgName);
            this.Controls.Add(this.LblOrgName);
            this.Name = "UcOtherSettings";
            this.Size = new System.Drawing.Size(466, 372);
            this.Load += new System.EventHandler(this.UCSelectIPPort_Load);
            this.Controls.SetChildIndex(this.LblOrgName, 0);
            this.Controls.SetChildIndex(this.TxtOrgName, 0);
            this.Controls.SetChildIndex(this.PnlOtherSettings, 0);
            this.Controls.SetChildIndex(this.LblWarning, 0);
            this.gpConnectionType.ResumeLayout(false);
            this.gpConnectionType.PerformLayout();
            this.PnlOtherSettings.ResumeLayout(false);
            this.PnlOtherSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
