/*
 * Asks for the monitoring service address of the application being installed, prefills it from
 * that application's config file, and requires a non-empty value before the step can move on.
 */
using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcMonitoringUrl : UcBase
    {
        public UcMonitoringUrl()
        {
            InitializeComponent();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Only null or empty text is rejected; any other text, including whitespace, is stored
            // exactly as typed.
            if (!string.IsNullOrEmpty(txtMonitoringUrlIpAndPort.Text))
            {
                    SetupParameters.SelfServiceMonitoringUrl = txtMonitoringUrlIpAndPort.Text;
                if (sender is Button)
                    OnMoveLevel(true);
            }
            else
            {
                lblError.Text = SetupSharedResource.ErrorEnterRelationLink;
            }
        }

        private void UcMonitoringUrl_Load(object sender, EventArgs e)
        {
            // For OnlyInstall the config file is read from the source folder, and otherwise from
            // the destination folder, joined with the application's relative config path.
            var configFilePath = System.IO.Path.Combine((SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall) ? SetupParameters.SourceFolderPath : SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

            txtMonitoringUrlIpAndPort.Text = ConfigFileHelper.GetAppSetting(configFilePath, SetupHelper.GetSettingForCurrentApplication("MonitoringUrl"));
        }
    }
}
