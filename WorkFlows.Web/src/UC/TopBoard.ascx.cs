/*
 * Header bar for the signed-in user. It shows a welcome line and the current date text, and sets
 * the logout, change-password and substitute links visible by role. Nothing is filled when the
 * session is inactive.
 */
using System;
using System.Web.UI;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public partial class TopLogo : UserControl
    {
        private MainCls _mc;

        /// <summary>
        /// Creates a MainCls on first read unless one was assigned.
        /// </summary>
        public MainCls MC
        {
            get
            {
                return _mc ?? (_mc = new MainCls());
            }
            set
            {
                _mc = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (MC.IsSessionActive)
            {
                // Admins are greeted by full name only, while others get their employee number
                // before the name.
                lblUserInfo.Text = MC.UserData.IsAdmin ? MC.UserData.FullName + "   خوش آمديد." : MC.UserData.EmpNo + " " + MC.UserData.FullName + "   خوش آمديد.";
                lblDateTime.Text = ShDate.CurrentCompleteDateName();
                lblDateTime.Attributes["dir"] = "ltr";
                // Logout shows only for a non-empty full name. Change-password follows logout but
                // is always hidden for admins, and the substitute link shows only for managers.
                btnExit.Visible = MC.UserData.FullName != "";
                BtnChangePass.Visible = btnExit.Visible;
                if (MC.UserData.IsAdmin)
                {
                    BtnChangePass.Visible = false;
                }
                BtnSubStitute.Visible = MC.UserData.IsManager;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }

        protected void btnExit_Click(object sender, EventArgs e)
        {

            // The session is cleared and abandoned before the redirect, so the next request starts
            // with no stored user data.
            Session.Clear();
            Session.Abandon();

            Response.Redirect("~/Login.aspx");

        }

        protected void BtnChangePass_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/ChangeLogin.aspx");
        }

        protected void BtnSubStitute_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Substitute.aspx");
        }
    }
}
