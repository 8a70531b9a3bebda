/*
 * Signs a user in by one of three routes: a same-day "WKF" cookie, an Active Directory identity,
 * or the username and password form. The first non-postback request clears the session and tries
 * the cookie and then Active Directory before showing the form. Btn_Login_Click demands a captcha
 * after more than two failed tries, which are counted in session. Every successful route sets
 * Mc.UserData, calls Common.SetStartDate, runs ManageNotExecuteRequest for non-admins when a start
 * date exists, loads the software information and redirects to PageOlderUrl.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public class Login : System.Web.UI.UserControl
    {
        protected Panel Pan_Login;
        protected TextBox RTxt_UserName;
        protected TextBox RTxt_Pass;
        protected HtmlTableRow trcaptcha;
        protected Image Image1;
        protected HtmlTableRow trcaptchaValue;
        protected TextBox txtimgcode;
        protected Button BtnLogin;
        protected Label lblErr;

        /// <summary>
        /// Convert.ToInt32 of a missing session entry gives 0; Page_Load clears the session on each
        /// first request, which resets this count.
        /// </summary>
        public int LoginTryCount { get { return Convert.ToInt32(Session["ltc"]); } set { Session["ltc"] = value; } }

        private MainCls _mc;
        private MainCls Mc
        {
            // Created on first use and then reused for the rest of this control's lifetime.
            get { return _mc ?? (_mc = new MainCls()); }
        }
        /// <summary>
        /// Records the executing assembly's file version in Mc.AppVersion and then returns true,
        /// whatever codePlace holds.
        /// </summary>
        private bool HaveAccess(long codePlace)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Mc.AppVersion = MainCls.GetFileVer(assembly);

            return true;
        }
        /// <summary>
        /// Reads Mc.UserData, so it is used only after a sign-in route has set it.
        /// </summary>
        private string PageOlderUrl
        {
            get
            {
                // The PG return address is used only when it is non-empty, does not contain
                // "NotAccess" and passes IsLocalUrl; otherwise the target depends on the user's
                // role.
                if ((string.IsNullOrEmpty(Request.QueryString["PG"]) || Request.QueryString["PG"].Contains(@"NotAccess") || !IsLocalUrl(Request.QueryString["PG"])))
                {
                    //کاربران ارجاعی و سرگروه و مدیر و جایگزین و همخوان 
                    if (Mc != null)
                    {
                        // Managers, conferment, substitute and parallel-cartable users go to the
                        // requests list, other users with an employee number go to ShowDateFile,
                        // and the rest go to the home page.
                        if (Mc.UserData.IsManager || Mc.UserData.IsConferment || Mc.UserData.IsSubstitute || Mc.UserData.IsParallelKartabl || Mc.UserData.IsParallelSectionKartabl)
                        {
                            return "~/Employee/RequestsList.aspx";
                        }
                        if (Mc.UserData.EmpNo > 0)
                        {
                            return "~/Employee/ShowDateFile.aspx";
                        }
                    }
                    return "~/Default.aspx";
                }

                return Request.QueryString["PG"];
            }
        }

        /// <summary>
        /// True for a path on this site: "/..." or "~/...", but not "//..." or "/\...", which
        /// name another host.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            // The caller has already rejected null and empty values, so Trim is safe to call here.
            string u = url.Trim();
            if (u.StartsWith("~/"))
                u = u.Substring(1);
            return !u.Any(char.IsControl) && u.StartsWith("/") && !u.StartsWith("//") && !u.StartsWith("/\\");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Focus is set on every load, postback or not.
            BtnLogin.Focus();
            if (!IsPostBack)
            {
                trcaptcha.Visible = false;
                trcaptchaValue.Visible = false;
                // Opening the login page afresh drops the whole session, including any earlier
                // sign-in, the try count and the captcha text.
                Session.Clear();
                Session.RemoveAll();

                //clear session
                Mc.CurrentParamFile = null;
                Mc.UserData = null;
                Mc.IsUseCookie = false;
                if (Request.Cookies["WKF"] != null)
                {
                    // The cookie is accepted only when its stored date equals today's ShDate
                    // integer, so it works only on the day it was written, even though SetCookies
                    // gives it a three-day expiry.
                    DalnoroLoginInfo infosCookies = new DalnoroLoginInfo(Request.Cookies["WKF"].Value);
                    if (infosCookies.PersianDate == ShDate.CurrentDateInt())
                    {
                        //ورود به نرم افزار
                        EntertoSystemUseCookie(infosCookies.Username);
                        // The cookie route normally ends in a redirect; if the user lookup fails,
                        // the page still stops here without the access checks below.
                        return;
                    }
                    else
                        lblErr.Text = string.Format(@"PersianDate(c:{0},c:{1}) - UserName({2}) - IP({3},{4})", infosCookies.PersianDate, ShDate.CurrentDateInt(), infosCookies.Username, infosCookies.ClientIp, HttpContext.Current.Request.UserHostAddress);
                }

                // CodePlace 0 is passed to HaveAccess, which sets the application version and
                // grants access.
                Mc.CodePlace = 0;
                if (HaveAccess(Mc.CodePlace))
                {
                    BtnLogin.Visible = true;
                    if ((Mc.UserData == null || !(Mc.UserData.EmpNo > 0)))
                    {
                        Pan_Login.Visible = true;//اگر کاربر لاگین نشده باشد پنل ورود نمایش داده شود

                        #region check web or desktop Mode

                        // Only an identity already authenticated by the host and reported by
                        // Users.IsActiveDirectoryMode skips the login form.
                        if (this.Page.User.Identity.IsAuthenticated)
                        {
                            //همان وب سایت تحت Active Directory بودن
                            if (WorkFlowsDatabase.Instance.Users.IsActiveDirectoryMode(Page.User.Identity.Name))
                            {
                                //بی نیاز از ورود توسط کاربر EnterToSystemUseActiveDirectory  اگر دسترسی باشد
                                EntertoSystemUseActiveDirectory();
                                return;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        Pan_Login.Visible = false;
                    }
                }
                else
                {
                    BtnLogin.Visible = false;
                    // Shows the serial error resource followed by Mc.ZaltavelSerial.
                    lblErr.Text = Resources.Resource.ErrSerial + Mc.ZaltavelSerial.ToString();
                }


            }
        }

        /// <summary>
        /// Writes the "WKF" cookie that Page_Load reads back through DalnoroLoginInfo, encoding
        /// username, today's date, client IP, false and employee number.
        /// </summary>
        public void SetCookies(string username, int empNo)
        {
            // The fields are joined with underscores after "Dalnoro_", and the bool formats as
            // "False", before TripleDes encryption.
            var hasInfo = Dalnoro.Common.TripleDes.Encrypt(string.Format("Dalnoro_{0}_{1}_{2}_{3}_{4}",
                username,
                ShDate.CurrentDateInt(), HttpContext.Current.Request.UserHostAddress, false, empNo));
            //convert string to byte array
            byte[] bytes = Encoding.UTF8.GetBytes(hasInfo);
            //convert byte array to string
            var valScok = string.Join(@"_", bytes.Select(c => c.ToString()));
            //expaire to after 3 day

            HttpCookie userInfo = new HttpCookie("WKF")
            {
                Expires = DateTime.Now.AddDays(3),
                Value = valScok
            };
            Response.Cookies.Add(userInfo);
        }
        /// <summary>
        /// Signs in by username alone, since the cookie has already been checked for today's date.
        /// </summary>
        private void EntertoSystemUseCookie(string username)
        {
            RTxt_UserName.Text = username;

            UserActiveRow aRow = null;
            try
            {
                aRow = WorkFlowsDatabase.Instance.Users.GetByUsername(username);
            }
            catch (Exception exp)
            {
                // A lookup error is shown and aRow stays null, so the method returns below without
                // signing in.
                lblErr.Text = Err.GetExeptionError(exp);
            }

            if (aRow == null) return;
            Mc.UserData = aRow;
            // Marks this sign-in as coming from the cookie, after Page_Load had reset the flag to
            // false.
            Mc.IsUseCookie = true;

            Common.SetStartDate(Mc);
            if (!Mc.UserData.IsAdmin)
            {

                if (Mc.StartDate != null)
                    // choice user
                    WorkFlowsDatabase.Instance.Requests.ManageNotExecuteRequest((DateTime)Mc.StartDate, Mc.UserData.EmpNo);
            }
            Mc.SoftwareInformation = WorkFlowsDatabase.Instance.Users.GetSoftwareInfo();
            Response.Redirect(PageOlderUrl);
        }

        private void EntertoSystemUseActiveDirectory()
        {
            RTxt_UserName.Text = this.Page.User.Identity.Name;
            UserActiveRow aRow = null;
            try
            {
                //  تابع خاصی را برای دسترسی فعال اکتیو دایرکتوری ایجاد خواهیم کرد
                aRow = WorkFlowsDatabase.Instance.Users.VerifyInActiveDirectoryMode(Page.User.Identity.Name);
            }
            catch (FaultException<OperationResultInformation> exp)
            {
                lblErr.Text = exp.Detail.ToString();
            }
            if (aRow != null)
            {
                Mc.UserData = aRow;
            }
            else
                return;

            // The forms authentication name is the employee number, not the Windows name, and the
            // cookie is persistent.
            FormsAuthentication.SetAuthCookie(Mc.UserData.EmpNo.ToString(), true);
            Common.SetStartDate(Mc);
            if (!Mc.UserData.IsAdmin)
            {

                if (Mc.StartDate != null)
                    // choice user
                    WorkFlowsDatabase.Instance.Requests.ManageNotExecuteRequest((DateTime)Mc.StartDate, Mc.UserData.EmpNo);
            }
            Mc.SoftwareInformation = WorkFlowsDatabase.Instance.Users.GetSoftwareInfo();
            Response.Redirect(PageOlderUrl);
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {

        }
        #endregion

        protected void Btn_Login_Click(object sender, EventArgs e)
        {
            // The captcha is demanded while its row is visible or after more than two failed
            // tries.
            if ((trcaptcha.Visible || LoginTryCount > 2))//confromation Capcha
            {
                // The expected text comes from Session key CaptchaImageText, and the comparison
                // ignores case under the current culture.
                if (!string.Equals(txtimgcode.Text, Session["CaptchaImageText"].ToString(),
                        StringComparison.CurrentCultureIgnoreCase))
                {
                    lblErr.Text = Resources.Resource.ErrCaptcha;
                    return;
                }

                // Clears the entered code after a correct match before the credentials are
                // checked.
                txtimgcode.Text = "";
            }

            if (string.IsNullOrEmpty(RTxt_Pass.Text) || (string.IsNullOrEmpty(RTxt_UserName.Text)))
            {
                lblErr.Text = Resources.Resource.ErrUserNameAndPass;
                return;
            }

            bool isValid = false;

            UserActiveRow aRow = null;
            try
            {
                // Username and password are passed exactly as typed, without trimming.
                aRow = WorkFlowsDatabase.Instance.Users.GetByIdAndPassword(RTxt_UserName.Text, RTxt_Pass.Text);

            }
            catch (Exception exp)
            {
                lblErr.Text = Err.GetExeptionError(exp);
                // A lookup error is shown and returns without adding to the failed-try count.
                return;
            }
            if (aRow != null)
            {
                isValid = true; //شرط صحت
                Mc.UserData = aRow;
            }

            if (!isValid)
            {
                // The count goes 0 to 1 to 2 to 3, so the third wrong password reveals the
                // captcha, and every later attempt needs it.
                LoginTryCount = LoginTryCount + 1;
                if ((LoginTryCount > 2))
                {
                    trcaptcha.Visible = true;
                    trcaptchaValue.Visible = true;
                }
                return;
            }

            // From here on this route matches the cookie and Active Directory routes: start date,
            // pending-request handling for non-admins, software information, then redirect.
            Common.SetStartDate(Mc);
            if (!Mc.UserData.IsAdmin)
            {

                if (Mc.StartDate != null)
                    // choice user
                    WorkFlowsDatabase.Instance.Requests.ManageNotExecuteRequest((DateTime)Mc.StartDate, Mc.UserData.EmpNo);
            }
            Mc.SoftwareInformation = WorkFlowsDatabase.Instance.Users.GetSoftwareInfo();

            Response.Redirect(PageOlderUrl);
        }
    }
}
