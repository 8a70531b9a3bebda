/*
 * Collects the SQL Server address, login and password for one setup wizard step, tests them, and
 * stores them in the shared SetupParameters. On load, the step decides whether the database name
 * appears as a selectable combo (ZaltaVelExternalService) or a fixed label, then pre-fills the
 * fields from earlier stored values or shared defaults. SelfService keeps its own Self* set of
 * values. Pressing Next runs the same connection test as the test button and saves the values and
 * advances only when it succeeds.
 */
using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcConnString : UcBase
    {
        public UcConnString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All three database and status controls are hidden first so that only the one suited to
        /// the current application is shown again below.
        /// </summary>
        private void UCConnString_Load(object sender, EventArgs e)
        {
            lblConnectionStatus.Visible = false;
            lblDatabaseName.Visible = false;
            cmbDatabaseName.Visible = false;

            if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.ZaltaVelExternalService)
            {
                cmbDatabaseName.Visible = true;

                // The combo is bound only when a list was already fetched; otherwise it stays
                // empty until cmbDatabaseName_Click fills it.
                if (SetupParameters.AllDatabaseNames != null && SetupParameters.AllDatabaseNames.Length > 0)
                {
                    cmbDatabaseName.DataSource = SetupParameters.AllDatabaseNames;
                    // Selects the item equal to the stored database name; if several match, the
                    // last one wins, and if none match, the binding's default selection stays.
                    for (int i = 0; i < cmbDatabaseName.Items.Count; i++)
                    {
                        if (cmbDatabaseName.Items[i].ToString() == SetupParameters.ConnectionStringDatabaseName)
                        {
                            cmbDatabaseName.SelectedIndex = i;
                        }
                    }
                }
            }
            else
            {
                lblDatabaseName.Visible = true;
                // The ShortMessage and SelfService checks run after this one, so for those apps
                // their settings name replaces "ZaltaVel".
                if (SetupParameters.IsForZaltaVel)
                {
                    lblDatabaseName.Text = "ZaltaVel";
                }

                if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.ShortMessage)
                {
                    lblDatabaseName.Text = ShortMessageSetupSettings.Default.DatabaseName;
                }
                else if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService)
                {
                    lblDatabaseName.Text = SelfServiceSetupSettings.Default.DatabaseName;
                }
            }


            // Non-SelfService apps restore stored values once a data source exists; otherwise they
            // fall back to defaults, and the password box keeps its current text.
            if (!string.IsNullOrEmpty(SetupParameters.ConnectionStringDataSource) &&
                SetupParameters.CurrentInstallingApplication != SupportedAppsEnumeration.SelfService)
            {
                txtIPAdd.Text = SetupParameters.ConnectionStringDataSource;
                txtSqlUser.Text = SetupParameters.ConnectionStringLoginName;
                txtSqlPass.Text = SetupParameters.ConnectionStringPassword;
            }
            else
            {
                txtIPAdd.Text = SetupSharedSettings.Default.ConnectionStringDefaultIpAddress;
                txtSqlUser.Text = SetupSharedSettings.Default.ConnectionStringDefaultLoginName;
            }

            if (!string.IsNullOrEmpty(SetupParameters.SelfConnectionStringDataSource) && FrmMain.IsMobileInstallation && SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService)
            {
                txtIPAdd.Text = SetupParameters.SelfConnectionStringDataSource;
                txtSqlUser.Text = SetupParameters.SelfConnectionStringLoginName;
                txtSqlPass.Text = SetupParameters.SelfConnectionStringPassword;
            }

            // For SelfService this block always decides the final field values, using the stored
            // Self* values or the shared defaults and replacing anything written above.
            if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService &&
                !string.IsNullOrEmpty(SetupParameters.SelfConnectionStringDataSource))
            {
                txtIPAdd.Text = SetupParameters.SelfConnectionStringDataSource;
                txtSqlUser.Text = SetupParameters.SelfConnectionStringLoginName;
                txtSqlPass.Text = SetupParameters.SelfConnectionStringPassword;
            }
            else if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService &&
                     string.IsNullOrEmpty(SetupParameters.SelfConnectionStringDataSource))
            {
                txtIPAdd.Text = SetupSharedSettings.Default.ConnectionStringDefaultIpAddress;
                txtSqlUser.Text = SetupSharedSettings.Default.ConnectionStringDefaultLoginName;
            }
        }

        /// <summary>
        /// Nothing is saved unless the connection test passes, so SetupParameters never holds
        /// values that failed to connect.
        /// </summary>
        protected void BtnNext_Click(object sender, EventArgs e)
        {
            if (!CheckConnectionString())
            {
                return;
            }

            if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService)
            {
                SetupParameters.SelfConnectionStringDataSource = txtIPAdd.Text;
                SetupParameters.SelfConnectionStringLoginName = txtSqlUser.Text;
                SetupParameters.SelfConnectionStringPassword = txtSqlPass.Text;
                // SelfService stores its database name from the label, since its combo is never
                // shown.
                SetupParameters.SelfConnectionStringDatabaseName = lblDatabaseName.Text;
            }
            else
            {
                SetupParameters.ConnectionStringDataSource = txtIPAdd.Text;
                SetupParameters.ConnectionStringLoginName = txtSqlUser.Text;
                SetupParameters.ConnectionStringPassword = txtSqlPass.Text;
                // The external service takes the user's combo choice; other apps take the fixed
                // label text.
                if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.ZaltaVelExternalService)
                {
                    SetupParameters.ConnectionStringDatabaseName = cmbDatabaseName.Text;
                }
                else
                {
                    SetupParameters.ConnectionStringDatabaseName = lblDatabaseName.Text;
                }
            }

            // Only a call with a Button sender advances the wizard; a call with another sender
            // saves the values without moving.
            if (sender is Button)
            {
                OnMoveLevel(true);
            }
        }

        private void chb_ShowPass_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off, so the password shows in plain text while the box is
            // checked.
            this.txtSqlPass.PasswordChar = this.chb_ShowPass.Checked ? '\0' : '*';
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            CheckConnectionString();
        }

        private void cmbDatabaseName_Click(object sender, EventArgs e)
        {
            // A non-empty cached list means the server is not queried again; a null or empty
            // result lets the next click retry with the current field values.
            if (SetupParameters.AllDatabaseNames != null && SetupParameters.AllDatabaseNames.Length > 0)
            {
                return;
            }

            // Lists the databases whose names carry the "ZaltaVel" prefix on the server, using the
            // credentials typed so far.
            SetupParameters.AllDatabaseNames = DatabaseHelper.GetAllDatabasesWithPrefix(txtIPAdd.Text, txtSqlUser.Text,
                    txtSqlPass.Text, "ZaltaVel");
            cmbDatabaseName.DataSource = SetupParameters.AllDatabaseNames;
        }

        /// <summary>
        /// Returns true only when the connection succeeds, and shows the outcome as an icon and a
        /// coloured message in both cases.
        /// </summary>
        private bool CheckConnectionString()
        {
            lblConnectionStatus.Visible = true;
            lblConnectionStatus.Image = null;
            lblError.Text = string.Empty;
            // Lets the cleared status repaint before the possibly slow connection attempt blocks
            // the UI thread.
            Application.DoEvents();

            try
            {
                string dbName;
                // The database name comes from the user's combo choice for the external service;
                // otherwise it is the ZaltaVel-connected setting, the new-setup default for
                // OnlyInstall, or the current application's own setting, checked in that order.
                if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.ZaltaVelExternalService)
                {
                    dbName = cmbDatabaseName.Text;
                }
                else
                {
                    if (SetupParameters.IsForZaltaVel)
                    {
                        dbName = DalnoroServiceZaltaVelConnectedSetupSettings.Default["DatabaseName"].ToString();
                    }
                    else if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                    {
                        dbName = SetupSharedSettings.Default.DatabaseNameOnNewSetup;
                    }
                    else
                    {
                        dbName = SetupHelper.GetSettingForCurrentApplication("DatabaseName");
                    }
                }



                if (DatabaseHelper.ConnectToSqlServer(this.txtIPAdd.Text,
                    dbName,
                    this.txtSqlUser.Text, this.txtSqlPass.Text))
                {
                    this.lblConnectionStatus.Image = SetupSharedResource.success;
                    this.lblError.Text = SetupSharedResource.SuccessConnectionToDatabase;
                    this.lblError.ForeColor = System.Drawing.Color.Green;
                    return true;
                }

                // A plain failed connection shows only the generic failure text; the catch below
                // also appends the exception message.
                var str = new System.Text.StringBuilder();
                str.AppendLine(SetupSharedResource.FailConnectionToDatabase);
                this.lblError.ForeColor = System.Drawing.Color.Red;
                this.lblError.Text = str.ToString();
                this.lblConnectionStatus.Image = SetupSharedResource.error;
                return false;
            }
            catch (Exception exception)
            {
                var str = new System.Text.StringBuilder();
                str.AppendLine(SetupSharedResource.FailConnectionToDatabase);
                str.AppendLine(exception.Message);
                this.lblError.ForeColor = System.Drawing.Color.Red;
                this.lblError.Text = str.ToString();
                this.lblConnectionStatus.Image = SetupSharedResource.error;
            }
            // Reached only after an exception, which is shown but not rethrown, so callers simply
            // see false.
            return false;
        }
    }
}
