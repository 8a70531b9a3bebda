/*
 * Collects a host address and port for one setup step and stores them in shared setup parameters.
 * The level passed to the constructor decides three things: which address controls are hidden,
 * which titles and starting values Load shows, and which pair of SetupParameters fields the Next
 * click writes. Load prefers values already saved in SetupParameters and otherwise falls back to
 * the shared default settings, so returning to a step shows what was entered before. The Next
 * click runs FormValidate first, stores the values only if it passes, and then calls
 * OnMoveLevel(true).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup.UC
{
    /// <summary>
    /// Get Ip And Port for services or url.
    /// </summary>
    public partial class UcSelectIpPort : UcBase
    {
        /// <summary>
        /// Set once in the constructor, and every later branch switches on it. A level with no
        /// matching case leaves the titles and fields as designed, and the Next click stores
        /// nothing for it.
        /// </summary>
        readonly EnumLevelSetup _setupLevel;

        /// <param name="addressTypes">
        /// Determines the type of controls that should be
        /// displayed for each type of setups
        /// </param>
        public UcSelectIpPort(EnumLevelSetup addressTypes)
        {
            InitializeComponent();
            _setupLevel = addressTypes;

            // Only the two server-side port levels hide the address entry, and they move the port
            // label and box up into the freed space. The hidden address box still gets a value in
            // Load, and that value is still validated and saved.
            if (_setupLevel != EnumLevelSetup.DalnoroServicePort && _setupLevel != EnumLevelSetup.SelleZoServerServicePort) return;
            txtAddress.Visible = false;
            lblIpAddress.Visible = false;
            lblSample.Visible = false;
            lblPort.Location = new Point(293, 157);
            txtPort.Location = new Point(147, 155);
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is stored and the step does not advance; FormValidate
            // has already written the error text.
            if (!FormValidate()) return;
            switch (_setupLevel)
            {
                // The server and client levels of the same service write the same fields, so a
                // value entered at one level is what the other level loads. The cast to ushort
                // fits because txtPort only allows 1 to 65535.
                case EnumLevelSetup.DalnoroServicePort:
                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                    SetupParameters.DalnoroServiceIpAddress = txtAddress.Text;
                    SetupParameters.DalnoroServicePortNumber = (ushort) txtPort.Value;
                    break;
                case EnumLevelSetup.SelleZoServerServicePort:
                case EnumLevelSetup.SelleZoIpPortForClient:
                    SetupParameters.SelleZoServiceIpAddress = txtAddress.Text;
                    SetupParameters.SelleZoServicePortNumber = (ushort)txtPort.Value;
                    break;
                case EnumLevelSetup.SelfServiceDalnoroIpPortForClient:
                    SetupParameters.SelfServiceDalnoroIpAddress = txtAddress.Text;
                    SetupParameters.SelfServiceDalnoroPortNumber = (ushort)txtPort.Value;
                    break;
                case EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo:
                    SetupParameters.SelfServiceSelleZoIpAddress = txtAddress.Text;
                    SetupParameters.SelfServiceSelleZoPortNumber = (ushort)txtPort.Value;
                    break;
            }
            // Advances only when the click came from a Button. Any other sender gets the values
            // stored without a level change.
            if (sender is Button) OnMoveLevel(true);
        }

        private void UCSelectIPPort_Load(object sender, EventArgs e)
        {
            switch (_setupLevel)
            {
                case EnumLevelSetup.DalnoroServicePort:
                    lblTitle.Text = SetupSharedResource.DalnoroServiceSelectIpPortMainLableMessageForServer;
                    lblTitleHeader.Text = SetupSharedResource.DalnoroServiceSelectIpPortSecondLableMessageForServer;
                    // Saved values are used only when the saved address is non-empty. A saved port
                    // with an empty address is replaced by the default port.
                    if (!String.IsNullOrEmpty(SetupParameters.DalnoroServiceIpAddress))
                    {
                        txtAddress.Text = SetupParameters.DalnoroServiceIpAddress;
                        // NumericUpDown throws ArgumentOutOfRangeException if the stored port is
                        // outside its 1 to 65535 range, for example 0.
                        txtPort.Value = SetupParameters.DalnoroServicePortNumber;
                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.ServiceDafultIp;
                        // The default port is a string setting, so it is assigned to Text rather
                        // than Value.
                        txtPort.Text = SetupSharedSettings.Default.ServiceDafultPort;
                    }
                    break;
                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                    lblTitle.Text = SetupSharedResource.DalnoroServiceSelectIpPortMainLableMessageForClient;
                    lblTitleHeader.Text = SetupSharedResource.DalnoroServiceSelectIpPortSecondLableMessageForClient;
                    if (!String.IsNullOrEmpty(SetupParameters.DalnoroServiceIpAddress))
                    {
                        txtAddress.Text = SetupParameters.DalnoroServiceIpAddress;
                        txtPort.Value = SetupParameters.DalnoroServicePortNumber;
                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.ServiceDafultIp;
                        txtPort.Text = SetupSharedSettings.Default.ServiceDafultPort;
                    }
                    break;
                case EnumLevelSetup.SelleZoServerServicePort:
                    // Hides the address box, its label and the sample text for this level. The
                    // constructor has also moved the port controls for the same level.
                    DisableIpControls();
                    lblTitle.Text = SetupSharedResource.SelleZoServiceSelectIpPortMainLableMessageForServer;
                    lblTitleHeader.Text = SetupSharedResource.SelleZoServiceSelectIpPortSecondLableMessageForServer;
                    if (!String.IsNullOrEmpty(SetupParameters.SelleZoServiceIpAddress))
                    {
                        txtAddress.Text = SetupParameters.SelleZoServiceIpAddress;
                        txtPort.Value = SetupParameters.SelleZoServicePortNumber;

                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.SelleZoServiceDefaultIp;
                        txtPort.Text = SetupSharedSettings.Default.SelleZoServiceDefaultPort;
                    }
                    break;
                case EnumLevelSetup.SelleZoIpPortForClient:
                    lblTitle.Text = SetupSharedResource.SelleZoServiceSelectIpPortMainLableMessageForClient;
                    lblTitleHeader.Text = SetupSharedResource.SelleZoServiceSelectIpPortSecondLableMessageForClient;
                    if (!String.IsNullOrEmpty(SetupParameters.SelleZoServiceIpAddress))
                    {
                        txtAddress.Text = SetupParameters.SelleZoServiceIpAddress;
                        txtPort.Value = SetupParameters.SelleZoServicePortNumber;

                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.SelleZoServiceDefaultIp;
                        txtPort.Text = SetupSharedSettings.Default.SelleZoServiceDefaultPort;
                    }
                    break;
                // This step takes its titles from the SelleZo client resources. Its saved
                // values and defaults come from the self-service SelleZo settings.
                case EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo:
                    lblTitle.Text = SetupSharedResource.SelleZoServiceSelectIpPortMainLableMessageForClient;
                    lblTitleHeader.Text = SetupSharedResource.SelleZoServiceSelectIpPortSecondLableMessageForClient;
                    if (!String.IsNullOrEmpty(SetupParameters.SelfServiceSelleZoIpAddress))
                    {
                        txtAddress.Text = SetupParameters.SelfServiceSelleZoIpAddress;
                        txtPort.Value = SetupParameters.SelfServiceSelleZoPortNumber;

                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.SelfServiceSelleZoDefaultIp;
                        txtPort.Text = SetupSharedSettings.Default.SelfServiceSelleZoDefaultPort;
                    }
                    break;
                case EnumLevelSetup.SelfServiceDalnoroIpPortForClient:
                    // This step takes its titles from the Dalnoro server resources. Its saved values
                    // and defaults come from the self-service Dalnoro settings.
                    lblTitle.Text = SetupSharedResource.DalnoroServiceSelectIpPortMainLableMessageForServer;
                    lblTitleHeader.Text = SetupSharedResource.DalnoroServiceSelectIpPortSecondLableMessageForServer;
                    if (!String.IsNullOrEmpty(SetupParameters.SelfServiceDalnoroIpAddress))
                    {
                        txtAddress.Text = SetupParameters.SelfServiceDalnoroIpAddress;
                        txtPort.Value = SetupParameters.SelfServiceDalnoroPortNumber;

                    }
                    else
                    {
                        txtAddress.Text = SetupSharedSettings.Default.SelfServiceDalnoroDefaultIp;
                        txtPort.Text = SetupSharedSettings.Default.SelfServiceDalnoroDefaultPort;
                    }
                    break;
            }
            // Right-aligns both titles against the control's width after their text has been set.
            // At the designer width of 466, 466 - 106 - 5 puts lblTitle at 355, and 466 - 194 - 10
            // puts lblTitleHeader at 262.
            lblTitle.Top = 16;
            lblTitle.Left = Width - lblTitle.Width - 5;
            lblTitleHeader.Top = 39;
            lblTitleHeader.Left = Width - lblTitleHeader.Width - 10;
        }
        /// <summary>
        /// Checks the address before the port and reports only the first failure in lblError. The
        /// port must be greater than 1, so the control's minimum of 1 fails, while 2 to 65535 pass.
        /// </summary>
        private bool FormValidate()
        {
            bool result = true;
            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                result = false;
                lblError.Text = SetupSharedResource.ErrorIpAddress;
                lblError.ForeColor = Color.Red;
            }
            else if (txtPort.Value <= 1)
            {
                result = false;
                lblError.Text = SetupSharedResource.ErrorPortNumber;
                lblError.ForeColor = Color.Red;
            }
            return result;
        }

        /// <summary>
        /// Leaves only the port label and port box visible for entry.
        /// </summary>
        private void DisableIpControls()
        {
            txtAddress.Visible = false;
            lblIpAddress.Visible = false;
            lblSample.Visible = false;
        }
    }
}
