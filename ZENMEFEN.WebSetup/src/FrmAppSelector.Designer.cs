using System.Windows.Forms;

namespace ZENMEFEN.WebSetup
{
    partial class FrmAppSelector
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmAppSelector));
            this.btnDalnoroService = new System.Windows.Forms.Button();
            this.btnDalnoroWeb = new System.Windows.Forms.Button();
            this.btnWorkFlow = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnDalnoroExternalService = new System.Windows.Forms.Button();
            this.btnSelleZo = new System.Windows.Forms.Button();
            this.flpSoftwares = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShortMessage = new System.Windows.Forms.Button();
            this.btnZaltaVelServices = new System.Windows.Forms.Button();
            this.btnSelfUi = new System.Windows.Forms.Button();
            this.btnSelfService = new System.Windows.Forms.Button();
            this.btnMobileService = new System.Windows.Forms.Button();
            this.btnZkMonitoring = new System.Windows.Forms.Button();
            this.flpSoftwares.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDalnoroService
            // 
            this.btnDalnoroService.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnDalnoroService.Location = new System.Drawing.Point(20, 211);
            this.btnDalnoroService.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnDalnoroService.Name = "btnDalnoroService";
            this.btnDalnoroService.Size = new System.Drawing.Size(286, 61);
            this.btnDalnoroService.TabIndex = 3;
            this.btnDalnoroService.Tag = "";
            this.btnDalnoroService.Text = "سرویس حضور و غیاب";
            this.btnDalnoroService.UseVisualStyleBackColor = true;
            this.btnDalnoroService.Click += new System.EventHandler(this.btnDalnoroService_Click);
            // 
            // btnDalnoroWeb
            // 
            this.btnDalnoroWeb.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnDalnoroWeb.Location = new System.Drawing.Point(20, 142);
            this.btnDalnoroWeb.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnDalnoroWeb.Name = "btnDalnoroWeb";
            this.btnDalnoroWeb.Size = new System.Drawing.Size(286, 61);
            this.btnDalnoroWeb.TabIndex = 2;
            this.btnDalnoroWeb.Tag = "";
            this.btnDalnoroWeb.Text = "حضور و غیاب تحت وب";
            this.btnDalnoroWeb.UseVisualStyleBackColor = true;
            this.btnDalnoroWeb.Click += new System.EventHandler(this.btnDalnoroWeb_Click);
            // 
            // btnWorkFlow
            // 
            this.btnWorkFlow.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnWorkFlow.Location = new System.Drawing.Point(20, 73);
            this.btnWorkFlow.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnWorkFlow.Name = "btnWorkFlow";
            this.btnWorkFlow.Size = new System.Drawing.Size(286, 61);
            this.btnWorkFlow.TabIndex = 1;
            this.btnWorkFlow.Tag = "";
            this.btnWorkFlow.Text = "سیستم گردش کار";
            this.btnWorkFlow.UseVisualStyleBackColor = true;
            this.btnWorkFlow.Click += new System.EventHandler(this.btnWorkFlow_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(20, 763);
            this.btnExit.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(286, 61);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.ForeColor = System.Drawing.Color.Maroon;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(324, 29);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "لطفا نرم افزار مورد نظر را جهت نصب انتخاب فرمایید";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDalnoroExternalService
            // 
            this.btnDalnoroExternalService.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnDalnoroExternalService.Location = new System.Drawing.Point(20, 418);
            this.btnDalnoroExternalService.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnDalnoroExternalService.Name = "btnDalnoroExternalService";
            this.btnDalnoroExternalService.Size = new System.Drawing.Size(286, 61);
            this.btnDalnoroExternalService.TabIndex = 6;
            this.btnDalnoroExternalService.Tag = "";
            this.btnDalnoroExternalService.Text = "سرویس های خارجی Dalnoro";
            this.btnDalnoroExternalService.UseVisualStyleBackColor = true;
            this.btnDalnoroExternalService.Click += new System.EventHandler(this.btnDalnoroExternalService_Click);
            // 
            // btnSelleZo
            // 
            this.btnSelleZo.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnSelleZo.Location = new System.Drawing.Point(20, 280);
            this.btnSelleZo.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnSelleZo.Name = "btnSelleZo";
            this.btnSelleZo.Size = new System.Drawing.Size(286, 61);
            this.btnSelleZo.TabIndex = 4;
            this.btnSelleZo.Tag = "";
            this.btnSelleZo.Text = "سرویس ارتباطات";
            this.btnSelleZo.UseVisualStyleBackColor = true;
            this.btnSelleZo.Click += new System.EventHandler(this.btnSelleZo_Click);
            // 
            // flpSoftwares
            // 
            this.flpSoftwares.AutoScroll = true;
            this.flpSoftwares.Controls.Add(this.btnShortMessage);
            this.flpSoftwares.Controls.Add(this.btnWorkFlow);
            this.flpSoftwares.Controls.Add(this.btnDalnoroWeb);
            this.flpSoftwares.Controls.Add(this.btnDalnoroService);
            this.flpSoftwares.Controls.Add(this.btnSelleZo);
            this.flpSoftwares.Controls.Add(this.btnZaltaVelServices);
            this.flpSoftwares.Controls.Add(this.btnDalnoroExternalService);
            this.flpSoftwares.Controls.Add(this.btnSelfUi);
            this.flpSoftwares.Controls.Add(this.btnSelfService);
            this.flpSoftwares.Controls.Add(this.btnMobileService);
            this.flpSoftwares.Controls.Add(this.btnZkMonitoring);
            this.flpSoftwares.Controls.Add(this.btnExit);
            this.flpSoftwares.Location = new System.Drawing.Point(0, 30);
            this.flpSoftwares.Name = "flpSoftwares";
            this.flpSoftwares.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.flpSoftwares.Size = new System.Drawing.Size(323, 830);
            this.flpSoftwares.TabIndex = 9;
            // 
            // btnShortMessage
            // 
            this.btnShortMessage.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnShortMessage.Location = new System.Drawing.Point(20, 4);
            this.btnShortMessage.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnShortMessage.Name = "btnShortMessage";
            this.btnShortMessage.Size = new System.Drawing.Size(286, 61);
            this.btnShortMessage.TabIndex = 0;
            this.btnShortMessage.Tag = "";
            this.btnShortMessage.Text = "سرویس پیام کوتاه";
            this.btnShortMessage.UseVisualStyleBackColor = true;
            this.btnShortMessage.Visible = false;
            this.btnShortMessage.Click += new System.EventHandler(this.btnShortMessage_Click);
            // 
            // btnZaltaVelServices
            // 
            this.btnZaltaVelServices.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnZaltaVelServices.Location = new System.Drawing.Point(20, 349);
            this.btnZaltaVelServices.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnZaltaVelServices.Name = "btnZaltaVelServices";
            this.btnZaltaVelServices.Size = new System.Drawing.Size(286, 61);
            this.btnZaltaVelServices.TabIndex = 5;
            this.btnZaltaVelServices.Tag = "";
            this.btnZaltaVelServices.Text = "سرویس های خارجی ZaltaVel";
            this.btnZaltaVelServices.UseVisualStyleBackColor = true;
            this.btnZaltaVelServices.Click += new System.EventHandler(this.btnZaltaVelServices_Click);
            // 
            // btnSelfUi
            // 
            this.btnSelfUi.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnSelfUi.Location = new System.Drawing.Point(20, 487);
            this.btnSelfUi.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnSelfUi.Name = "btnSelfUi";
            this.btnSelfUi.Size = new System.Drawing.Size(286, 61);
            this.btnSelfUi.TabIndex = 7;
            this.btnSelfUi.Tag = "";
            this.btnSelfUi.Text = "سلف تحت وب";
            this.btnSelfUi.UseVisualStyleBackColor = true;
            this.btnSelfUi.Visible = false;
            this.btnSelfUi.Click += new System.EventHandler(this.btnSelfUi_Click);
            // 
            // btnSelfService
            // 
            this.btnSelfService.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnSelfService.Location = new System.Drawing.Point(20, 556);
            this.btnSelfService.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnSelfService.Name = "btnSelfService";
            this.btnSelfService.Size = new System.Drawing.Size(286, 61);
            this.btnSelfService.TabIndex = 8;
            this.btnSelfService.Tag = "";
            this.btnSelfService.Text = "سرویس سلف";
            this.btnSelfService.UseVisualStyleBackColor = true;
            this.btnSelfService.Visible = false;
            this.btnSelfService.Click += new System.EventHandler(this.btnSelfService_Click);
            // 
            // btnMobileService
            // 
            this.btnMobileService.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnMobileService.Location = new System.Drawing.Point(20, 625);
            this.btnMobileService.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnMobileService.Name = "btnMobileService";
            this.btnMobileService.Size = new System.Drawing.Size(286, 61);
            this.btnMobileService.TabIndex = 8;
            this.btnMobileService.Tag = "";
            this.btnMobileService.Text = "سرویس موبایل";
            this.btnMobileService.UseVisualStyleBackColor = true;
            this.btnMobileService.Visible = false;
            this.btnMobileService.Click += new System.EventHandler(this.btnMobileService_Click);
            // 
            // btnZkMonitoring
            // 
            this.btnZkMonitoring.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnZkMonitoring.Location = new System.Drawing.Point(20, 694);
            this.btnZkMonitoring.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.btnZkMonitoring.Name = "btnZkMonitoring";
            this.btnZkMonitoring.Size = new System.Drawing.Size(286, 61);
            this.btnZkMonitoring.TabIndex = 10;
            this.btnZkMonitoring.Tag = "";
            this.btnZkMonitoring.Text = "مانیتورینگ ZK";
            this.btnZkMonitoring.UseVisualStyleBackColor = true;
            this.btnZkMonitoring.Visible = false;
            this.btnZkMonitoring.Click += new System.EventHandler(this.btnZkMonitoring_Click);
            // 
            // FrmAppSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 788);
            this.Controls.Add(this.flpSoftwares);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (178)));
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(340, 930);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 550);
            this.Name = "FrmAppSelector";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.flpSoftwares.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnDalnoroService;
        private System.Windows.Forms.Button btnDalnoroWeb;
        private System.Windows.Forms.Button btnWorkFlow;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnDalnoroExternalService;
        private System.Windows.Forms.Button btnSelleZo;
        private FlowLayoutPanel flpSoftwares;
        private Button btnZaltaVelServices;
        private Button btnSelfService;
        private Button btnSelfUi;
        private Button btnShortMessage;
        private Button btnMobileService;
        private Button btnZkMonitoring;
    }
}
