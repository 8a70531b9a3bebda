/*
 * Shows a menu of installable applications and starts setup for the one the user picks. The
 * constructor reads the embedded application info through GetDalnoroApplications and keeps it in
 * the static DalnoroAppInfo. Its ValidApplication flags and IsForZaltaVel decide which buttons are
 * visible. Each click handler writes the choice into the static SetupParameters and then calls
 * StartSetup, which hides this form and opens FrmMain as a modal dialog. If no info can be read,
 * the process exits before the form is ever shown.
 */
using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup
{
    public partial class FrmAppSelector : Form
    {
        #region Prop
        /// <summary>
        /// Assigned once in the constructor and static, so it is shared across instances;
        /// btnMobileService_Click reads it again later.
        /// </summary>
        public static DalnoroServiceProgramInfo DalnoroAppInfo;
        #endregion

        #region Cnstr
        public FrmAppSelector()
        {
            InitializeComponent();
            // GetDalnoroApplications also sets SetupParameters.CurrentInstallingApplication to
            // DalnoroService as a side effect, so that value holds until a button is clicked.
            DalnoroAppInfo = GetDalnoroApplications();
            if (DalnoroAppInfo == null)
            {
                MessageBox.Show($@".اجرای برنامه دچار خطا شده است", @"خطا",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Environment.Exit ends the whole process here, so the constructor never finishes
                // and no window appears.
                Environment.Exit(0);
                return;
            }

            // These assignments override the designer defaults. For example, btnSelfUi starts
            // hidden, but it is shown when ValidApplication includes the Self flag. The
            // DalnoroService button is shown unconditionally, and the ZaltaVel and short message
            // buttons are hidden whatever the flags are.
            btnDalnoroService.Visible = true;
            btnDalnoroExternalService.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.ExternalService);
            btnSelleZo.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.SelleZo);
            btnDalnoroWeb.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.WebDalnoro);
            btnWorkFlow.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.WebWorkflow);
            // A single Self flag controls both Self buttons, so they are always shown or hidden
            // together.
            btnSelfUi.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.Self);
            btnSelfService.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.Self);
            btnZaltaVelServices.Visible = false;
            btnShortMessage.Visible = false;
            btnMobileService.Visible = DalnoroAppInfo.ValidApplication.HasFlag(ObriliaApplicationEnumeration.MobileApps);
            // This visibility depends only on IsForZaltaVel, not on any ValidApplication flag.
            btnZkMonitoring.Visible = !DalnoroAppInfo.IsForZaltaVel;
        } 
        #endregion

        #region Method
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each handler sets the parameters before calling StartSetup, so they are already in place
        /// when FrmMain is constructed.
        /// </summary>
        private void btnDalnoroService_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.DalnoroService;
            StartSetup();
        }

        private void btnDalnoroWeb_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebDalnoro;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.WebDalnoro;
            StartSetup();
        }

        private void btnWorkFlow_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebWorkflow;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.WebWorkflow;
            StartSetup();
        }

        private void btnDalnoroExternalService_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ExternalService;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.ExternalService;
            StartSetup();
        }

        private void btnSelleZo_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.SelleZo;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.SelleZo;
            StartSetup();
        }

        private void btnZaltaVelServices_Click(object sender, EventArgs e)
        {
            // Only CurrentInstallingApplication is set here, so
            // ObriliaAppEnumForCurrentInstallingApplication keeps whatever value it held before.
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZaltaVelExternalService;
            StartSetup();
        }

        private void btnSelfService_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.SelfService;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.Self;
            StartSetup();
        }

        private void btnSelfUi_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.SelfUi;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.Self;
            StartSetup();
        }

        private void btnShortMessage_Click(object sender, EventArgs e)
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ShortMessage;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.ShortMessage;
            StartSetup();
        }

        private void btnMobileService_Click(object sender, EventArgs e)
        {
            // Only this handler sets FrmMain.IsMobileInstallation and copies the valid flags and
            // serial number from DalnoroAppInfo into SetupParameters.
            FrmMain.IsMobileInstallation = true;
            SetupParameters.ValidApplications = DalnoroAppInfo.ValidApplication;
            SetupParameters.ApplicationSerialNumber = DalnoroAppInfo.SerialNumber;
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.MobileServices;
            SetupParameters.ObriliaAppEnumForCurrentInstallingApplication = ObriliaApplicationEnumeration.MobileApps;
            StartSetup();
        }

        private void btnZkMonitoring_Click(object sender, EventArgs e)
        {
            // As with ZaltaVel, the Obrilia enum is left unchanged.
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
            StartSetup();
        }

        private void StartSetup()
        {
            // The form is hidden rather than closed, and Visible is never set back to true, so it
            // stays hidden after FrmMain returns. The using block disposes FrmMain once ShowDialog
            // returns.
            Visible = false;
            using (var frmMain = new FrmMain())
            {
                frmMain.ShowDialog();
            }
        }


        /// <summary>
        /// First reads the info from the main file under the setup's source folder. If that returns
        /// null, it falls back to the installed path stored in the registry. It returns null when
        /// the registry value is missing or when any exception occurs.
        /// </summary>
        private static DalnoroServiceProgramInfo GetDalnoroApplications()
        {
            try
            {
                // The setting lookups below read values for the current application, so this must
                // be set to DalnoroService first, or the paths would come from whatever application
                // was selected before.
                SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
                // For example, with startup path C:\Setup, SourceFolderPath "Src" and
                // MainFileRelativePath "App\A.exe", the file read is C:\Setup\Src\App\A.exe. If a
                // setting is a rooted path, Path.Combine discards the parts before it.
                var result = SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(
                    System.IO.Path.Combine(
                        System.IO.Path.Combine(
                            Application.StartupPath,
                            SetupHelper.GetSettingForCurrentApplication("SourceFolderPath")),
                        SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath")));
                if (result != null)
                {
                    return result;
                }
                // The ?. operator turns a missing key into null instead of throwing, and that null
                // is caught by the check below.
                var dalnoroPath = RegistryHelper.GetKeyFromLocalMachine(Properties.SetupSharedSettings.Default
                    .RegistryRootName + @"\DalnoroSerivce")?.GetValue(Properties.SetupSharedSettings.Default.RegistryPhysicalPathName);
                if (dalnoroPath == null)
                {
                    return null;
                }
                // This call can still return null, and the constructor treats that the same as a
                // failure.
                result = SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(System.IO.Path.Combine(dalnoroPath.ToString(), "DalnoroService.exe"));
                return result;
            }
            catch (System.Exception e)
            {
                MyLogger.LogError("GetDalnoroApplications method in FrmAppSelector threw an exception");
                // Only the exception message is shown to the user; the logged text does not
                // include it.
                MessageBox.Show(e.Message);
                return null;
            }
        }
        #endregion
    }
}
