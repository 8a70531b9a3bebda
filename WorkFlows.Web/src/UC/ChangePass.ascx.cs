/*
 * Lets a user change their own username and password, or lets a host page reset them for an
 * employee without the old password; CallFromOtherPage picks the mode. The user name, full name,
 * employee number, email, gender and mode live in ViewState, so they must be set, and SettingPage
 * called, before a postback reads them. Page_Load does this from MC.UserData on the first request
 * only; a host page can set the properties and call SettingPage itself. BtnSave_Click runs
 * ValidParam, calls the ChangePassword overload for the mode, optionally mails the new password,
 * logs success and shows the result in lblErr.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    /// <summary>
    /// lblErr carries both validation messages and the save result, so every path below writes its
    /// outcome there.
    /// </summary>
    public class ChangePass : BaseUCRequest
    {
        protected Panel Pan;
        protected Label lblEmpNo;
        protected Label lblFullName;
        protected TextBox RTxt_UserName;
        protected HtmlTableRow trOldPass;
        protected TextBox RTxt_OldPassword;
        protected TextBox RTxt_Pass;
        protected TextBox RTxt_Pass0;
        protected HtmlTableRow trIsEmail;
        protected CheckBox chbIsEmail;
        protected Label lblErr;
        protected LinkButton BtnSave;
        protected LinkButton BtnCancel;

        public string UserName
        {
            // ViewState returns null for a key never set, so this getter and the other ToString
            // getters throw NullReferenceException until the value has been assigned.
            get { return ViewState["UserName"].ToString(); }
            set { ViewState["UserName"] = value; }
        }
        public string FullName
        {
            get { return ViewState["FullName"].ToString(); }
            set { ViewState["FullName"] = value; }
        }
        public int EmpNo
        {
            get { return ViewState["EmpNo"].CastInt(); }
            set { ViewState["EmpNo"] = value; }
        }
        /// <summary>
        /// Only SettingPage assigns Email and Gender, and only in other-page mode when the employee
        /// has an email address; SendMail reads both.
        /// </summary>
        public string Email
        {
            get { return ViewState["Email"].ToString(); }
            set { ViewState["Email"] = value; }
        }
        public short Gender
        {
            get { return ViewState["Gender"].CastShort(); }
            set { ViewState["Gender"] = value; }
        }
        public bool CallFromOtherPage
        {
            // Convert.ToBoolean of a missing entry gives false, so the control is in self-service
            // mode until a host sets this.
            get { return Convert.ToBoolean(ViewState["CallFromOtherPage"]); }
            set { ViewState["CallFromOtherPage"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so a host page that sets these properties later and
            // calls SettingPage keeps its values across postbacks.
            if (!IsPostBack)
            {
                UserName = MC.UserData.Username.Trim();
                FullName = MC.UserData.FullName.Trim();
                EmpNo = MC.UserData.EmpNo;
                CallFromOtherPage = false;
                SettingPage();
            }
        }
        public void SettingPage()
        {
            // The username box is locked only for a non-admin when the WF_ChangeUsername parameter
            // is true; an admin can always edit it.
            if (!MC.UserData.IsAdmin && MC.CurrentParamFile.WF_ChangeUsername)
            {
                RTxt_UserName.Enabled = false;
            }
            else
            {
                RTxt_UserName.Enabled = true;
            }

            // The old-password row is shown only in self-service mode, which is also the only mode
            // where ValidParam requires it.
            trOldPass.Visible = !CallFromOtherPage;

            lblEmpNo.Text = EmpNo.ToString();
            lblFullName.Text = FullName;
            RTxt_UserName.Text = UserName;

            // Hidden by default; it is shown only when a lookup below finds an email for the
            // employee.
            trIsEmail.Visible = false;
            if (CallFromOtherPage)
            {

                // The employee's email and gender are cached in ViewState so a later save postback
                // can send the mail without another lookup.
                var empSumRow = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(EmpNo);
                if (empSumRow.Email.IsNotNullOrEmpty())
                {
                    Email = empSumRow.Email;
                    Gender = empSumRow.Gender;
                    chbIsEmail.Text = "کلمه عبور ایمیل شود به " + empSumRow.Email;

                    trIsEmail.Visible = true;
                }
            }
        }

        /// <summary>
        /// Static, so other code can log without an instance. Logging happens only when the IsLoged
        /// app setting parses as true; a missing key gives false through Convert.ToBoolean, and
        /// text that is not a boolean throws FormatException.
        /// </summary>
        public static void InsertLog(string logMsg, string currentPage, int empNo, string fullName)
        {
            var isLogState = Convert.ToBoolean(ConfigurationManager.AppSettings["IsLoged"]);
            if (isLogState)
            {
                WorkFlowsDatabase.Instance.Log.Insert(logMsg, currentPage, empNo, fullName);
            }
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            lblErr.Text = string.Empty;
            try
            {
                if (ValidParam())
                {

                    bool isOk;
                    if (CallFromOtherPage)
                    {
                        // Other-page mode uses the two-argument overload and passes the new
                        // password untrimmed, while self-service mode trims it, so " abc " is
                        // stored as "abc" only in self-service mode.
                        isOk = WorkFlowsDatabase.Instance.Users.ChangePassword(RTxt_UserName.Text.Trim(), RTxt_Pass.Text);
                        if (isOk && chbIsEmail.Checked)
                            SendMail(RTxt_Pass.Text, RTxt_UserName.Text.Trim());
                        // The host is told "OK" before the log entry and success message below, so
                        // those still run after the notification.
                        if (isOk)
                            On_CancelUserControl("OK", e);
                    }
                    else
                    {
                        isOk = WorkFlowsDatabase.Instance.Users
                            .ChangePassword(RTxt_UserName.Text.Trim(), RTxt_Pass.Text.Trim(), RTxt_OldPassword.Text.Trim());
                    }
                    if (isOk)
                    {
                        // The log names the UserName held in ViewState, which is the name loaded
                        // at setup, not any new name typed into the box.
                        InsertLog("change usercode and pass : " + UserName, Page.Request.Url.LocalPath, EmpNo, lblFullName.Text + ";ip:" + Request.UserHostAddress + ";host=" + Request.UserHostName);
                        lblErr.Text = "با موفقیت ثبت شد";
                    }
                    else
                    {
                        lblErr.Text = "عملیات ثبت انجام نشد";
                    }
                }
            }
            catch (Exception z)
            {
                // In other-page mode only the exception text is shown; in self-service mode it
                // follows the generic failure message.
                if (!CallFromOtherPage)
                {
                    lblErr.Text = "عملیات ثبت انجام نشد";
                }
                lblErr.Text += Err.GetExeptionError(z);
            }
        }
        /// <summary>
        /// Checks run in order and the first failure sets its message and returns false, so only
        /// one message shows at a time.
        /// </summary>
        bool ValidParam()
        {
            lblErr.Text = "";
            if (RTxt_UserName.Text.IsNullOrEmpty())
            {
                lblErr.Text = "کد کاربری را وارد نمایید";
                return false;
            }
            if (RTxt_Pass.Text.IsNullOrEmpty())
            {
                lblErr.Text = "رمز عبور را وارد نمایید";
                return false;
            }
            if (RTxt_Pass.Text != RTxt_Pass0.Text)
            {
                lblErr.Text = "رمز عبور با تکرار رمز عبور برابر نیست!";
                return false;
            }
            if (RTxt_Pass.Text != RTxt_Pass0.Text)
            {
                lblErr.Text = "رمز عبور با تکرار رمز عبور برابر نیست!";
                return false;
            }
            // The old password is required only in self-service mode, matching the visibility of
            // its row in SettingPage.
            if (!CallFromOtherPage && RTxt_OldPassword.Text.IsNullOrEmpty())
            {
                lblErr.Text = "رمز عبور قبلی را وارد نمایید";
                return false;
            }
            // Every failed check has already returned, so lblErr is empty here and the result is
            // true.
            return lblErr.Text == "";
        }
        /// <summary>
        /// In other-page mode the host page decides what to do on "Cancel"; otherwise the user goes
        /// to the home page.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            if (CallFromOtherPage)
            {
                On_CancelUserControl("Cancel", e);
            }
            else
            {
                Response.Redirect("~/Default.aspx");
            }
        }
        /// <summary>
        /// Builds a right-to-left HTML mail with a salutation, the new password and a link to this
        /// site, and sends it to the cached Email.
        /// </summary>
        private void SendMail(string password, string userName)
        {

            // For example FullName "Sara" with EmpNo 1024 gives "Sara (1024)".
            string fullname = string.Format("{0} ({1})", FullName, EmpNo);
            string employee = "جناب آقای " + fullname;
            // Gender 2 selects the female salutation; any other value, including an unset default,
            // keeps the male one.
            if (Gender == 2)
            {
                employee = "سرکار خانم " + fullname;
            }

            // The link uses the http scheme with the host and port of the current request.
            string msgBody = employee + "<br />" +
                             @"با سلام و احترام<br /><br />" +
                             @"کلمه عبور شما به <span style='font-size: 15px; background-color: antiquewhite;color: blue'>" + password + "</span>" +
                             @"  تغییر پیدا کرد لطفا ازطریق  <a href='http://" + Request.Url.Authority + "' style='color: blue'>گردش کار</a> با نام کاربری " + userName +
                             @" بررسی فرمایید <br />با تشکر   .";
            string resultMessage = "<table  style='direction: rtl;float: right;font-family:tahoma'>" +
                                        "<tr><td>" + msgBody + "</td></tr>" +
                                        "<tr><td><br/></td></tr>" +
                                        "</table>";

            // Requests.SendMail receives the address, a fixed subject and the HTML body built
            // above.
            WorkFlowsDatabase.Instance.Requests.SendMail(Email, @"وضعیت کارتابل شما", resultMessage);

        }
    }
}
