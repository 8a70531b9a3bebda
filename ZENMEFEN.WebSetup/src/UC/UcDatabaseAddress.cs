/*
 * The page fills the folder box from SetupParameters, or from a default path when none is stored.
 * It asks DatabaseHelper whether a database exists only while that flag is unset, and ticks the
 * checkbox from the answer. Ticking the checkbox locks the folder controls. Picking a folder
 * re-runs the free-space check, which is the only code here that turns Next on or off. Next either
 * records the folder as an existing database, or finds the application's backup beside the
 * executable and restores it into the folder. SetupParameters carries these values between pages
 * and reloads.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace ZENMEFEN.WebSetup.UC
{
    /// <summary>
    /// Wizard page that picks the folder where the database backup is restored. The restore is
    /// skipped when a database already exists.
    /// </summary>
    public class UcDatabaseAddress : UcBase
    {
        /// <summary>
        /// The controls, the checkbox handler and the Next handler on the base page's button are
        /// all created and wired in InitializeComponent.
        /// </summary>
        public UcDatabaseAddress()
        {
            InitializeComponent();
        }
        #region controller events
        private void btnChangeAddress_Click(object sender, System.EventArgs e)
        {
            // Browsing starts at the current text. Cancelling leaves both the path and the
            // disk-space label unchanged.
            var folderBrowserDialog = new FolderBrowserDialog {SelectedPath = txtFilesDirectory.Text, Description = SetupSharedResource.SelectInstallationFolder };
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            txtFilesDirectory.Text = folderBrowserDialog.SelectedPath;
            // The new folder may sit on another drive, so the space check is repeated. It can
            // enable or disable Next.
            SetDiskSpace();
        }
        /// <summary>
        /// Input problems are reported in lblError and the page stays where it is. A failed restore
        /// is shown in a message box and logged instead.
        /// </summary>
        private void BtnNext_Click(object sender, System.EventArgs e)
        {
            //check for database folder
            if (chkDatabaseExists.Checked)
            {
                // Neither the folder's existence nor an empty path is checked on this branch, and
                // no restore runs.
                SetupParameters.DatabaseFolderPath = txtFilesDirectory.Text;
                SetupParameters.IsDatabaseExists = true;
                // The page only advances when the handler is raised by a button. Any other sender
                // just runs the checks.
                if (sender is Button)
                    OnMoveLevel(true);
                return;
            }
            if (!string.IsNullOrEmpty(txtFilesDirectory.Text))
            {
                // For an application outside the two cases below, the address stays empty.
                // File.Exists then returns false, so the not-found message is shown.
                var backupFileAddress = string.Empty;
                // The backup file is expected next to the setup executable, under a name that
                // depends on the application.
                switch (SetupParameters.CurrentInstallingApplication)
                {
                    case SupportedAppsEnumeration.DalnoroService:
                        backupFileAddress = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), DalnoroServiceSetupSettings.Default.BaseBackupFileName);
                        break;
                    case SupportedAppsEnumeration.SelfService:
                        backupFileAddress = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), SelfServiceSetupSettings.Default.BaseBackupFileName);
                        break;
                }
                if (File.Exists(backupFileAddress))
                {
                    try
                    {
                        // These are stored before restoring, so the chosen folder is shown again
                        // if the restore fails and the page reloads.
                        SetupParameters.DatabaseFolderPath = txtFilesDirectory.Text;
                        SetupParameters.IsDatabaseExists = chkDatabaseExists.Checked;
                        // CreateDirectory also creates any missing parent folders. For example, it
                        // builds the whole of C:\PwSoftware\Database when only C:\ exists.
                        if (!Directory.Exists(SetupParameters.DatabaseFolderPath))
                            Directory.CreateDirectory(SetupParameters.DatabaseFolderPath);
                        // SelfService restores with its own connection settings. Every other
                        // application uses the main ones.
                        if (SetupParameters.CurrentInstallingApplication.Equals(SupportedAppsEnumeration.SelfService))
                        {
                            DatabaseHelper.RestoreDatabase(SetupParameters.SelfConnectionStringDatabaseName, SetupParameters.SelfConnectionStringDataSource, SetupParameters.SelfConnectionStringLoginName, SetupParameters.SelfConnectionStringPassword, backupFileAddress, txtFilesDirectory.Text);
                        }
                        else
                        {
                            DatabaseHelper.RestoreDatabase(SetupParameters.ConnectionStringDatabaseName, SetupParameters.ConnectionStringDataSource, SetupParameters.ConnectionStringLoginName, SetupParameters.ConnectionStringPassword, backupFileAddress, txtFilesDirectory.Text);
                        }
                        // This line is reached only when RestoreDatabase returned without
                        // throwing, so a failed restore never advances the wizard.
                        if (sender is Button)
                            OnMoveLevel(true);
                    }
                    catch (System.Exception ex)
                    {
                        // The folder path and the flag stored above stay set after a failure.
                        MessageBox.Show(ExceptionHelper.GetExceptionMessage(ex));
                        MyLogger.LogError(ex, "Error on restore database");
                    }
                }
                else
                {
                    // Nothing is stored in SetupParameters on this path, and the page does not
                    // advance.
                    lblError.Text = SetupSharedResource.ErrorDatabaseBackupNotFound;
                }
            }
            else
            {
                // An empty box stores nothing and never attempts a restore.
                lblError.Text = SetupSharedResource.ErrorNoPathSelected;
            }
        }
        /// <summary>
        /// The handler runs on the Load event. It fills the controls from SetupParameters, so
        /// choices already stored there are shown again.
        /// </summary>
        private void UCAddress_Load(object sender, System.EventArgs e)
        {
            // Without a stored folder, the DalnoroService default path is used for every application.
            txtFilesDirectory.Text = !string.IsNullOrEmpty(SetupParameters.DatabaseFolderPath)
                ? SetupParameters.DatabaseFolderPath
                : DalnoroServiceSetupSettings.Default.DatabaseDefaultPath;

            //check if database exist to select existing state
            if (SetupParameters.IsDatabaseExists == null)
            {
                // Once the flag holds a value, set either here or by Next, later loads reuse it
                // instead of querying the server again.
                if (SetupParameters.CurrentInstallingApplication.Equals(SupportedAppsEnumeration.SelfService))
                {
                    SetupParameters.IsDatabaseExists =
                           DatabaseHelper.CheckForObriliaSelfDatabaseExist(
                               SetupParameters.SelfConnectionStringDataSource,
                               SetupParameters.SelfConnectionStringLoginName,
                               SetupParameters.SelfConnectionStringPassword);
                }
                else
                {
                    // Only the data source and login from the main connection settings are passed.
                    // The database name is not.
                    SetupParameters.IsDatabaseExists =
                           DatabaseHelper.CheckForDalnoroDatabaseExist(
                               SetupParameters.ConnectionStringDataSource,
                               SetupParameters.ConnectionStringLoginName,
                               SetupParameters.ConnectionStringPassword);
                }

            }
            // Never null here, since the block above fills it when it was unset.
            chkDatabaseExists.Checked = SetupParameters.IsDatabaseExists.Value;
            // For a folder that does not exist yet, the disk-space label is left empty and Next
            // keeps its current state.
            if (Directory.Exists(txtFilesDirectory.Text))
            {
                // The same space check as after browsing applies here, so a folder on a nearly
                // full drive disables Next as soon as the page loads.
                SetDiskSpace();
            }
        }

        #endregion
        /// <summary>
        /// Sets the size of the label of the Disk-Space panel
        /// </summary>
        private void SetDiskSpace()
        {
            try
            {
                // The first character is taken as the drive. For example, "D:\Data" gives "D". An
                // empty path throws and lands in the catch.
                var driveLetter = txtFilesDirectory.Text.Substring(0, 1);
                // The result is compared with the shared minimum in whatever unit FindDiskSpace
                // returns. The conversion below treats both as bytes.
                var save =
                    SetupHelper.FindDiskSpace(driveLetter);

                // The free space is taken as bytes. For example, 5,368,709,120 bytes shows as 5120
                // MB.
                if (save >= SetupSharedSettings.Default.MinimumDiskRequirement)
                {
                    // Integer division drops the fraction. For example, 1,572,864 bytes shows as 1
                    // MB.
                    var megabytes =
                       save /
                       (1024L * 1024L);
                    lblDiskSpace.Text = string.Format(SetupSharedResource.DiskFreeSpaceInMegaByte, driveLetter, megabytes);
                    lblError.Text = string.Empty;
                    // No other line in this page turns Next back on. After a failed check, it
                    // stays disabled until a folder with enough space is checked.
                    BtnNext.Enabled = true;

                }
                else
                {
                    BtnNext.Enabled = false;
                    lblError.Text = SetupSharedResource.NotEnoughSpace;
                    // The colour is only ever set to red. A later success message keeps that
                    // colour.
                    lblError.ForeColor = System.Drawing.Color.Red;
                    BtnNext.Enabled = false;
                }

            }
            catch
            {
                // The catch handles any failure, such as an empty path or an exception from
                // FindDiskSpace. It disables Next and clears the size label, so no stale figure
                // remains.
                lblError.Text = SetupSharedResource.ErrorOnFindSpace;
                lblError.ForeColor = System.Drawing.Color.Red;
                BtnNext.Enabled = false;
                lblDiskSpace.Text = "";
            }

        }
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UcDatabaseAddress));
            pnlAddress = new Panel();
            lblError = new Label();
            lblDiskSpace = new Label();
            txtFilesDirectory = new TextBox();
            btnChangeAddress = new Button();
            label12 = new Label();
            pictureBox2 = new PictureBox();
            chkDatabaseExists = new CheckBox();
            pnlAddress.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            //
            // lblTitle
            //
            lblTitle.Location = new System.Drawing.Point(315, 16);
            lblTitle.Size = new System.Drawing.Size(143, 14);
            lblTitle.Text = "انتخاب مسیر پایگاه داده";
            //
            // lblTitleHeader
            //
            lblTitleHeader.Size = new System.Drawing.Size(0, 13);
            lblTitleHeader.Text = "";
            lblTitleHeader.Visible = false;

            BtnNext.Click += BtnNext_Click;
            //
            // pnlAddress
            //
            pnlAddress.BackColor = System.Drawing.Color.LightGray;
            pnlAddress.Controls.Add(chkDatabaseExists);
            pnlAddress.Controls.Add(lblError);
            pnlAddress.Controls.Add(lblDiskSpace);
            pnlAddress.Controls.Add(txtFilesDirectory);
            pnlAddress.Controls.Add(btnChangeAddress);
            pnlAddress.Controls.Add(label12);
            pnlAddress.Controls.Add(pictureBox2);
            pnlAddress.Dock = DockStyle.Fill;
            pnlAddress.Location = new System.Drawing.Point(0, 61);
            pnlAddress.Name = "pnlAddress";
            pnlAddress.Size = new System.Drawing.Size(470, 251);
            pnlAddress.TabIndex = 57;
            //
            // lblError
            //
            lblError.Location = new System.Drawing.Point(29, 213);
            lblError.Name = "lblError";
            lblError.RightToLeft = RightToLeft.Yes;
            lblError.Size = new System.Drawing.Size(428, 20);
            lblError.TabIndex = 18;
            //
            // lblDiskSpace
            //
            lblDiskSpace.Location = new System.Drawing.Point(43, 123);
            lblDiskSpace.Name = "lblDiskSpace";
            lblDiskSpace.RightToLeft = RightToLeft.Yes;
            lblDiskSpace.Size = new System.Drawing.Size(408, 20);
            lblDiskSpace.TabIndex = 16;
            //
            // txtFilesDirectory
            //
            txtFilesDirectory.Location = new System.Drawing.Point(123, 84);
            txtFilesDirectory.Name = "txtFilesDirectory";
            txtFilesDirectory.RightToLeft = RightToLeft.No;
            txtFilesDirectory.ScrollBars = ScrollBars.Horizontal;
            txtFilesDirectory.Size = new System.Drawing.Size(325, 21);
            txtFilesDirectory.TabIndex = 15;
            txtFilesDirectory.Text = @"C:\PwSoftware\Database";
            //
            // btnChangeAddress
            //
            btnChangeAddress.Location = new System.Drawing.Point(43, 82);
            btnChangeAddress.Name = "btnChangeAddress";
            btnChangeAddress.Size = new System.Drawing.Size(74, 23);
            btnChangeAddress.TabIndex = 14;
            btnChangeAddress.Text = "تغيير مسير";
            btnChangeAddress.UseVisualStyleBackColor = true;
            btnChangeAddress.Click += btnChangeAddress_Click;
            //
            // label12
            //
            label12.Location = new System.Drawing.Point(43, 53);
            label12.Name = "label12";
            label12.RightToLeft = RightToLeft.Yes;
            label12.Size = new System.Drawing.Size(407, 20);
            label12.TabIndex = 13;
            label12.Text = "لطفا مسیر نصب پایگاه داده را انتخاب نمایید";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pictureBox2
            //
            pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            pictureBox2.Location = new System.Drawing.Point(434, 15);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(31, 31);
            pictureBox2.TabIndex = 11;
            pictureBox2.TabStop = false;
            // 
            // chkDatabaseExists
            // 
            chkDatabaseExists.AutoSize = true;
            chkDatabaseExists.Location = new System.Drawing.Point(317, 29);
            chkDatabaseExists.Name = "chkDatabaseExists";
            chkDatabaseExists.Size = new System.Drawing.Size(107, 17);
            chkDatabaseExists.TabIndex = 19;
            chkDatabaseExists.Text = "دیتابیس وجود دارد";
            chkDatabaseExists.UseVisualStyleBackColor = true;
            chkDatabaseExists.CheckedChanged += chkDatabaseExists_CheckedChanged;
            //
            // UcDatabaseAddress
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlAddress);
            Name = "UcDatabaseAddress";
            Load += UCAddress_Load;
            Controls.SetChildIndex(pnlAddress, 0);
            pnlAddress.ResumeLayout(false);
            pnlAddress.PerformLayout();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);

        }

        #region Win Controls
        /// <summary>
        /// InitializeComponent does not assign this field, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlAddress;
        private Label lblError;
        private Label lblDiskSpace;
        private TextBox txtFilesDirectory;
        private Button btnChangeAddress;
        private Label label12;
        private PictureBox pictureBox2;
        private CheckBox chkDatabaseExists;
        #endregion

        /// <summary>
        /// An existing database needs no restore, so the folder can't be changed.
        /// </summary>
        private void chkDatabaseExists_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling both controls keeps the checked state's folder fixed. The folder stored by
            // Next is then whatever the box held when the checkbox was ticked.
            txtFilesDirectory.Enabled = !chkDatabaseExists.Checked;
            btnChangeAddress.Enabled = !chkDatabaseExists.Checked;
        }

        /// <summary>
        /// The designer container is disposed when present, and then the base class disposes the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
