/*
 * Runs for each page that uses this master: it fixes the thread culture and date separator, checks
 * the session and the user's access time group, and then either redirects to login or fills the
 * header with the user's name, role and photo. The last request time, kept in ViewState, decides
 * whether an expired session gets a script alert instead of a redirect. The exit button ends the
 * session and chooses a destination from the login mode.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.SqlDal;
using Resources;
using WorkFlows.Tools;
namespace WorkFlows.Web
{

    public partial class MasterPageWF : System.Web.UI.MasterPage
    {
        private MainCls _mc;

        /// <summary>
        /// نشست لحظه آخر
        /// </summary>
        private DateTime? LastRequest
        {
            get { return ViewState["LastRequest"] as DateTime?; }
            set { ViewState["LastRequest"] = value; }
        }

        /// <summary>
        /// کلاس نشست و محیط سایت جاری
        /// </summary>
        private MainCls Mc
        {
            get
            {
                // Every read re-runs Common.CreateUserData, so user data is refreshed each time Mc
                // is used, not only when _mc is created.
                if (_mc == null)
                {
                    _mc = new MainCls();
                }
                //بروز رسانی اطلاعات کاربر
                Common.CreateUserData(_mc, Page);
                return _mc;
            }
        }

        public string ExitUrl
        {
            get
            {
                var exitUrl = ConfigurationManager.AppSettings["ExitUrl"];
                var exitUrlPort = ConfigurationManager.AppSettings["ExitUrlPort"];
                var httpType = ConfigurationManager.AppSettings["HttpType"];
                exitUrlPort = StringMethods.IsNullOrEmpty(exitUrlPort) ? "" : ":" + exitUrlPort;
                if (!System.Text.RegularExpressions.Regex.IsMatch(exitUrl, "[^\\d.]"))
                    return httpType + Request.Url.Host + exitUrlPort + "/";
                return httpType + exitUrl + exitUrlPort + "/";
            }
        }

        /// <summary>
        /// رخداد بار شدن صفحه
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Cache.SetCacheability(HttpCacheability.NoCache); //جلوگیری از نمایش مجدد صفحه با فراخوانی دکمه بازگشت
            // Date text uses "/" as separator here and in ShDate, whatever the server culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US")
            {
                DateTimeFormat = { DateSeparator = "/" }
            };
            ShDate.DateSeparator = "/";
            MainCls.UrlAuthority = Page.Request.Url.Authority;
            if (Request.UserAgent != null)
                if (Request.UserAgent.IndexOf("AppleWebKit", StringComparison.Ordinal) > 0)
                    Request.Browser.Adapters.Clear();
            // A non-empty result means the user must go to the login page.
            var s = CheckUserLogin(Mc.IsSessionActive, Page.Request.Url.LocalPath, Mc.UserData?.EmpNo ?? -1);
            if (!string.IsNullOrEmpty(s))
            {
                // LastRequest still holds the previous request's time because it is updated only
                // further down; if more than Session.Timeout minutes passed, such as 25 against
                // 20, an alert is shown instead of redirecting.
                if (LastRequest != null)
                {
                    var currentRequest = DateTime.Now;
                    if (currentRequest.Subtract(LastRequest.Value).TotalMinutes > Session.Timeout)
                    {
                        ScriptManager
                            .RegisterClientScriptBlock(
                                this,
                                GetType(),
                                "Key",
                                "alert('" + Resources.Resource.DisconnectServer + "');",
                                true);
                    }
                    else
                    {
                        Response.Redirect(s);
                    }
                }
                else
                {
                    Response.Redirect(s);
                }
            }
            if (!IsPostBack)
            {
                // The first load also runs the page access check; postbacks only record the time.
                ViewState["LastRequest"] = DateTime.Now;
                Mc.CheckAccessPage(Page);
            }
            else
            {
                LastRequest = DateTime.Now;
            }
            Page.Title = Page.Title.Replace("مؤسسه نمونه", Mc.SoftwareInformation.OrganizationName);
            if (Mc.IsSessionActive && Mc.UserData != null)
            {
                if (!Mc.IsUseCookie)
                {
                    btnExit.Text = Resource.Exit;
                }
                lblUserInfo.Text = Mc.UserData.FullName;
                if (Mc.UserData.IsAdmin)
                {
                    lblUserInfo.Text += " - " + Resource.Admin;
                }
                if (Mc.StartDate.HasValue)
                {
                    // Stores "EmpNo#OADate", e.g. employee 1024 gives "1024#" followed by the
                    // start date as a day count.
                    Edit_AlertData.Value = Mc.UserData.EmpNo + "#" + Mc.StartDate.Value.ToOADate();
                }
                ImgEmployee.ImageUrl = "UC/ReadImage.aspx?EmpNo=" + Mc.UserData.EmpNo;
                ImgSmall.ImageUrl = "UC/ReadImage.aspx?EmpNo=" + Mc.UserData.EmpNo;
            }
        }

        public static string CheckUserLogin(bool isLogedIn, string localPath, int currentEmpNo)
        {
            // Returns a login URL when the session is inactive or the access time group check
            // fails, with the current path in PG unless it is the login page, and logs each such
            // denial; an empty string allows access.
            var redirecturl = "";
            if (!isLogedIn)
            {
                if (localPath.Contains("Login.aspx"))
                {
                    redirecturl = "~/Login.aspx";
                }
                else
                {
                    redirecturl = "~/Login.aspx?PG=" + localPath;
                }
            }
            else if (!WorkFlowsDatabase.Instance.Users.GetUserAccessTimeGroup(currentEmpNo))
            {

                if (localPath.Contains("Login.aspx"))
                {
                    redirecturl = "~/Login.aspx";
                }
                else
                {
                    redirecturl = "~/Login.aspx?PG=" + localPath;
                }
            }
            if (!string.IsNullOrEmpty(redirecturl))
            {
                WorkFlowsDatabase.Instance.Log.Insert("IsLogedIn=" + isLogedIn.ToString(), localPath, currentEmpNo, "");
            }
            return redirecturl;
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            // Runs before the session is cleared because it reads StartDate and EmpNo through Mc.
            if (Mc.StartDate.HasValue)
            {
                WorkFlowsDatabase.Instance.Requests.ManageNotExecuteRequest(Mc.StartDate.Value, Mc.UserData.EmpNo);
            }
            if (Mc.CurrentParamFile.ActiveDirectory)
            {
                Session.Clear();
                Session.RemoveAll();
                Session.Abandon();
                Response.Redirect(ExitUrl);
                return;
            }
            // The WKF cookie comes from the request, so it is still readable after the session is
            // abandoned; IsOnlyWorkflow sends the user to close.html instead of the exit URL.
            if (Request.Cookies["WKF"] != null)
            {
                Session.Clear();
                Session.RemoveAll();
                Session.Abandon();
                var data =
                   new Model.DalnoroLoginInfo(Request.Cookies["WKF"].Value);
                Response.Redirect(data.IsOnlyWorkflow ? ResolveUrl("close.html") : ResolveUrl(ExitUrl));
            }
            else
            {
                Session.Clear();
                Session.RemoveAll();
                Session.Abandon();
                Response.Redirect("~/Login.aspx");
            }
        }
        
        protected void BtnChangePass_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Employee/ChangeLogin.aspx");
        }

        /// <summary>
        /// تازه سازی پیغام ها و کارتابل ها
        /// </summary>
        public void referesh()
        {
            Menu1.SetKartableCount();
        }
    }
}
