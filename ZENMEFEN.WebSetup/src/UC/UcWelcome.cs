using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcWelcome : UcBase
    {
        public UcWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Texts come from SetupParameters.CurrentInstallingApplication when the control loads, so
        /// it must be set before then. Any other application leaves lblNote empty, since the
        /// designer gives it no text.
        /// </summary>
        private void UcWelcome_Load(object sender, EventArgs e)
        {
            lblTitle.Text = SetupSharedResource.WelcomeMessage;
            lblTitleHeader.Text = Utilities.SetupHelper.GetApplicationName(SetupParameters.CurrentInstallingApplication);
            // Only the three main programs carry a note of their own; the others show the
            // welcome line alone.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.DalnoroService:
                    lblNote.Text = SetupSharedResource.DalnoroServiceWelcomeNote;
                    break;
                case SupportedAppsEnumeration.WebDalnoro:
                    lblNote.Text = SetupSharedResource.DalnoroWebWelcomeNote;
                    break;
                case SupportedAppsEnumeration.WebWorkflow:
                    lblNote.Text = SetupSharedResource.WorkflowWebWelcomeNote;
                    break;
            }
            // The first page has nothing before it.
            BtnPrev.Enabled = false;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Only a Button as sender moves on. Raising this handler from code with another sender
            // does nothing.
            if (sender is Button)
            {
                OnMoveLevel(true);
            }
        }
    }
}
