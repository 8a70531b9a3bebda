namespace ZENMEFEN.WebSetup.UC
{
    partial class UcDalnoroAndWorkflowRelation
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
            this.pnlConnString = new System.Windows.Forms.Panel();
            this.txtRelationLinkIpAddress = new System.Windows.Forms.TextBox();
            this.txtWorkFlowIPAndPort = new System.Windows.Forms.TextBox();
            this.lblWorkFlowIpAndPort = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.txtRelationLinkPort = new System.Windows.Forms.TextBox();
            this.lblAddressHeader = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.pnlConnString.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(242, 16);
            this.lblTitle.Size = new System.Drawing.Size(220, 14);
            this.lblTitle.Text = "تنظیمات مربوط به سیستم گردش کار";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(66, 38);
            this.lblTitleHeader.Size = new System.Drawing.Size(395, 13);
            this.lblTitleHeader.Text = "در این بخش تنظیمات مربوط به ارتباط سیستم کارا با سیستم گردش کار آورده می شود";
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
            this.pnlConnString.Controls.Add(this.txtRelationLinkIpAddress);
            this.pnlConnString.Controls.Add(this.txtWorkFlowIPAndPort);
            this.pnlConnString.Controls.Add(this.lblWorkFlowIpAndPort);
            this.pnlConnString.Controls.Add(this.lblColumn);
            this.pnlConnString.Controls.Add(this.txtRelationLinkPort);
            this.pnlConnString.Controls.Add(this.lblAddressHeader);
            this.pnlConnString.Controls.Add(this.lblError);
            this.pnlConnString.Controls.Add(this.lblIPAddress);
            this.pnlConnString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConnString.Location = new System.Drawing.Point(0, 61);
            this.pnlConnString.Name = "pnlConnString";
            this.pnlConnString.Size = new System.Drawing.Size(470, 251);
            this.pnlConnString.TabIndex = 0;
            // 
            // txtRelationLinkIpAddress
            // 
            this.txtRelationLinkIpAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRelationLinkIpAddress.Location = new System.Drawing.Point(87, 86);
            this.txtRelationLinkIpAddress.Name = "txtRelationLinkIpAddress";
            this.txtRelationLinkIpAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRelationLinkIpAddress.Size = new System.Drawing.Size(151, 22);
            this.txtRelationLinkIpAddress.TabIndex = 0;
            this.txtRelationLinkIpAddress.Text = "127.0.0.1";
            // 
            // txtWorkFlowIPAndPort
            // 
            this.txtWorkFlowIPAndPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWorkFlowIPAndPort.Location = new System.Drawing.Point(87, 121);
            this.txtWorkFlowIPAndPort.Name = "txtWorkFlowIPAndPort";
            this.txtWorkFlowIPAndPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWorkFlowIPAndPort.Size = new System.Drawing.Size(215, 22);
            this.txtWorkFlowIPAndPort.TabIndex = 77;
            this.txtWorkFlowIPAndPort.Text = "https://127.0.0.1:8096";
            this.txtWorkFlowIPAndPort.Visible = false;
            // 
            // lblWorkFlowIpAndPort
            // 
            this.lblWorkFlowIpAndPort.AutoSize = true;
            this.lblWorkFlowIpAndPort.Location = new System.Drawing.Point(321, 126);
            this.lblWorkFlowIpAndPort.Name = "lblWorkFlowIpAndPort";
            this.lblWorkFlowIpAndPort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblWorkFlowIpAndPort.Size = new System.Drawing.Size(126, 13);
            this.lblWorkFlowIpAndPort.TabIndex = 78;
            this.lblWorkFlowIpAndPort.Text = "آدرس سرویس گردش کار :";
            this.lblWorkFlowIpAndPort.Visible = false;
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn.Location = new System.Drawing.Point(240, 89);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(12, 16);
            this.lblColumn.TabIndex = 76;
            this.lblColumn.Text = ":";
            // 
            // txtRelationLinkPort
            // 
            this.txtRelationLinkPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRelationLinkPort.Location = new System.Drawing.Point(254, 86);
            this.txtRelationLinkPort.Name = "txtRelationLinkPort";
            this.txtRelationLinkPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRelationLinkPort.Size = new System.Drawing.Size(48, 22);
            this.txtRelationLinkPort.TabIndex = 75;
            this.txtRelationLinkPort.Text = "80";
            // 
            // lblAddressHeader
            // 
            this.lblAddressHeader.AutoSize = true;
            this.lblAddressHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressHeader.Location = new System.Drawing.Point(24, 88);
            this.lblAddressHeader.Name = "lblAddressHeader";
            this.lblAddressHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddressHeader.Size = new System.Drawing.Size(63, 16);
            this.lblAddressHeader.TabIndex = 74;
            this.lblAddressHeader.Text = "https://";
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Maroon;
            this.lblError.Location = new System.Drawing.Point(31, 204);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 73;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(321, 91);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblIPAddress.Size = new System.Drawing.Size(96, 13);
            this.lblIPAddress.TabIndex = 11;
            this.lblIPAddress.Text = "آدرس سیستم کارا:";
            // 
            // UcDalnoroAndWorkflowRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlConnString);
            this.Name = "UcDalnoroAndWorkflowRelation";
            this.Load += new System.EventHandler(this.UCDalnoroAndWorkFlowRelation_Load);
            this.Controls.SetChildIndex(this.pnlConnString, 0);
            this.pnlConnString.ResumeLayout(false);
            this.pnlConnString.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel pnlConnString;
        private System.Windows.Forms.TextBox txtRelationLinkIpAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.TextBox txtRelationLinkPort;
        private System.Windows.Forms.Label lblAddressHeader;
        private System.Windows.Forms.TextBox txtWorkFlowIPAndPort;
        private System.Windows.Forms.Label lblWorkFlowIpAndPort;
    }
}
