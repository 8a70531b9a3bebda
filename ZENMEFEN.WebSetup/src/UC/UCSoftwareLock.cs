/*
 * Runs the software-lock page of the setup wizard, where an activation code is checked against the
 * device before setup moves on. On load it shows the unit serial and, for DalnoroService, may
 * build a code itself from that serial and the application serial, then skip the page. Otherwise
 * the user enters a code, and the Next click decodes it with SetupHelper and compares it with the
 * device serial number. A valid code is stored in SetupParameters under the application being
 * installed, and OnMoveLevel(true) moves the wizard on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup.UC
{
    public class UcSoftwareLock : UcBase
    {
        #region Public Methods

        public UcSoftwareLock()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks run in order, and the first failure writes its message to lblError and stops:
        /// empty text, text that is not a long, then a decoded value that differs from the device
        /// serial.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtActivationCode.Text))
            {
                lblError.Text = SetupSharedResource.ErrorSoftwareLockEnterActivationCode;
                return;
            }

            long num;

            if (!long.TryParse(txtActivationCode.Text, out num))
            {
                lblError.Text = SetupSharedResource.ErrorSoftwareLockEnterActivationCodeCorrectly;
                return;
            }

            long decodeValue = SetupHelper.DecodeCompanySerialNumber(num, SetupParameters.ApplicationSerialNumber);

            long softwareCode = SetupHelper.GetDeviceSerialNumber();

            if (decodeValue != softwareCode)
            {
                lblError.Text = SetupSharedResource.ErrorSoftwareLockActivationCodeIsNotValid;
                return;
            }

            // Any application other than SelfService stores its code in the Dalnoro field.
            if (SetupParameters.CurrentInstallingApplication.Equals(SupportedAppsEnumeration.SelfService))
            {
                SetupParameters.SelfSoftwareLockValue = txtActivationCode.Text;
            }
            else
            {
                SetupParameters.DalnoroSoftwareLockValue = txtActivationCode.Text;
            }
            // The code is still validated and stored when this handler is called with a sender
            // that is not a Button, but the page only advances on a real button click.
            if (sender is Button)
                OnMoveLevel(true);
        }

        private void UCAddress_Load(object sender, EventArgs e)
        {
            // Only DalnoroService and SelfService fill in this page; any other application leaves it
            // blank.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.DalnoroService:

                    txtUnitSerialNumber.Text = SetupHelper.GetDeviceSerialNumberForShow((uint)SetupParameters.ApplicationSerialNumber);

                    short ActivationCode = SetupParameters.ActivationCode;

                    string temp = this.MakeActivationCode(txtUnitSerialNumber.Text,
                                                          SetupParameters.ApplicationSerialNumber.ToString());

                    // Keeps the last four digits of the generated code, so it fits in a short. For
                    // example, "1234567" gives 4567, which is then compared with
                    // SetupParameters.ActivationCode.
                    short tempActiveSofwareCode = (short)(Convert.ToInt64(temp) % 10000);

                    // For these application serials the generated code is accepted without user
                    // input and the page is skipped.
                    if (new List<int> { 314778, 314779, 1014947 }.Contains(SetupParameters.ApplicationSerialNumber))
                    {
                        SetupParameters.DalnoroSoftwareLockValue = temp;
                        OnMoveLevel(true);
                        break;
                    }

                    // A non-full setup while DalnoroIsHolding is set also skips the input and reuses
                    // the generated code.
                    if (SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall && SetupParameters.DalnoroIsHolding)
                    {
                        SetupParameters.DalnoroSoftwareLockValue = temp;
                        OnMoveLevel(true);
                        break;
                    }

                    // An ActivationCode of 0 skips the comparison and only refills the box with
                    // any stored value.
                    if (ActivationCode == 0)
                    {
                        txtActivationCode.Text =
                            string.IsNullOrEmpty(SetupParameters.DalnoroSoftwareLockValue)
                            ? string.Empty
                            : SetupParameters.DalnoroSoftwareLockValue;
                    }
                    else if (ActivationCode == tempActiveSofwareCode)
                    {
                        SetupParameters.DalnoroSoftwareLockValue = temp;
                        OnMoveLevel(true);
                    }
                    else
                    {
                        txtActivationCode.Text =
                            string.IsNullOrEmpty(SetupParameters.DalnoroSoftwareLockValue)
                            ? string.Empty
                            : SetupParameters.DalnoroSoftwareLockValue;
                    }

                    break;

                case SupportedAppsEnumeration.SelfService:

                    txtUnitSerialNumber.Text = SetupHelper.GetDeviceSerialNumberForShow((uint)SetupParameters.ApplicationSerialNumber);

                    txtActivationCode.Text =
                        string.IsNullOrEmpty(SetupParameters.SelfSoftwareLockValue)
                        ? string.Empty
                        : SetupParameters.SelfSoftwareLockValue;
                    break;
            }
        }

        /// <summary>
        /// Takes the digits of the displayed serial as a and the application serial as b. C# binds
        /// - and + before ^, so the expression works out to (a - c) + b. The result is written as
        /// its absolute value in invariant digits, and a zero result gives an empty string.
        /// </summary>
        private string MakeActivationCode(string serialTemp, string serialNo)
        {

            long a = long.Parse(RemoveCharacter(serialTemp));
            long b = long.Parse(serialNo);
            long c = b ^ 131131131;
            long d = ((a - c ^ 131131131) - b + b ^ 131131131) + b;
            string result = string.Empty;

            if (d < 0)
            {
                result = (d * -1).ToString(CultureInfo.InvariantCulture);
            }
            else if (d > 0)
            {
                result = d.ToString(CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Keeps only ASCII '0' to '9' (codes 48 to 57), so "12-34" becomes "1234". Input with no
        /// digits gives an empty string, which long.Parse in MakeActivationCode rejects with a
        /// FormatException.
        /// </summary>
        private string RemoveCharacter(string stringToRemoveCharacter)
        {
            StringBuilder newString = new StringBuilder();

            foreach (char character in stringToRemoveCharacter)
            {
                int newInt = character;

                if (newInt >= 48 && newInt <= 57)
                {
                    newString.Append(character);
                }
            }

            return newString.ToString();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only set when designer-created components need disposing, so it may be
            // null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer code

        /// <summary>
        /// lblTitle, lblTitleHeader and BtnNext, used in InitializeComponent, come from UcBase.
        /// Only the controls below are owned by this page.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.TextBox txtUnitSerialNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtActivationCode;
        private System.Windows.Forms.Label lblActivationCode;
        private System.Windows.Forms.Label lblUnitSerialNumber;
        private System.Windows.Forms.Label lblError;
        private Label lblWarning;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UcSoftwareLock));
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.lblActivationCode = new System.Windows.Forms.Label();
            this.lblUnitSerialNumber = new System.Windows.Forms.Label();
            this.txtActivationCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnitSerialNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(363, 18);
            this.lblTitle.Size = new System.Drawing.Size(96, 14);
            this.lblTitle.Text = "قفل نرم افزاری";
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
            this.pnlAddress.Controls.Add(this.lblWarning);
            this.pnlAddress.Controls.Add(this.lblError);
            this.pnlAddress.Controls.Add(this.lblActivationCode);
            this.pnlAddress.Controls.Add(this.lblUnitSerialNumber);
            this.pnlAddress.Controls.Add(this.txtActivationCode);
            this.pnlAddress.Controls.Add(this.label1);
            this.pnlAddress.Controls.Add(this.txtUnitSerialNumber);
            this.pnlAddress.Controls.Add(this.label12);
            this.pnlAddress.Controls.Add(this.pictureBox2);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(0, 61);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(470, 251);
            this.pnlAddress.TabIndex = 57;
            //
            // lblError
            //
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(29, 169);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 75;
            //
            // lblActivationCode
            //
            this.lblActivationCode.AutoSize = true;
            this.lblActivationCode.Location = new System.Drawing.Point(380, 115);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblActivationCode.Size = new System.Drawing.Size(77, 13);
            this.lblActivationCode.TabIndex = 22;
            this.lblActivationCode.Text = "کد فعال سازی:";
            //
            // lblUnitSerialNumber
            //
            this.lblUnitSerialNumber.AutoSize = true;
            this.lblUnitSerialNumber.Location = new System.Drawing.Point(417, 83);
            this.lblUnitSerialNumber.Name = "lblUnitSerialNumber";
            this.lblUnitSerialNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblUnitSerialNumber.Size = new System.Drawing.Size(40, 13);
            this.lblUnitSerialNumber.TabIndex = 21;
            this.lblUnitSerialNumber.Text = "سریال:";
            //
            // txtActivationCode
            //
            this.txtActivationCode.Location = new System.Drawing.Point(65, 112);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtActivationCode.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtActivationCode.Size = new System.Drawing.Size(271, 21);
            this.txtActivationCode.TabIndex = 20;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(277, 34);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(153, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "و کد فعال سازی را دریافت نمایید";
            //
            // txtUnitSerialNumber
            //
            this.txtUnitSerialNumber.Location = new System.Drawing.Point(65, 80);
            this.txtUnitSerialNumber.Name = "txtUnitSerialNumber";
            this.txtUnitSerialNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtUnitSerialNumber.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtUnitSerialNumber.Size = new System.Drawing.Size(271, 21);
            this.txtUnitSerialNumber.TabIndex = 15;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(118, 15);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(313, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "برای فعال سازی نرم افزار لطفا با شرکت سامانه نمونه تماس بگیرید";
            //
            // pictureBox2
            //
            this.pictureBox2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.ErrorImage")));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(434, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(31, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            //
            // lblWarning
            //
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(29, 210);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblWarning.Size = new System.Drawing.Size(428, 20);
            this.lblWarning.TabIndex = 76;
            this.lblWarning.Text = "لطفا کد فعال سازی را برای به روز رسانی های آینده نزد خود نگه دارید";
            //
            // UcSoftwareLock
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAddress);
            this.Name = "UcSoftwareLock";
            this.Load += new System.EventHandler(this.UCAddress_Load);
            this.Controls.SetChildIndex(this.pnlAddress, 0);
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
