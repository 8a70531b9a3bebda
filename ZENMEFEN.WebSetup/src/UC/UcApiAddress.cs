/*
 * Shows one or two address text boxes for the application being installed, and carries their
 * values to and from SetupParameters. On Load, a switch on
 * SetupParameters.CurrentInstallingApplication decides which label and text box pairs become
 * visible. Each visible box is filled with the value already stored in SetupParameters, or with a
 * default from that application's settings when the stored value is null or empty. BtnNext_Click
 * reads the same boxes back into the matching SetupParameters properties, so a value typed here is
 * shown again when the step is loaded later.
 */
using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcApiAddress : UcBase
    {
        public UcApiAddress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the visible text boxes into SetupParameters, choosing the target property by the
        /// current application; WebDalnoro is the only case that reads the second box. For an
        /// application not listed in this switch nothing is stored, yet the step still moves on.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.SelfUi:
                    SetupParameters.SelfServiceAddressForUi = txtFirstServiceAddress.Text;
                    break;
                case SupportedAppsEnumeration.DalnoroService:
                    SetupParameters.DalnoroShortMessageAddress = txtFirstServiceAddress.Text;
                    break;
                case SupportedAppsEnumeration.SelfService:
                    SetupParameters.SelfShortMessageAddress = txtFirstServiceAddress.Text;
                    break;
                case SupportedAppsEnumeration.WebDalnoro:
                    SetupParameters.DalnoroWebSelfServiceUrl = txtFirstServiceAddress.Text;
                    SetupParameters.DalnoroWebSelfUiUrl = txtSecondServiceAddress.Text; 
                    break;

            }

            // When called with a sender that is not a Button, the method only stores the values
            // and does not call OnMoveLevel(true).
            if (sender is Button)
                OnMoveLevel(true);
        }

        private void UCSelectIPPort_Load(object sender, EventArgs e)
        {
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    lblFirstServiceAddress.Visible = true;
                    txtFirstServiceAddress.Visible = true;
                    lblSecondServiceAddress.Visible = true;
                    txtSecondServiceAddress.Visible = true;

                    lblFirstServiceAddress.Text = SetupSharedResource.SelfServiceAddress;
                    lblSecondServiceAddress.Text = SetupSharedResource.SelfUiAddress;

                    txtFirstServiceAddress.Text = string.IsNullOrEmpty(SetupParameters.DalnoroWebSelfServiceUrl) ? "http://localhost:" + SelfServiceSetupSettings.Default.DefaultPort + "/self/api/" : SetupParameters.DalnoroWebSelfServiceUrl;
                    // Same fallback for the UI address, but with only a trailing slash after the
                    // port.
                    txtSecondServiceAddress.Text = string.IsNullOrEmpty(SetupParameters.DalnoroWebSelfUiUrl) ? "http://localhost:" + SelfInterfaceSetupSettings.Default.DefaultPort + "/" : SetupParameters.DalnoroWebSelfUiUrl;
                    break;
                case SupportedAppsEnumeration.SelfService:
                    lblFirstServiceAddress.Visible = true;
                    txtFirstServiceAddress.Visible = true;

                    // SelfService and DalnoroService share this label text, but they read and
                    // write different SetupParameters properties and defaults.
                    lblFirstServiceAddress.Text = SetupSharedResource.ShortMessageAddress;
                    txtFirstServiceAddress.Text = string.IsNullOrEmpty(SetupParameters.SelfShortMessageAddress) ? SelfServiceSetupSettings.Default.DefaultShortMessageAddress : SetupParameters.SelfShortMessageAddress;
                    break;
                case SupportedAppsEnumeration.SelfUi:
                    lblFirstServiceAddress.Visible = true;
                    txtFirstServiceAddress.Visible = true;

                    lblFirstServiceAddress.Text = SetupSharedResource.SelfUiServiceAddressTitle;
                    txtFirstServiceAddress.Text = string.IsNullOrEmpty(SetupParameters.SelfServiceAddressForUi) ? SelfInterfaceSetupSettings.Default.SelfServiceDefaultAddress : SetupParameters.SelfServiceAddressForUi;
                    break;
                case SupportedAppsEnumeration.DalnoroService:
                    lblFirstServiceAddress.Visible = true;
                    txtFirstServiceAddress.Visible = true;

                    lblFirstServiceAddress.Text = SetupSharedResource.ShortMessageAddress;
                    txtFirstServiceAddress.Text = string.IsNullOrEmpty(SetupParameters.DalnoroShortMessageAddress) ? DalnoroServiceSetupSettings.Default.DefaultShortMessageAddress : SetupParameters.DalnoroShortMessageAddress;
                    break;
            }
        }
    }
}
