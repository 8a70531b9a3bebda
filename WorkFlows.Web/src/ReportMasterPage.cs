/*
 * Master page for report screens. On load it checks the login and page access, turns off caching,
 * and switches the thread to the fa-IR culture with slash date separators. It then fills the
 * header with the user's greeting, photo and exit link. Its MC property only makes sure BaseDAL
 * holds the current user, redirecting to the login page when no user id is loaded. Unlike
 * BasePage, it does not compare the WKF cookie.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Threading;
using System.Globalization;
using System.Web;
using WorkFlows.Model;


namespace WorkFlows.Web
{
    public class ReportMasterPage : System.Web.UI.MasterPage
    {
        private MainCls _mc;

        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected HtmlTableCell tdChangePass;
        protected HtmlTableCell tdSChangePass;
        protected HtmlTableCell tdExit;
        protected HtmlTableCell tdSExit;
        protected Image ImgSmall;
        protected Label lblUserInfo;
        protected Image ImgEmployee;
        protected LinkButton btnExit;
        protected ContentPlaceHolder ContentPlaceHolder1;
        protected WorkFlows.Web.UC.BottomLogo bottomlogo1;

        public MainCls MC
        {
            get
            {
                if (_mc == null)
                {
                    _mc = new MainCls();
                }

                if (BaseDAL.CurrentUserInfo == null)
                {
                    if (_mc.UserData != null)
                    {
                        if (_mc.UserData.UserId.HasValue)
                        {
                            BaseDAL.CurrentUserInfo = _mc.UserData;
                            BaseDAL.CurrentParamFile = _mc.CurrentParamFile;
                            return _mc;
                        }
                    }
                    Response.Redirect("~/Login.aspx");
                }
                return _mc;
            }
            set { _mc = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckUserLogin gives an empty string when the user may stay, or otherwise the URL to
            // redirect to.
            string checkStr = MasterPageWF.CheckUserLogin(MC.IsSessionActive, Page.Request.Url.LocalPath, MC.UserData.EmpNo);

            if (!string.IsNullOrEmpty(checkStr))
            {
                Response.Redirect(checkStr);
            }

            if (!IsPostBack)
            {
                // Page access is checked on the first load only, not on postbacks.
                MC.CheckAccessPage(Page);
            }

            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            // A newly created CultureInfo is writable, so its separator can be set; the same
            // assignment on a read-only culture would throw.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fa-IR");
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.DateSeparator = "/";
            ShDate.DateSeparator = "/";

            if (MC.IsSessionActive)
            {

                // Admins are greeted by full name only, and others by employee number and full
                // name.
                lblUserInfo.Text = MC.UserData.IsAdmin ? MC.UserData.FullName + "   خوش آمديد." : MC.UserData.EmpNo + " " + MC.UserData.FullName + "   خوش آمديد.";
                tdExit.Visible = MC.UserData.FullName != "";
                tdChangePass.Visible = tdExit.Visible;
                // IsSessionActive read true just above, so this normally hides the change-password
                // cells whatever FullName holds.
                if (MC.IsSessionActive)
                {
                    tdChangePass.Visible = false;
                }
                tdSExit.Visible = tdExit.Visible;
                tdSChangePass.Visible = tdChangePass.Visible;
                // With no stored photo both images show the default icon; otherwise ReadImage.aspx
                // serves the photo for this employee number.
                if (MC.UserData.EmpImg == null)
                {
                    ImgEmployee.ImageUrl = "~/images/man-user.png";
                    ImgSmall.ImageUrl = "~/images/man-user.png";
                }
                else
                {
                    ImgEmployee.ImageUrl = "UC/ReadImage.aspx?EmpNo=" + MC.UserData.EmpNo;
                    ImgSmall.ImageUrl = "UC/ReadImage.aspx?EmpNo=" + MC.UserData.EmpNo;
                }
            }

        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            // Clear empties the session at once and Abandon ends it when the request finishes,
            // before the browser goes to the login page.
            Session.Clear();
            Session.Abandon();
            Response.Redirect("~/Login.aspx");

        }

        protected void BtnChangePass_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Employee/ChangeLogin.aspx");
        }
    }
}
