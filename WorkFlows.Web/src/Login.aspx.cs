/*
 * On first load drops the fixed organization text from the title; any page error is logged, stored
 * in the session and shown through Err.aspx.
 */
using System;
using System.Data.OleDb;
using System.Web;
using Dalnoro.Common;
using WorkFlows.SqlDal;
using WorkFlows.Model;

namespace WorkFlows.Web
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Page.Title.Replace("مؤسسه نمونه ", "");
            }
        }

        protected override void OnError(EventArgs e)
        {
            Session["LastException"] = Context.Server.GetLastError();
            LoggingSystem.LogError(Context.Server.GetLastError());
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }
    }
}
