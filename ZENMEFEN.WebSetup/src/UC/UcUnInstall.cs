/*
 * Uninstall wizard step: on Load it fills the note label with the current application's name. When
 * the Next button, relabelled for deletion, is clicked, it asks for confirmation and then picks a
 * removal routine by SetupParameters.CurrentInstallingApplication. Each routine deletes the
 * application's registry subtree and destination folder, plus either an IIS site, a Windows
 * service with its Uninstall.bat, or a desktop shortcut. It then marks setup completed and
 * deletion done and advances the wizard. Any exception from a routine shows an error, is logged
 * and closes the application.
 */
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using IISManager = ZENMEFEN.WebSetup.Utilities.IISManager;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcUnInstall : UcBase
    {
        public UcUnInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removal runs only after a Yes answer; the dialog's default button is the second one
        /// (No), so pressing Enter cancels. Enum values with no case below do nothing: no removal,
        /// no message and no move to the next level.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SetupSharedResource.DeleteQuestionMessage, SetupSharedResource.DeleteQuestionHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                switch (SetupParameters.CurrentInstallingApplication)
                {
                    case SupportedAppsEnumeration.DalnoroService:
                        ProcessRemoveDalnoroService();
                        break;
                    case SupportedAppsEnumeration.WebDalnoro:
                        ProcessRemoveDalnoroWeb();
                        break;
                    case SupportedAppsEnumeration.ExternalService:
                        ProcessRemoveExternalService();
                        break;
                    case SupportedAppsEnumeration.WebWorkflow:
                        ProcessRemoveWorkFlow();
                        break;
                    case SupportedAppsEnumeration.SelleZo:
                        ProcessRemoveSelleZoService();
                        break;
                    case SupportedAppsEnumeration.ZaltaVelExternalService:
                        ProcessRemoveZaltaVelExternalService();
                        break;
                    case SupportedAppsEnumeration.SelfService:
                        ProcessRemoveSelfService();
                        break;
                    case SupportedAppsEnumeration.SelfUi:
                        ProcessRemoveSelfInterface();
                        break;
                    case SupportedAppsEnumeration.ShortMessage:
                        ProcessRemoveShortMessage();
                        break;
                    case SupportedAppsEnumeration.MobileServices:
                        ProcessRemoveMobileService();
                        break;
                    case SupportedAppsEnumeration.ZkMonitoring:
                        ProcessRemoveZkMonitoring();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Steps that finished before the exception, such as a deleted registry key, are
                // not undone; IsSetupCompleted is set to true before Application.Exit is called.
                MessageBox.Show(SetupSharedResource.DeleteFailedMessage, SetupSharedResource.ErrorHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyLogger.LogError(ex, "زمان حذف برنامه");
                SetupParameters.IsSetupCompleted = true;
                Application.Exit();
            }
            
        }

        //Dalnoro Service
        private void ProcessRemoveDalnoroService()
        {

            // Service removal: the user is told first, the service is stopped, Uninstall.bat from
            // the install folder is run, and after a fixed wait the registry key and the folder
            // are deleted.
            MessageBox.Show(SetupSharedResource.MessageServiceUninstall);

            try
            {

                // The service name comes from the current application's "ServiceName" setting. Any
                // exception from creating or stopping the controller, for example when no such
                // service exists, is swallowed, so removal continues.
                var myService = new System.ServiceProcess.ServiceController(SetupHelper.GetSettingForCurrentApplication("ServiceName"));
                myService.Stop();

            }
            catch
            {
            }

            // The batch file lives in DestinationFolderPath, so it has to run before that folder
            // is deleted below.
            SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "Uninstall.bat"));
            // Blocks the calling thread, here the UI thread, for 60000 ms (one minute); the window
            // does not respond during the wait, and registry and folder deletion start only after
            // it.
            System.Threading.Thread.Sleep(60000);
            // The key removed, with its whole subtree, is RegistryRootName and
            // CurrentApplicationName joined by a backslash.
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            // Both flags are set before OnMoveLevel(true), so they already hold true when the
            // wizard moves on; every removal routine ends with these same three lines.
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //Dalnoro Web
        private void ProcessRemoveDalnoroWeb()
        {
            // Web removal: the registry key goes first, then the IIS site named by
            // SetupParameters.WebAppsSiteName, then the folder. The External Service, Mobile
            // Service, ZaltaVel, WorkFlow, SelfService, SelfInterface and ShortMessage routines
            // run these same steps.
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //External Service
        private void ProcessRemoveExternalService()
        {
            // Same steps as the Dalnoro web removal; the site name and folder come from the shared
            // SetupParameters, not from the application type.
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //Mobile Service
        private void ProcessRemoveMobileService()
        {
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //ZkMonitoring
        private void ProcessRemoveZkMonitoring()
        {
            // No IIS site is removed here. Instead, the desktop file named by the
            // "ShortcutNameForDelete" setting is deleted, with its path built from the Desktop
            // special folder, a backslash and that name.
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName); FileHelper.DeleteFile(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + SetupHelper.GetSettingForCurrentApplication("ShortcutNameForDelete"));

            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }

        //ZaltaVelExternalService
        private void ProcessRemoveZaltaVelExternalService()
        {
            // ZaltaVel's external service is removed as a web site, with no service stop and no
            // batch file, unlike the Dalnoro and SelleZo services.
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //Work Flow
        private void ProcessRemoveWorkFlow()
        {
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //SelleZo
        private void ProcessRemoveSelleZoService()
        {
            // SelleZo is removed as a service: like the Dalnoro service, it warns the user, stops
            // the service named by its "ServiceName" setting and swallows any failure to stop.
            MessageBox.Show(SetupSharedResource.MessageServiceUninstall);
            try
            {
                var myService = new System.ServiceProcess.ServiceController(SetupHelper.GetSettingForCurrentApplication("ServiceName"));
                myService.Stop();
            }
            catch
            {
            }

            // Uninstall.bat runs while the folder still exists; the folder is deleted only after
            // the wait below.
            SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "Uninstall.bat"));
            // Same steps as the Dalnoro service, but the pause is 120000 ms (two minutes).
            System.Threading.Thread.Sleep(120000);
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //SelfService
        private void ProcessRemoveSelfService()
        {
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //SelfInterface
        private void ProcessRemoveSelfInterface()
        {
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }
        //ShortMessage
        private void ProcessRemoveShortMessage()
        {
            RegistryHelper.DeleteFromLocalMachineSubKeyTree(SetupSharedSettings.Default.RegistryRootName + "\\" + SetupParameters.CurrentApplicationName);
            IISManager.WebSiteInstaller.UnInstallProcess(SetupParameters.WebAppsSiteName);
            FileHelper.DeleteDirectory(SetupParameters.DestinationFolderPath, true);
            SetupParameters.IsSetupCompleted = true;
            SetupParameters.IsDeleteProcessDone = true;
            OnMoveLevel(true);
        }

        private void UCUnInstall_Load(object sender, EventArgs e)
        {
            // UninstallNote is used as a format string with the display name of
            // CurrentInstallingApplication as its single argument, so the label names the
            // application that will be removed.
            lblUninstall.Text = string.Format(SetupSharedResource.UninstallNote, SetupHelper.GetApplicationName(SetupParameters.CurrentInstallingApplication));
        }
    }
}
