/*
 * Shows a wizard step that reviews the settings collected earlier for one product before
 * installing it. When the control loads, it reads the shared static SetupParameters, chooses a
 * layout by CurrentInstallingApplication, and fills up to seven title/value label rows plus the
 * install-folder label. Rows start hidden and show placeholder text, so only the rows a case
 * touches ever appear. The control inherits lblTitle, lblTitleHeader, BtnNext and OnMoveLevel from
 * UcBase. Its own click handler passes true to OnMoveLevel. SetupParameters must be filled before
 * the Load event fires, because the values are copied into the labels only at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup.UC
{
    /// <summary>
    /// A review page built on UcBase: it changes the inherited title labels and next button in
    /// InitializeComponent, and adds a fill-docked panel that holds the review rows.
    /// </summary>
    public class UcPrepareInstall : UcBase
    {
        /// <summary>
        /// Dispose releases this container only when it is not null. InitializeComponent never
        /// assigns it, so Dispose skips it unless some other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fill-docked outer panel that holds the instruction text (label15) and the row panel
        /// (panel12).
        /// </summary>
        private System.Windows.Forms.Panel pnlPrepareInstall;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Holds all seven row pairs, the fixed install-folder caption label23 and lblDirectory.
        /// Rows sit at y = 8, 31, 55, 78, 101, 123 and 145, with titles at x = 312 and values at x
        /// = 73.
        /// </summary>
        private System.Windows.Forms.Panel panel12;
        /// <summary>
        /// Rows 1 to 7 are slots in screen order, from top to bottom, and do not each carry a fixed
        /// setting. Every product case decides which setting goes in which row. For example, row 2
        /// shows the software serial for DalnoroService but the database server for SelleZo.
        /// </summary>
        private System.Windows.Forms.Label lblInformation1Title;
        private System.Windows.Forms.Label lblInformation3Value;
        private System.Windows.Forms.Label lblInformation3Title;
        /// <summary>
        /// The value labels of rows 2 and 4 are the only left-to-right ones, aligned middle-right.
        /// The cases mostly fill these rows with "host:port" strings, so the colon-separated text
        /// keeps its order. The other value labels are right-to-left.
        /// </summary>
        private System.Windows.Forms.Label lblInformation2Value;
        private System.Windows.Forms.Label lblInformation2Title;
        /// <summary>
        /// Shows DestinationFolderPath in every handled case. Unlike the rows it is visible from
        /// the start, so an application value with no case leaves the designer placeholder "lbl"
        /// showing.
        /// </summary>
        private System.Windows.Forms.Label lblDirectory;
        /// <summary>
        /// Fixed caption for lblDirectory. No code changes it and it is always visible.
        /// </summary>
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblInformation1Value;
        private System.Windows.Forms.Label lblInformation5Value;
        private System.Windows.Forms.Label lblInformation5Title;
        private System.Windows.Forms.Label lblInformation4Value;
        private System.Windows.Forms.Label lblInformation4Title;
        private System.Windows.Forms.Label lblInformation6Value;
        private System.Windows.Forms.Label lblInformation6Title;
        private System.Windows.Forms.Label lblInformation7Value;
        private System.Windows.Forms.Label lblInformation7Title;

        /// <summary>
        /// InitializeComponent must run here: it creates every label and hooks the Load and click
        /// handlers, so nothing is shown or wired without it.
        /// </summary>
        public UcPrepareInstall()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the review rows for the product being installed. Each case sets a row's Text first
        /// and then makes both labels of the pair visible. Nothing sets Visible back to false, so a
        /// row stays hidden only if no branch touched it, and rows a case skips keep their "InfoN
        /// Tite:"/"lbl" placeholders hidden. The switch has no default, so an unlisted product
        /// shows no rows at all.
        /// </summary>
        private void UCPrepareInstall_Load(object sender, EventArgs e)
        {
            // Each case lists its rows from 1 upward without gaps, except the conditional last
            // rows. For example, WebDalnoro without the WebWorkflow flag shows rows 1 to 3 only.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                // This is the only case that can use all seven rows. Rows 5 and 6 turn enum
                // choices into display strings through SetupHelper, and row 7 depends on the lock
                // type.
                case SupportedAppsEnumeration.DalnoroService:

                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleCustomerName;
                    this.lblInformation1Value.Text = SetupParameters.CustomerName;
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation2Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleDatabaseIp;
                    this.lblInformation3Value.Text = SetupParameters.ConnectionStringDataSource;
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblInformation4Title.Text = SetupSharedResource.ReviewTitleSoftwareType;
                    // The display text comes from SoftwareTypeKeyPairValue.GetTitle, not from the
                    // enum name; ShortMessage uses a separate lookup class for the same row title.
                    this.lblInformation4Value.Text = SoftwareTypeKeyPairValue.GetTitle(SetupParameters.DalnoroSoftwareType);
                    this.lblInformation4Title.Visible = true;
                    this.lblInformation4Value.Visible = true;

                    this.lblInformation5Title.Text = SetupSharedResource.PrepareInstallEmployeeCount;
                    this.lblInformation5Value.Text = SetupHelper.GetEmployeeCountString(SetupParameters.DalnoroEmployeeCountEnum);
                    this.lblInformation5Title.Visible = true;
                    this.lblInformation5Value.Visible = true;

                    this.lblInformation6Title.Text = SetupSharedResource.PrepareInstallMobileUserCount;
                    this.lblInformation6Value.Text = SetupHelper.GetMobileUserCountString(SetupParameters.DalnoroMobileUserCountEnum);
                    this.lblInformation6Title.Visible = true;
                    this.lblInformation6Value.Visible = true;

                    // With a Software lock, row 7 stays hidden and no lock address is shown. Any
                    // other lock type shows DalnoroLockIp in row 7.
                    if (SetupParameters.DalnoroLockType != LockTypeEnumeration.Software)
                    {
                        this.lblInformation7Title.Text = SetupSharedResource.ReviewTitleLockIp;
                        this.lblInformation7Value.Text = SetupParameters.DalnoroLockIp;
                        this.lblInformation7Title.Visible = true;
                        this.lblInformation7Value.Visible = true;
                    }

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                case SupportedAppsEnumeration.WebDalnoro:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleIpAndPort;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroServiceIpAddress, SetupParameters.DalnoroServicePortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    // Setting the folder here, before the conditional row 4, has no effect on the
                    // result; the folder label and the rows are independent.
                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;

                    // Row 4 appears only when ValidApplications has the WebWorkflow flag set, as
                    // tested by DalnoroHelper.HasAllFlags. Without it, the relation link address
                    // is not shown.
                    if (DalnoroHelper.HasAllFlags(SetupParameters.ValidApplications, ObriliaApplicationEnumeration.WebWorkflow))
                    {
                        this.lblInformation4Title.Text = SetupSharedResource.ReviewTitleWorkflowRelationLink;
                        this.lblInformation4Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroAndWorkflowRelationLinkIp, SetupParameters.DalnoroAndWorkflowRelationLinkPort);
                        this.lblInformation4Title.Visible = true;
                        this.lblInformation4Value.Visible = true;
                    }

                    break;

                // Same first three rows as WebDalnoro, with no conditional fourth row.
                case SupportedAppsEnumeration.ExternalService:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleIpAndPort;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroServiceIpAddress, SetupParameters.DalnoroServicePortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // No service address row here; the website name and port move up to row 2.
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // Rows 1 to 3 match WebDalnoro. Row 4 reads the same link IP and port but uses a
                // different title.
                case SupportedAppsEnumeration.WebWorkflow:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleIpAndPort;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroServiceIpAddress, SetupParameters.DalnoroServicePortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    // This uses the same flag test as the WebDalnoro case, but with the opposite link
                    // title, because this side of the link points back to Dalnoro.
                    if (DalnoroHelper.HasAllFlags(SetupParameters.ValidApplications, ObriliaApplicationEnumeration.WebWorkflow))
                    {
                        this.lblInformation4Title.Text = SetupSharedResource.ReviewTitleDalnoroRelationLink;
                        this.lblInformation4Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroAndWorkflowRelationLinkIp, SetupParameters.DalnoroAndWorkflowRelationLinkPort);
                        this.lblInformation4Title.Visible = true;
                        this.lblInformation4Value.Visible = true;
                    }

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;

                    break;

                // Four database-related rows. Row 4 prints SelleZoAutoCollectInterval with
                // ToString as it is, and no unit is added.
                case SupportedAppsEnumeration.SelleZo:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleDatabaseIp;
                    this.lblInformation2Value.Text = SetupParameters.ConnectionStringDataSource;
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleDatabaseLoginName;
                    this.lblInformation3Value.Text = SetupParameters.ConnectionStringLoginName;
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblInformation4Title.Text = SetupSharedResource.ReviewTitleAutoCollectInterval;
                    this.lblInformation4Value.Text = SetupParameters.SelleZoAutoCollectInterval.ToString();
                    this.lblInformation4Title.Visible = true;
                    this.lblInformation4Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // Rows 1 to 3 are always shown. Row 2's content depends on SelfSoftwareType, as
                // the comments below describe.
                case SupportedAppsEnumeration.SelfService:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    // Row 2 first gets the sellezo service address. The DalnoroConnected check
                    // further down may replace it.
                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleSelleZoServiceAddress;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.SelfServiceSelleZoIpAddress, SetupParameters.SelfServiceSelleZoPortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;

                    // This must come after the default row 2 assignment. For a DalnoroConnected
                    // self-service install, it overwrites both the title and the value of row 2
                    // with the Dalnoro address, so only one address is shown in that row.
                    if (SetupParameters.SelfSoftwareType == SelfSoftwareTypeEnumeration.DalnoroConnected)
                    {
                        this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleAddress;
                        this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.SelfServiceDalnoroIpAddress, SetupParameters.SelfServiceDalnoroPortNumber);
                        this.lblInformation2Title.Visible = true;
                        this.lblInformation2Value.Visible = true;
                    }

                    break;
                // Row 2 shows SelfServiceAddressForUi as one prepared string. Unlike the other
                // cases, it is not built from separate IP and port values.
                case SupportedAppsEnumeration.SelfUi:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleIpAndPort;
                    this.lblInformation2Value.Text = SetupParameters.SelfServiceAddressForUi;
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // Website info comes before the database rows here. Row 5 uses
                // ShortMessageSoftwareTypeKeyPairValue for its software-type text.
                case SupportedAppsEnumeration.ShortMessage:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleDatabaseIp;
                    this.lblInformation3Value.Text = SetupParameters.ConnectionStringDataSource;
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblInformation4Title.Text = SetupSharedResource.ReviewTitleDatabaseLoginName;
                    this.lblInformation4Value.Text = SetupParameters.ConnectionStringLoginName;
                    this.lblInformation4Title.Visible = true;
                    this.lblInformation4Value.Visible = true;

                    this.lblInformation5Title.Text = SetupSharedResource.ReviewTitleSoftwareType;
                    this.lblInformation5Value.Text = ShortMessageSoftwareTypeKeyPairValue.GetTitle(SetupParameters.ShortMessageSoftwareType);
                    this.lblInformation5Title.Visible = true;
                    this.lblInformation5Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // Same rows and sources as ExternalService.
                case SupportedAppsEnumeration.MobileServices:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleSoftwareSerial;
                    this.lblInformation1Value.Text = SetupParameters.ApplicationSerialNumber.ToString();
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleIpAndPort;
                    this.lblInformation2Value.Text = string.Format("{0}:{1}", SetupParameters.DalnoroServiceIpAddress, SetupParameters.DalnoroServicePortNumber);
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblInformation3Title.Text = SetupSharedResource.ReviewTitleWebsiteInfo;
                    this.lblInformation3Value.Text = string.Format("{0}:{1}", SetupParameters.WebAppsSiteName, SetupParameters.WebAppsPortNumber);
                    this.lblInformation3Title.Visible = true;
                    this.lblInformation3Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
                // The only case without a serial row. It shows just the database server and login
                // name in rows 1 and 2.
                case SupportedAppsEnumeration.ZkMonitoring:
                    this.lblInformation1Title.Text = SetupSharedResource.ReviewTitleDatabaseIp;
                    this.lblInformation1Value.Text = SetupParameters.ConnectionStringDataSource;
                    this.lblInformation1Title.Visible = true;
                    this.lblInformation1Value.Visible = true;

                    this.lblInformation2Title.Text = SetupSharedResource.ReviewTitleDatabaseLoginName;
                    this.lblInformation2Value.Text = SetupParameters.ConnectionStringLoginName;
                    this.lblInformation2Title.Visible = true;
                    this.lblInformation2Value.Visible = true;

                    this.lblDirectory.Text = SetupParameters.DestinationFolderPath;
                    break;
            }
        }

        /// <summary>
        /// InitializeComponent wires this to the inherited BtnNext. The cast guard means
        /// OnMoveLevel(true) is called only when the sender really is a Button; any other sender
        /// does nothing.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            if (btn != null)
                this.OnMoveLevel(true);
        }

        /// <summary>
        /// Frees the components container when it exists, then lets UcBase dispose the child
        /// controls and the rest of the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, with layout suspended until the end. It moves the inherited
        /// lblTitle and hides lblTitleHeader with zero size, empty text and Visible = false. It
        /// hooks BtnNext_Click and the Load handler. Every row label starts hidden with placeholder
        /// text, so only the Load handler decides what appears. SetChildIndex puts
        /// pnlPrepareInstall at z-order index 0; WinForms docks controls in reverse z-order, so the
        /// fill-docked panel is laid out last and takes the space left by the inherited docked
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPrepareInstall = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblInformation7Value = new System.Windows.Forms.Label();
            this.lblInformation7Title = new System.Windows.Forms.Label();
            this.lblInformation6Value = new System.Windows.Forms.Label();
            this.lblInformation6Title = new System.Windows.Forms.Label();
            this.lblInformation4Value = new System.Windows.Forms.Label();
            this.lblInformation4Title = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblInformation5Value = new System.Windows.Forms.Label();
            this.lblInformation5Title = new System.Windows.Forms.Label();
            this.lblInformation1Value = new System.Windows.Forms.Label();
            this.lblInformation1Title = new System.Windows.Forms.Label();
            this.lblInformation3Value = new System.Windows.Forms.Label();
            this.lblInformation3Title = new System.Windows.Forms.Label();
            this.lblInformation2Value = new System.Windows.Forms.Label();
            this.lblInformation2Title = new System.Windows.Forms.Label();
            this.lblDirectory = new System.Windows.Forms.Label();
            this.pnlPrepareInstall.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(383, 17);
            this.lblTitle.Text = "آماده نصب";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(163, 35);
            this.lblTitleHeader.Size = new System.Drawing.Size(0, 13);
            this.lblTitleHeader.Text = "";
            this.lblTitleHeader.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Tag = "Setup";
            this.BtnNext.Text = "نصب";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlPrepareInstall
            // 
            this.pnlPrepareInstall.BackColor = System.Drawing.Color.LightGray;
            this.pnlPrepareInstall.Controls.Add(this.label15);
            this.pnlPrepareInstall.Controls.Add(this.panel12);
            this.pnlPrepareInstall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrepareInstall.Location = new System.Drawing.Point(0, 61);
            this.pnlPrepareInstall.Name = "pnlPrepareInstall";
            this.pnlPrepareInstall.Size = new System.Drawing.Size(461, 253);
            this.pnlPrepareInstall.TabIndex = 57;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.LightGray;
            this.label15.Location = new System.Drawing.Point(68, 5);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label15.Size = new System.Drawing.Size(386, 35);
            this.label15.TabIndex = 12;
            this.label15.Text = "براي ادامه نصب كليد نصب را كليك كنيد.اگر مي خواهيد  تنظيمات قبلي را مرور كنيد ي" +
    "ا تغيير دهيد ،بر روي كليد قبلي كليك كنيد.";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel12.Controls.Add(this.lblInformation7Value);
            this.panel12.Controls.Add(this.lblInformation7Title);
            this.panel12.Controls.Add(this.lblInformation6Value);
            this.panel12.Controls.Add(this.lblInformation6Title);
            this.panel12.Controls.Add(this.lblInformation4Value);
            this.panel12.Controls.Add(this.lblInformation4Title);
            this.panel12.Controls.Add(this.label23);
            this.panel12.Controls.Add(this.lblInformation5Value);
            this.panel12.Controls.Add(this.lblInformation5Title);
            this.panel12.Controls.Add(this.lblInformation1Value);
            this.panel12.Controls.Add(this.lblInformation1Title);
            this.panel12.Controls.Add(this.lblInformation3Value);
            this.panel12.Controls.Add(this.lblInformation3Title);
            this.panel12.Controls.Add(this.lblInformation2Value);
            this.panel12.Controls.Add(this.lblInformation2Title);
            this.panel12.Controls.Add(this.lblDirectory);
            this.panel12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel12.Location = new System.Drawing.Point(11, 38);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(448, 207);
            this.panel12.TabIndex = 13;
            // 
            // lblInformation7Value
            // 
            this.lblInformation7Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation7Value.Location = new System.Drawing.Point(73, 145);
            this.lblInformation7Value.Name = "lblInformation7Value";
            this.lblInformation7Value.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation7Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation7Value.TabIndex = 27;
            this.lblInformation7Value.Text = "lbl";
            this.lblInformation7Value.Visible = false;
            // 
            // lblInformation7Title
            // 
            this.lblInformation7Title.AutoSize = true;
            this.lblInformation7Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation7Title.Location = new System.Drawing.Point(312, 145);
            this.lblInformation7Title.Name = "lblInformation7Title";
            this.lblInformation7Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation7Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation7Title.TabIndex = 26;
            this.lblInformation7Title.Text = "Info7 Tite:";
            this.lblInformation7Title.Visible = false;
            // 
            // lblInformation6Value
            // 
            this.lblInformation6Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation6Value.Location = new System.Drawing.Point(73, 123);
            this.lblInformation6Value.Name = "lblInformation6Value";
            this.lblInformation6Value.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation6Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation6Value.TabIndex = 25;
            this.lblInformation6Value.Text = "lbl";
            this.lblInformation6Value.Visible = false;
            // 
            // lblInformation6Title
            // 
            this.lblInformation6Title.AutoSize = true;
            this.lblInformation6Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation6Title.Location = new System.Drawing.Point(312, 123);
            this.lblInformation6Title.Name = "lblInformation6Title";
            this.lblInformation6Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation6Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation6Title.TabIndex = 24;
            this.lblInformation6Title.Text = "Info6 Tite:";
            this.lblInformation6Title.Visible = false;
            // 
            // lblInformation4Value
            // 
            this.lblInformation4Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation4Value.Location = new System.Drawing.Point(73, 78);
            this.lblInformation4Value.Name = "lblInformation4Value";
            this.lblInformation4Value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInformation4Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation4Value.TabIndex = 23;
            this.lblInformation4Value.Text = "lbl";
            this.lblInformation4Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInformation4Value.Visible = false;
            // 
            // lblInformation4Title
            // 
            this.lblInformation4Title.AutoSize = true;
            this.lblInformation4Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation4Title.Location = new System.Drawing.Point(312, 78);
            this.lblInformation4Title.Name = "lblInformation4Title";
            this.lblInformation4Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation4Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation4Title.TabIndex = 22;
            this.lblInformation4Title.Text = "Info4 Tite:";
            this.lblInformation4Title.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label23.Location = new System.Drawing.Point(383, 164);
            this.label23.Name = "label23";
            this.label23.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "محل نصب";
            // 
            // lblInformation5Value
            // 
            this.lblInformation5Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation5Value.Location = new System.Drawing.Point(73, 101);
            this.lblInformation5Value.Name = "lblInformation5Value";
            this.lblInformation5Value.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation5Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation5Value.TabIndex = 21;
            this.lblInformation5Value.Text = "lbl";
            this.lblInformation5Value.Visible = false;
            // 
            // lblInformation5Title
            // 
            this.lblInformation5Title.AutoSize = true;
            this.lblInformation5Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation5Title.Location = new System.Drawing.Point(312, 101);
            this.lblInformation5Title.Name = "lblInformation5Title";
            this.lblInformation5Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation5Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation5Title.TabIndex = 20;
            this.lblInformation5Title.Text = "Info5 Tite:";
            this.lblInformation5Title.Visible = false;
            // 
            // lblInformation1Value
            // 
            this.lblInformation1Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation1Value.Location = new System.Drawing.Point(73, 8);
            this.lblInformation1Value.Name = "lblInformation1Value";
            this.lblInformation1Value.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation1Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation1Value.TabIndex = 19;
            this.lblInformation1Value.Text = "lbl";
            this.lblInformation1Value.Visible = false;
            // 
            // lblInformation1Title
            // 
            this.lblInformation1Title.AutoSize = true;
            this.lblInformation1Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation1Title.Location = new System.Drawing.Point(312, 8);
            this.lblInformation1Title.Name = "lblInformation1Title";
            this.lblInformation1Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation1Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation1Title.TabIndex = 18;
            this.lblInformation1Title.Text = "Info1 Tite:";
            this.lblInformation1Title.Visible = false;
            // 
            // lblInformation3Value
            // 
            this.lblInformation3Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation3Value.Location = new System.Drawing.Point(73, 55);
            this.lblInformation3Value.Name = "lblInformation3Value";
            this.lblInformation3Value.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation3Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation3Value.TabIndex = 17;
            this.lblInformation3Value.Text = "lbl";
            this.lblInformation3Value.Visible = false;
            // 
            // lblInformation3Title
            // 
            this.lblInformation3Title.AutoSize = true;
            this.lblInformation3Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation3Title.Location = new System.Drawing.Point(312, 55);
            this.lblInformation3Title.Name = "lblInformation3Title";
            this.lblInformation3Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation3Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation3Title.TabIndex = 16;
            this.lblInformation3Title.Text = "Info3 Tite:";
            this.lblInformation3Title.Visible = false;
            // 
            // lblInformation2Value
            // 
            this.lblInformation2Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation2Value.Location = new System.Drawing.Point(73, 31);
            this.lblInformation2Value.Name = "lblInformation2Value";
            this.lblInformation2Value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInformation2Value.Size = new System.Drawing.Size(231, 13);
            this.lblInformation2Value.TabIndex = 15;
            this.lblInformation2Value.Text = "lbl";
            this.lblInformation2Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInformation2Value.Visible = false;
            // 
            // lblInformation2Title
            // 
            this.lblInformation2Title.AutoSize = true;
            this.lblInformation2Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInformation2Title.Location = new System.Drawing.Point(312, 31);
            this.lblInformation2Title.Name = "lblInformation2Title";
            this.lblInformation2Title.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInformation2Title.Size = new System.Drawing.Size(65, 13);
            this.lblInformation2Title.TabIndex = 14;
            this.lblInformation2Title.Text = "Info2 Tite:";
            this.lblInformation2Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblInformation2Title.Visible = false;
            // 
            // lblDirectory
            // 
            this.lblDirectory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDirectory.Location = new System.Drawing.Point(3, 181);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirectory.Size = new System.Drawing.Size(437, 25);
            this.lblDirectory.TabIndex = 13;
            this.lblDirectory.Text = "lbl";
            // 
            // UcPrepareInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPrepareInstall);
            this.Name = "UcPrepareInstall";
            this.Size = new System.Drawing.Size(461, 362);
            this.Load += new System.EventHandler(this.UCPrepareInstall_Load);
            this.Controls.SetChildIndex(this.pnlPrepareInstall, 0);
            this.pnlPrepareInstall.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
