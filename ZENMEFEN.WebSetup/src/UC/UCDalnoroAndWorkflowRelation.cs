/*
 * Collects the relation link host and port and, for WebDalnoro with MobileApps enabled, a workflow
 * service address, then keeps them in SetupParameters. Load fills the fields from settings
 * defaults until a link IP has been stored, and from the stored values after that. BtnNext_Click
 * validates the fields, writes all three values only when every check passes, and advances the
 * wizard only when the sender is a Button. The designer hides the workflow service field, and Load
 * shows it only in the WebDalnoro plus MobileApps case.
 */
namespace ZENMEFEN.WebSetup.UC
{
    using System;
    using System.Windows.Forms;
    using ZENMEFEN.WebSetup.Definitions;
    using ZENMEFEN.WebSetup.Properties;

    /// <summary>User control class for the relation between the Dalnoro system and the workflow system.</summary>
    public partial class UcDalnoroAndWorkflowRelation : UcBase
    {
        /// <summary>Initializes a new instance of the <see cref="UcDalnoroAndWorkflowRelation"/> User control. This class
        /// inherits parent class <see cref="UcBase"/>.</summary>
        public UcDalnoroAndWorkflowRelation()
        {
            // InitializeComponent must run first: it creates lblIPAddress and sets the designer
            // texts, which would otherwise overwrite the replacements below.
            this.InitializeComponent();
            // Only WebDalnoro and WebWorkflow replace the titles and the address label. Any other
            // application keeps the texts set in the designer.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    this.lblTitle.Text = SetupSharedResource.DalnoroAndWorkflowRelationTitleForDalnoroWeb;
                    this.lblTitleHeader.Text = SetupSharedResource.DalnoroAndWorkflowRelationTitleDescriptionForDalnoroWeb;
                    this.lblIPAddress.Text = SetupSharedResource.DalnoroAndWorkflowRelationLabelTitleForDalnoroWeb;
                    break;
                case SupportedAppsEnumeration.WebWorkflow:
                    this.lblTitle.Text = SetupSharedResource.DalnoroAndWorkflowRelationTitleForWorkflowWeb;
                    this.lblTitleHeader.Text = SetupSharedResource.DalnoroAndWorkflowRelationTitleDescriptionForWorkflowWeb;
                    this.lblIPAddress.Text = SetupSharedResource.DalnoroAndWorkflowRelationLabelTitleForWorkflowWeb;
                    break;
            }
        }

        /// <summary>Method to control when the "Next" button has been pressed.</summary>
        /// <param name="sender">Object owner of event</param>
        /// <param name="e">Event parameter</param>
        protected void BtnNext_Click(object sender, EventArgs e)
        {
            // An empty host or an empty port shows the same message and stores nothing.
            if (string.IsNullOrEmpty(this.txtRelationLinkIpAddress.Text) ||
                string.IsNullOrEmpty(this.txtRelationLinkPort.Text))
            {
                this.lblError.Text = "لطفا آدرس سیستم گردش کار را درست وارد نمایید.";
                return;
            }

            ushort port;

            // ushort.TryParse accepts 0 to 65535, so "80" gives 80, while "70000", "-1" or "8a"
            // fail and show the error.
            if (!ushort.TryParse(this.txtRelationLinkPort.Text, out port))
            {
                this.lblError.Text = "لطفا آدرس سیستم گردش کار را درست وارد نمایید.";
                return;
            }

            // The service address is required only when MobileApps is among the valid
            // applications; otherwise an empty value passes.
            if (string.IsNullOrEmpty(this.txtWorkFlowIPAndPort.Text) &&
                SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.MobileApps))
            {
                this.lblError.Text = "لطفا آدرس سرویس گردش کار را درست وارد نمایید.";
                return;
            }

            // Every check has passed by this point, so a failed check leaves all three
            // SetupParameters values unchanged.
            SetupParameters.DalnoroAndWorkflowRelationLinkIp = this.txtRelationLinkIpAddress.Text;
            SetupParameters.DalnoroAndWorkflowRelationLinkPort = port;
            SetupParameters.WorkFlowIPAndPort = this.txtWorkFlowIPAndPort.Text;
            // Any other sender stores the values without moving the wizard.
            if (sender is Button)
            {
                this.OnMoveLevel(true);
            }
        }

        /// <summary>Method to control when the user control has been loaded.</summary>
        /// <param name="sender">Object owner of event</param>
        /// <param name="e">Event parameter</param>
        private void UCDalnoroAndWorkFlowRelation_Load(object sender, EventArgs e)
        {
            // While no link IP is stored, the defaults for the installing application fill the
            // fields; once Next has stored one, the stored pair is shown instead.
            if (string.IsNullOrEmpty(SetupParameters.DalnoroAndWorkflowRelationLinkIp))
            {
                switch (SetupParameters.CurrentInstallingApplication)
                {
                    case SupportedAppsEnumeration.WebDalnoro:
                        this.txtRelationLinkIpAddress.Text = DalnoroWebSetupSettings.Default.DefaultWorkflowRelationLinkIpAddress;
                        this.txtRelationLinkPort.Text = DalnoroWebSetupSettings.Default.DefaultworkflowRelationLinkPort;
                        break;
                    case SupportedAppsEnumeration.WebWorkflow:
                        // The header takes the ConnectionType text, then shifts left by its own
                        // width so its right edge stays at x = 89, next to the IP box at x = 87; a
                        // width of 63 puts it at x = 26.
                        this.lblAddressHeader.Text = SetupParameters.ConnectionType;
                        this.lblAddressHeader.Location = new System.Drawing.Point(89 - this.lblAddressHeader.Width, this.lblAddressHeader.Location.Y);
                        this.txtRelationLinkIpAddress.Text = WorkflowSetupSettings.Default.DefaultDalnoroRelationLinkIpAddress;
                        this.txtRelationLinkPort.Text = WorkflowSetupSettings.Default.DefaultDalnoroRelationLinkPort;
                        break;
                }
            }
            else
            {
                this.txtRelationLinkIpAddress.Text = SetupParameters.DalnoroAndWorkflowRelationLinkIp;
                // The port is kept as a ushort, so it is turned back into text for the box.
                this.txtRelationLinkPort.Text = SetupParameters.DalnoroAndWorkflowRelationLinkPort.ToString();
            }

            // The workflow service field is handled only for WebDalnoro. For other applications it
            // stays hidden as set in the designer.
            if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.WebDalnoro)
            {
                if (SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.MobileApps))
                {
                    // OnlyInstall takes the address from settings; every other setup type shows
                    // the stored WorkFlowIPAndPort.
                    if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                    {
                        this.txtWorkFlowIPAndPort.Text = DalnoroWebSetupSettings.Default.DefaultWorkFlowServiceIpAddressAndPort;
                    }
                    else
                    {
                        this.txtWorkFlowIPAndPort.Text = SetupParameters.WorkFlowIPAndPort;
                    }

                    this.txtWorkFlowIPAndPort.Visible = true;
                    this.lblWorkFlowIpAndPort.Visible = true;
                }
                else
                {
                    // BtnNext_Click always writes this box to WorkFlowIPAndPort, so clearing it
                    // stores an empty address instead of an earlier value.
                    this.txtWorkFlowIPAndPort.Text = string.Empty;
                    this.txtWorkFlowIPAndPort.Visible = false;
                    this.lblWorkFlowIpAndPort.Visible = false;
                }
            }
        }
    }
}
