using System;
using System.Drawing;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.Utilities.IISManager;

namespace ZENMEFEN.WebSetup.UC
{
    /// <summary>
    /// Asks for the IIS site name and port of a web program and checks that IIS can take it.
    /// </summary>
    public partial class UcVirtualDirectory : UcBase
    {
        public UcVirtualDirectory()
        {
            InitializeComponent();
        }

        private void UcVirtualDirectory_Load(object sender, EventArgs e)
        {
            // An update keeps the site read from the registry; a new setup starts from the
            // program's own name.
            txtWebsiteName.Text = string.IsNullOrEmpty(SetupParameters.WebAppsSiteName)
                ? SetupHelper.GetSettingForCurrentApplication("ApplicationName")
                : SetupParameters.WebAppsSiteName;
            if (SetupParameters.WebAppsPortNumber > 0)
            {
                txtPort.Value = SetupParameters.WebAppsPortNumber;
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (!FormValidate()) return;
            SetupParameters.WebAppsSiteName = txtWebsiteName.Text.Trim();
            SetupParameters.WebAppsPortNumber = (ushort)txtPort.Value;
            if (sender is Button) OnMoveLevel(true);
        }

        private bool FormValidate()
        {
            string error = null;
            if (string.IsNullOrWhiteSpace(txtWebsiteName.Text))
            {
                error = SetupSharedResource.ErrorEnterWebsiteName;
            }
            else if (txtPort.Value <= 1)
            {
                error = SetupSharedResource.ErrorEnterWebsitePortNumber;
            }
            else if (!IsIisRunning())
            {
                error = SetupSharedResource.ErrorIisIsNotRunning;
            }
            else if (!WebSiteInstaller.IsAspNetRegistered())
            {
                error = SetupSharedResource.ErrorAspIsNotRegistered;
            }
            // The port may already belong to this same site, as on an update.
            else if (!WebSiteInstaller.CheckPortIsOpen(txtPort.Value.ToString(), out string webSitePortInUse) &&
                     !string.Equals(webSitePortInUse, txtWebsiteName.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                error = SetupSharedResource.ErrorWebsitePortNumberIsInUsed + " " + webSitePortInUse;
            }

            lblError.Text = error ?? string.Empty;
            lblError.ForeColor = Color.Red;
            return error == null;
        }

        /// <summary>
        /// A machine without the IIS service (or without a service manager to ask, as under
        /// Mono) cannot report its state; that counts as not running.
        /// </summary>
        private static bool IsIisRunning()
        {
            try
            {
                return WebSiteInstaller.IsIisRunning();
            }
            catch (Exception exception) when (exception is InvalidOperationException || exception is NotImplementedException)
            {
                return false;
            }
        }
    }
}
