/*
 * Final wizard page. After a delete run, it replaces the designer's completion texts with delete
 * messages that name the application. Its Next button, the only visible one, raises a forward
 * move.
 */
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using System;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcComplete : UcBase
    {
        public UcComplete()
        {
            InitializeComponent();
        }

        #region Events

        private void UCComplete_Load(object sender, EventArgs e)
        {
            var appName = SetupHelper.GetApplicationName(SetupParameters.CurrentInstallingApplication);

            // When no delete has run, the designer's install-complete texts are left unchanged.
            if (!SetupParameters.IsDeleteProcessDone)
            {
                return;
            }

            lblSetupComplete.Text = string.Format(SetupSharedResource.DeleteTitle, appName);
            lblSetupSuccess.Text = string.Format(SetupSharedResource.DeleteTitleDescription, appName);
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                OnMoveLevel(true);
            }
        }

        #endregion
    }
}
