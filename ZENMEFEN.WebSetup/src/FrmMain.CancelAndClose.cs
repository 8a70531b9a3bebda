using System;
using System.Windows.Forms;
using MD.PersianDateTime;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup
{
    public partial class FrmMain : Form
    {
        #region Private Methods

        /// <summary>
        /// Handles the CancelUserControl event to process user cancellation of the setup.
        /// </summary>
        /// <param name="sender">The source of the event, expected to be a UserControl.</param>
        /// <param name="e">Event arguments; unused in this handler.</param>
        /// <remarks>
        /// <para>
        /// This method first checks if the setup process has already been marked as completed, in which case it returns immediately without any further action. If the setup is still in progress, it displays a confirmation dialog asking the user to confirm their intent to cancel the setup, including localized message, title, yes/no buttons, warning icon, and default button selection.
        /// </para>
        /// <para>
        /// If the user confirms the cancellation by selecting "Yes", the method sets the SetupParameters.IsSetupCompleted flag to true and closes the form to exit the setup. If the user selects "No", the method returns without changing the setup state or closing the form.
        /// </para>
        /// </remarks>
        private void CancelUserControl(object sender, EventArgs e)
        {
            // A completed setup skips the prompt, and a second cancel after confirming does
            // nothing.
            if (SetupParameters.IsSetupCompleted)
            {
                return;
            }

            // Button2 makes "No" the default choice, so pressing Enter keeps the setup open
            // instead of cancelling it.
            var enmDialogResult = UC.MessageBox.Show(Properties.SetupSharedResource.CancelSetupMessage, Properties.SetupSharedResource.CancelSetupTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Any result other than Yes, including a dialog dismissed without a choice, leaves the
            // setup running.
            if (enmDialogResult != DialogResult.Yes)
            {
                return;
            }

            // This flag is set before Close() so that any handler that checks it during closing
            // sees the cancelled setup as finished and does not ask again.
            SetupParameters.IsSetupCompleted = true;
            Close();
        }

        /// <summary>
        /// Handles the FormClosed event of the FrmMain form to ensure the application exits cleanly.
        /// </summary>
        /// <param name="sender">The source of the event, expected to be a Form.</param>
        /// <param name="e">Event data associated with the form closing, unused in this handler.</param>
        /// <remarks>
        /// This method is triggered when the main form is closed and simply calls Application.Exit to terminate the application.
        /// </remarks>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, not just this form.
            Application.Exit();
        }
        #endregion
    }
}
