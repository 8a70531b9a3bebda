/*
 * Lets the user pick a parent install folder, shows the final path (that folder plus the
 * configured folder name) and checks free space on its drive before enabling Next. On load it
 * restores any saved destination, sets the folder name and text box, and computes the final path.
 * After that, TextChanged keeps the final-path label in step with every edit. Browsing and loading
 * run the disk check, which alone switches Next on or off. Next saves the final path into the
 * shared SetupParameters.DestinationFolderPath for later pages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup.UC
{
    /// <summary>
    /// Wizard page for choosing the parent install folder; the final path is that folder plus the
    /// configured folder name.
    /// </summary>
    public class UcAddress : UcBase
    {
        #region Public Methods

        public UcAddress()
        {
            // Builds the child controls and wires the Load, Click and TextChanged handlers, so it
            // must run before any of them can fire.
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void btnChangeAddress_Click(object sender, EventArgs e)
        {
            // The dialog opens at whatever the text box holds, so a typed path becomes the
            // starting point for browsing.
            FolderBrowserDialog browser = new FolderBrowserDialog
                {
                    SelectedPath = txtFilesDirectory.Text,
                    Description = SetupSharedResource.SelectInstallationFolder
                };

            // Cancelling the dialog leaves the current path and the disk-space check untouched.
            if (browser.ShowDialog() != DialogResult.OK)
                return;

            // Setting the text raises TextChanged, which refreshes the final path before the space
            // check runs.
            txtFilesDirectory.Text = browser.SelectedPath;
            SetDiskSpace();
        }
        /// <summary>
        /// Disk space is not rechecked here; whether Next can be clicked depends on the last
        /// SetDiskSpace run.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The combined final path is saved, not the text box, so the folder name is always
            // included.
            if (!string.IsNullOrEmpty(txtFilesDirectory.Text) && !string.IsNullOrEmpty(lblFinalAddressValue.Text))
            {
                SetupParameters.DestinationFolderPath = lblFinalAddressValue.Text;
                // A click on the Next button advances the page; any other sender only saves the
                // path.
                if (sender is Button)
                    OnMoveLevel(true);
            }
            else
            {
                // This message stays until a later successful disk check clears the error label.
                lblError.Text = SetupSharedResource.ErrorNoPathSelected;
            }
        }

        private void UCAddress_Load(object sender, EventArgs e)
        {
            // The folder name is read before the text box is filled, because the text box
            // assignments below raise TextChanged, which combines with this label.
            lblCustomDirectoryNameValue.Text = SetupHelper.GetSettingForCurrentApplication("DefaultDestinationFolderName");

            if (string.IsNullOrEmpty(SetupParameters.DestinationFolderPath))
            {
                // With no saved path yet, the configured default parent replaces the designer's
                // initial text.
                txtFilesDirectory.Text = SetupHelper.GetSettingForCurrentApplication("DefaultSetupPath");
            }
            else
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(SetupParameters.DestinationFolderPath);

                // A saved path that already ends in the default folder name is shown as its
                // parent, otherwise combining would append the name twice; e.g.
                // C:\Inetpub\wwwroot\App with name App shows C:\Inetpub\wwwroot.
                if (directoryInfo.Name ==
                    SetupHelper.GetSettingForCurrentApplication("DefaultDestinationFolderName"))
                {
                    // A root path has no parent, so the text box keeps its current value.
                    if (directoryInfo.Parent != null)
                    {
                        txtFilesDirectory.Text = directoryInfo.Parent.FullName;
                    }
                }
                else
                {
                    txtFilesDirectory.Text = SetupParameters.DestinationFolderPath;
                }
            }

            // Called explicitly because TextChanged does not fire when the assigned text equals
            // the current text.
            SetFinalPath();

            // Disk space is checked on load only for an existing folder, so Next keeps its prior
            // state otherwise.
            if (Directory.Exists(txtFilesDirectory.Text))
            {
                SetDiskSpace();
            }
        }

        private void SetFinalPath()
        {
            // Path.Combine adds a separator only when needed, e.g. C:\Inetpub\wwwroot and App give
            // C:\Inetpub\wwwroot\App; an empty folder name leaves the parent path as it is.
            lblFinalAddressValue.Text = Path.Combine(txtFilesDirectory.Text, lblCustomDirectoryNameValue.Text);
        }
        private void SetDiskSpace()
        {
            try
            {
                // The first character is taken as the drive letter; an empty path throws and lands
                // in the catch.
                string drive = txtFilesDirectory.Text.Substring(0, 1);
                // The check covers the whole drive named by the letter, not the folder itself or
                // whether it exists.
                long spaceInByte = SetupHelper.FindDiskSpace(drive);
                // The minimum is compared in bytes, and a free space exactly equal to it passes.
                if (spaceInByte >= SetupSharedSettings.Default.MinimumDiskRequirement)
                {
                    // Integer division truncates, e.g. 5,368,709,120 bytes shows as 5120 MB.
                    long spaceInMega = (spaceInByte / 1024) / 1024;
                    lblDiskSpace.Text =
                        string.Format(SetupSharedResource.DiskFreeSpaceInMegaByte, drive, spaceInMega);

                    // Only the text is cleared; a red colour set by an earlier failure stays on
                    // the label.
                    lblError.Text = string.Empty;

                    BtnNext.Enabled = true;
                }
                else
                {
                    BtnNext.Enabled = false;
                    lblError.Text = SetupSharedResource.NotEnoughSpace;
                    lblError.ForeColor = Color.Red;
                    BtnNext.Enabled = false;
                }
            }
            catch
            {
                // Any exception, from the substring or the space lookup, disables Next and clears
                // the space label so no stale figure remains.
                lblError.Text = SetupSharedResource.ErrorOnFindSpace;
                lblError.ForeColor = Color.Red;
                BtnNext.Enabled = false;
                lblDiskSpace.Text = "";
            }

        }

        private void txtFilesDirectory_TextChanged(object sender, EventArgs e)
        {
            // Typing a path updates the final path but runs no disk check, so Next keeps the state
            // from the last check.
            SetFinalPath();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblDiskSpace;
        private System.Windows.Forms.TextBox txtFilesDirectory;
        private System.Windows.Forms.Button btnChangeAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblCustomDirectoryNameValue;
        private Label lblCustomDirectoryName;
        private Label lblFinalAddressValue;
        private Label lblFinalAddress;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UcAddress));
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.lblFinalAddressValue = new System.Windows.Forms.Label();
            this.lblFinalAddress = new System.Windows.Forms.Label();
            this.lblCustomDirectoryNameValue = new System.Windows.Forms.Label();
            this.lblCustomDirectoryName = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblDiskSpace = new System.Windows.Forms.Label();
            this.txtFilesDirectory = new System.Windows.Forms.TextBox();
            this.btnChangeAddress = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(279, 16);
            this.lblTitle.Size = new System.Drawing.Size(173, 14);
            this.lblTitle.Text = "مسیر نصب را مشخص نمایید";
            //
            // lblTitleHeader
            //
            this.lblTitleHeader.Size = new System.Drawing.Size(0, 13);
            this.lblTitleHeader.Text = "";
            this.lblTitleHeader.Visible = false;
            //
            // BtnNext
            //
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            //
            // pnlAddress
            //
            this.pnlAddress.BackColor = System.Drawing.Color.LightGray;
            this.pnlAddress.Controls.Add(this.lblFinalAddressValue);
            this.pnlAddress.Controls.Add(this.lblFinalAddress);
            this.pnlAddress.Controls.Add(this.lblCustomDirectoryNameValue);
            this.pnlAddress.Controls.Add(this.lblCustomDirectoryName);
            this.pnlAddress.Controls.Add(this.lblError);
            this.pnlAddress.Controls.Add(this.lblDiskSpace);
            this.pnlAddress.Controls.Add(this.txtFilesDirectory);
            this.pnlAddress.Controls.Add(this.btnChangeAddress);
            this.pnlAddress.Controls.Add(this.label12);
            this.pnlAddress.Controls.Add(this.pictureBox2);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(0, 61);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(470, 251);
            this.pnlAddress.TabIndex = 57;
            //
            // lblFinalAddressValue
            //
            this.lblFinalAddressValue.ForeColor = System.Drawing.Color.Red;
            this.lblFinalAddressValue.Location = new System.Drawing.Point(60, 151);
            this.lblFinalAddressValue.Name = "lblFinalAddressValue";
            this.lblFinalAddressValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFinalAddressValue.Size = new System.Drawing.Size(319, 23);
            this.lblFinalAddressValue.TabIndex = 23;
            this.lblFinalAddressValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFinalAddress
            //
            this.lblFinalAddress.AutoSize = true;
            this.lblFinalAddress.Location = new System.Drawing.Point(384, 156);
            this.lblFinalAddress.Name = "lblFinalAddress";
            this.lblFinalAddress.Size = new System.Drawing.Size(67, 13);
            this.lblFinalAddress.TabIndex = 22;
            this.lblFinalAddress.Text = "مسیر نهایی:";
            //
            // lblCustomDirectoryNameValue
            //
            this.lblCustomDirectoryNameValue.Location = new System.Drawing.Point(60, 117);
            this.lblCustomDirectoryNameValue.Name = "lblCustomDirectoryNameValue";
            this.lblCustomDirectoryNameValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCustomDirectoryNameValue.Size = new System.Drawing.Size(319, 23);
            this.lblCustomDirectoryNameValue.TabIndex = 21;
            this.lblCustomDirectoryNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblCustomDirectoryName
            //
            this.lblCustomDirectoryName.AutoSize = true;
            this.lblCustomDirectoryName.Location = new System.Drawing.Point(399, 122);
            this.lblCustomDirectoryName.Name = "lblCustomDirectoryName";
            this.lblCustomDirectoryName.Size = new System.Drawing.Size(52, 13);
            this.lblCustomDirectoryName.TabIndex = 19;
            this.lblCustomDirectoryName.Text = "نام پوشه:";
            //
            // lblError
            //
            this.lblError.ForeColor = System.Drawing.Color.Maroon;
            this.lblError.Location = new System.Drawing.Point(27, 216);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 18;
            //
            // lblDiskSpace
            //
            this.lblDiskSpace.Location = new System.Drawing.Point(28, 192);
            this.lblDiskSpace.Name = "lblDiskSpace";
            this.lblDiskSpace.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDiskSpace.Size = new System.Drawing.Size(427, 20);
            this.lblDiskSpace.TabIndex = 16;
            //
            // txtFilesDirectory
            //
            this.txtFilesDirectory.Location = new System.Drawing.Point(123, 84);
            this.txtFilesDirectory.Name = "txtFilesDirectory";
            this.txtFilesDirectory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFilesDirectory.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtFilesDirectory.Size = new System.Drawing.Size(325, 21);
            this.txtFilesDirectory.TabIndex = 15;
            this.txtFilesDirectory.Text = "C:\\Inetpub\\wwwroot";
            this.txtFilesDirectory.TextChanged += new System.EventHandler(this.txtFilesDirectory_TextChanged);
            //
            // btnChangeAddress
            //
            this.btnChangeAddress.Location = new System.Drawing.Point(43, 82);
            this.btnChangeAddress.Name = "btnChangeAddress";
            this.btnChangeAddress.Size = new System.Drawing.Size(74, 23);
            this.btnChangeAddress.TabIndex = 14;
            this.btnChangeAddress.Text = "تغيير مسير";
            this.btnChangeAddress.UseVisualStyleBackColor = true;
            this.btnChangeAddress.Click += new System.EventHandler(this.btnChangeAddress_Click);
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(29, 55);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(428, 20);
            this.label12.TabIndex = 13;
            this.label12.Text = "براي ادامه كليد بعدي، در صورت تمايل براي انتخاب مسير  متفاوت، كليد تغيير مسير را بزنيد.";
            //
            // pictureBox2
            //
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(434, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(31, 31);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            //
            // UcAddress
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAddress);
            this.Name = "UcAddress";
            this.Load += new System.EventHandler(this.UCAddress_Load);
            this.Controls.SetChildIndex(this.pnlAddress, 0);
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
