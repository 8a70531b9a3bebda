/*
 * Shows the license text for the application being installed and lets the user go on only after
 * choosing the agree option. On load, the text is picked by the current application and Next is
 * synced to the agree button. Clicking Next raises the base class's forward move.
 */
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using System;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcAgreement : UcBase
    {
        public UcAgreement()
        {
            InitializeComponent();
        }

        #region Event

        /// <summary>
        /// Radio buttons in one panel uncheck each other, and CheckedChanged fires both when a
        /// button is checked and when it is unchecked. This one handler therefore covers both
        /// choices: Next is enabled exactly while agree is checked.
        /// </summary>
        private void RdbAgree_CheckedChanged(object sender, EventArgs e)
        {
            BtnNext.Enabled = rdbAgree.Checked;
        }

        private void UCAgreement_Load(object sender, EventArgs e)
        {
            // An application value with no case here leaves the text box empty, because the
            // designer gives it no text. Agreeing can still enable Next.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    txtAgreement.Text = SetupSharedResource.AgreementDalnoroWeb;
                    break;
                case SupportedAppsEnumeration.WebWorkflow:
                    txtAgreement.Text = SetupSharedResource.AgreementWorkflowWeb;
                    break;
                case SupportedAppsEnumeration.SelleZo:
                    txtAgreement.Text = SetupSharedResource.AgreementAutoCollect;
                    break;
                case SupportedAppsEnumeration.DalnoroService:
                    txtAgreement.Text = SetupSharedResource.AgreementDalnoroService;
                    break;
                case SupportedAppsEnumeration.ExternalService:
                    txtAgreement.Text = SetupSharedResource.AgreementExternalService;
                    break;
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    txtAgreement.Text = SetupSharedResource.AgreementZaltaVelExternalService;
                    break;
                case SupportedAppsEnumeration.SelfService:
                    txtAgreement.Text = SetupSharedResource.AgreementSelfService;
                    break;
                case SupportedAppsEnumeration.SelfUi:
                    txtAgreement.Text = SetupSharedResource.AgreementSelfUi;
                    break;
                case SupportedAppsEnumeration.ShortMessage:
                    txtAgreement.Text = SetupSharedResource.AgreementShortMessage;
                    break;
                case SupportedAppsEnumeration.MobileServices:
                    txtAgreement.Text = SetupSharedResource.AgreementMobileService;
                    break;
                case SupportedAppsEnumeration.ZkMonitoring:
                    txtAgreement.Text = SetupSharedResource.AgreementZkMonitoring;
                    break;
            }
            // CheckedChanged does not fire for the designer's starting state, where disagree is
            // checked. This line disables Next until the user agrees.
            BtnNext.Enabled = rdbAgree.Checked;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Only a Button sender moves forward; a call with any other sender does nothing.
            if (sender is Button)
            {
                OnMoveLevel(true);
            }
        }

        #endregion
    }
}
