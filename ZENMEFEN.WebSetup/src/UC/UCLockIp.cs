namespace ZENMEFEN.WebSetup.UC
{
    using System;
    using System.Net;
    using System.Windows.Forms;
    using ZENMEFEN.WebSetup.Definitions;
    using ZENMEFEN.WebSetup.Properties;

    /// <summary>User control class for the hardware lock IP address.</summary>
    public partial class UcLockIp : UcBase
    {
        /// <summary>Initializes a new instance of the <see cref="UcLockIp"/> User control. This class
        /// inherits parent class <see cref="UcBase"/>.</summary>
        public UcLockIp()
        {
            this.InitializeComponent();
        }

        /// <summary>Method to control when the "Next" button has been pressed.</summary>
        /// <param name="sender">Object owner of event</param>
        /// <param name="e">Event parameter</param>
        protected void BtnNext_Click(object sender, EventArgs e)
        {
            IPAddress ip;

            // Only DalnoroService and SelfService are handled. For any other application nothing is
            // stored and the wizard does not advance.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.DalnoroService:

                    if (IPAddress.TryParse(this.txtIPAddress.Text, out ip))
                    {
                        SetupParameters.DalnoroLockIp = this.txtIPAddress.Text;
                        // The address is stored whatever the sender is. Only a Button sender moves
                        // the wizard forward.
                        if (sender is Button)
                        {
                            this.OnMoveLevel(true);
                        }
                    }
                    else
                    {
                        this.lblError.Text = ZENMEFEN.WebSetup.Properties.SetupSharedResource.ErrorLockIpIsNotValid;
                        return;
                    }

                    break;
                case SupportedAppsEnumeration.SelfService:

                    if (IPAddress.TryParse(this.txtIPAddress.Text, out ip))
                    {
                        SetupParameters.SelfLockIp = this.txtIPAddress.Text;
                        if (sender is Button)
                        {
                            this.OnMoveLevel(true);
                        }
                    }
                    else
                    {
                        this.lblError.Text = ZENMEFEN.WebSetup.Properties.SetupSharedResource.ErrorLockIpIsNotValid;
                    }

                    break;
            }
        }

        /// <summary>Method to control when the user control has been loaded.</summary>
        /// <param name="sender">Object owner of event</param>
        /// <param name="e">Event parameter</param>
        private void UCConnString_Load(object sender, EventArgs e)
        {
            // A stored lock IP takes precedence over the default, so returning to this page shows
            // the earlier entry.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.DalnoroService:
                    this.txtIPAddress.Text = !string.IsNullOrEmpty(SetupParameters.DalnoroLockIp) ? SetupParameters.DalnoroLockIp : DalnoroServiceSetupSettings.Default.DefaultLockIp;
                    break;
                case SupportedAppsEnumeration.SelfService:
                    // SelfService falls back to the same default as DalnoroService, read from
                    // DalnoroServiceSetupSettings.
                    this.txtIPAddress.Text = !string.IsNullOrEmpty(SetupParameters.SelfLockIp) ? SetupParameters.SelfLockIp : DalnoroServiceSetupSettings.Default.DefaultLockIp;
                    break;
            }
        }

        /// <summary>
        /// Any edit clears the previous validation message.
        /// </summary>
        private void txtIPAddress_TextChanged(object sender, EventArgs e)
        {
            this.lblError.Text = string.Empty;
        }
    }
}
