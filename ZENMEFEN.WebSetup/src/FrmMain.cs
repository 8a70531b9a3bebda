/*
 * Chooses at form load between starting the setup wizard and showing only an error panel. When
 * DetectInstallationParameters succeeds, it moves to the Welcome level through UC_MoveLevel, warns
 * if a DalnoroService setup has no "Required Files" folder, and sets the window title by setup
 * type. When it fails, the error panel shows whatever _errorMessage holds at that point.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using MD.PersianDateTime;
using Microsoft.Win32;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.UC;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ZENMEFEN.WebSetup
{
    public partial class FrmMain : Form
    {

        #region / Public /

        /// <summary>
        /// True for mobile installation
        /// </summary>
        public static bool IsMobileInstallation;

        #endregion


        #region / Private /

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts empty, so the error panel shows blank text unless something sets this before
        /// detection fails.
        /// </summary>
        private string _errorMessage = string.Empty;

        #endregion


        #region / InitialVariables /

        public FrmMain()
        {
            InitializeComponent();
        }

        #endregion

        #region / Events /

        private void FrmMain_Load(object sender, EventArgs e)
        {
            //----- if detect setup parameters Failure then show errorUserControl
            if (DetectInstallationParameters())
            {
                EventHandlerMoveLevelArg myArg = new EventHandlerMoveLevelArg
                {
                    LevelNextSetup = EnumLevelSetup.Welcome
                };
                // Reuses the level-switch handler with a null sender to show the first step.
                UC_MoveLevel(null, myArg);

                // The folder path is relative, so it is resolved against the process's current
                // working directory.
                if (SetupParameters.CurrentInstallingApplication ==
                    SupportedAppsEnumeration.DalnoroService &&
                    !Directory.Exists("Required Files"))
                {
                    // Any answer other than Yes closes the form.
                    if (MessageBox.Show(this, SetupSharedResource.IncompleteSetupContent,
                        SetupSharedResource.WarningMessage,
                        MessageBoxButtons.YesNo) != DialogResult.Yes) Close();
                }

                // Install-only titles take the source version alone; every other setup type gets
                // the update title with destination then source version.
                Text = SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall
                    ? string.Format(SetupSharedResource.SetupTextTitle,
                        SetupHelper.GetApplicationName(SetupParameters.CurrentInstallingApplication),
                        SetupParameters.SourceFileVersion)
                    : string.Format(SetupSharedResource.UpdateTextTitle,
                        SetupHelper.GetApplicationName(SetupParameters.CurrentInstallingApplication),
                        SetupParameters.DestinationFileVersion,
                        SetupParameters.SourceFileVersion);
            }
            else
            {
                UcError ucError = new UcError(_errorMessage)
                {
                    Dock = DockStyle.Fill
                };
                // Clearing first removes every designer control, so the error panel alone fills
                // the form.
                Controls.Clear();
                Controls.Add(ucError);
            }
        }

        #endregion

    }
}
