namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcConnString
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.pnlConnString = new System.Windows.Forms.Panel();
            this.cmbDatabaseName = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.TextBox();
            this.chb_ShowPass = new System.Windows.Forms.CheckBox();
            this.chkRunSql = new System.Windows.Forms.CheckBox();
            this.txtSqlPass = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSqlUser = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIPAdd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlConnString.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(251, 16);
            this.lblTitle.Size = new System.Drawing.Size(211, 14);
            this.lblTitle.Text = "تنظيمات جهت ارتباط با SQLSERVER";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(127, 39);
            this.lblTitleHeader.Size = new System.Drawing.Size(334, 13);
            this.lblTitleHeader.Text = "در زير تنظيمات مربوط به برنامه جهت ارتباط با SQLSERVER انجام مي شود";
            // 
            // BtnPrev
            // 
            this.BtnPrev.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.TabIndex = 2;
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlConnString
            // 
            this.pnlConnString.BackColor = System.Drawing.Color.LightGray;
            this.pnlConnString.Controls.Add(this.cmbDatabaseName);
            this.pnlConnString.Controls.Add(this.lblDatabaseName);
            this.pnlConnString.Controls.Add(this.lblConnectionStatus);
            this.pnlConnString.Controls.Add(this.btnTestConnection);
            this.pnlConnString.Controls.Add(this.label1);
            this.pnlConnString.Controls.Add(this.lblError);
            this.pnlConnString.Controls.Add(this.chb_ShowPass);
            this.pnlConnString.Controls.Add(this.chkRunSql);
            this.pnlConnString.Controls.Add(this.txtSqlPass);
            this.pnlConnString.Controls.Add(this.label9);
            this.pnlConnString.Controls.Add(this.txtSqlUser);
            this.pnlConnString.Controls.Add(this.label8);
            this.pnlConnString.Controls.Add(this.txtIPAdd);
            this.pnlConnString.Controls.Add(this.label7);
            this.pnlConnString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConnString.Location = new System.Drawing.Point(0, 61);
            this.pnlConnString.Name = "pnlConnString";
            this.pnlConnString.Size = new System.Drawing.Size(470, 251);
            this.pnlConnString.TabIndex = 0;
            // 
            // cmbDatabaseName
            // 
            this.cmbDatabaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabaseName.FormattingEnabled = true;
            this.cmbDatabaseName.Location = new System.Drawing.Point(195, 120);
            this.cmbDatabaseName.Name = "cmbDatabaseName";
            this.cmbDatabaseName.Size = new System.Drawing.Size(121, 21);
            this.cmbDatabaseName.TabIndex = 63;
            this.cmbDatabaseName.Click += new System.EventHandler(this.cmbDatabaseName_Click);
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Maroon;
            this.lblDatabaseName.Location = new System.Drawing.Point(253, 123);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDatabaseName.Size = new System.Drawing.Size(34, 14);
            this.lblDatabaseName.TabIndex = 62;
            this.lblDatabaseName.Text = "Dalnoro";
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Location = new System.Drawing.Point(66, 110);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(33, 31);
            this.lblConnectionStatus.TabIndex = 61;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(105, 118);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(75, 23);
            this.btnTestConnection.TabIndex = 60;
            this.btnTestConnection.Text = "تست ارتباط";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(322, 124);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "بانک اطلاعاتی :";
            // 
            // lblError
            // 
            this.lblError.BackColor = System.Drawing.Color.LightGray;
            this.lblError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(15, 157);
            this.lblError.Multiline = true;
            this.lblError.Name = "lblError";
            this.lblError.ReadOnly = true;
            this.lblError.Size = new System.Drawing.Size(438, 75);
            this.lblError.TabIndex = 35;
            // 
            // chb_ShowPass
            // 
            this.chb_ShowPass.BackColor = System.Drawing.Color.White;
            this.chb_ShowPass.Location = new System.Drawing.Point(186, 90);
            this.chb_ShowPass.Name = "chb_ShowPass";
            this.chb_ShowPass.Size = new System.Drawing.Size(133, 24);
            this.chb_ShowPass.TabIndex = 16;
            this.chb_ShowPass.Text = "نمایش کلمه عبور";
            this.chb_ShowPass.UseVisualStyleBackColor = false;
            this.chb_ShowPass.CheckedChanged += new System.EventHandler(this.chb_ShowPass_CheckedChanged);
            // 
            // chkRunSql
            // 
            this.chkRunSql.AutoSize = true;
            this.chkRunSql.Checked = true;
            this.chkRunSql.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRunSql.Location = new System.Drawing.Point(28, 35);
            this.chkRunSql.Name = "chkRunSql";
            this.chkRunSql.Size = new System.Drawing.Size(152, 17);
            this.chkRunSql.TabIndex = 3;
            this.chkRunSql.Text = "اجرای دستورات SQL از فایل";
            this.chkRunSql.UseVisualStyleBackColor = true;
            this.chkRunSql.Visible = false;
            // 
            // txtSqlPass
            // 
            this.txtSqlPass.Location = new System.Drawing.Point(186, 63);
            this.txtSqlPass.Name = "txtSqlPass";
            this.txtSqlPass.PasswordChar = '*';
            this.txtSqlPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSqlPass.Size = new System.Drawing.Size(133, 21);
            this.txtSqlPass.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(322, 66);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "كلمه عبور:";
            // 
            // txtSqlUser
            // 
            this.txtSqlUser.Location = new System.Drawing.Point(186, 36);
            this.txtSqlUser.Name = "txtSqlUser";
            this.txtSqlUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSqlUser.Size = new System.Drawing.Size(133, 21);
            this.txtSqlUser.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(322, 39);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "كاربر SQL:";
            // 
            // txtIPAdd
            // 
            this.txtIPAdd.Location = new System.Drawing.Point(186, 9);
            this.txtIPAdd.Name = "txtIPAdd";
            this.txtIPAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIPAdd.Size = new System.Drawing.Size(133, 21);
            this.txtIPAdd.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(322, 12);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(134, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "IP Address (يا نام كامپيوتر):";
            // 
            // UcConnString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlConnString);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "UcConnString";
            this.Load += new System.EventHandler(this.UCConnString_Load);
            this.Controls.SetChildIndex(this.pnlConnString, 0);
            this.pnlConnString.ResumeLayout(false);
            this.pnlConnString.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlConnString;
        private System.Windows.Forms.CheckBox chkRunSql;
        private System.Windows.Forms.TextBox txtSqlPass;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSqlUser;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtIPAdd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chb_ShowPass;
        private System.Windows.Forms.TextBox lblError;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.ComboBox cmbDatabaseName;
    }
}
