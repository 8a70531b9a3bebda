/*
 * Shows a no-access message taken from the MSG query value when present, or a fixed default
 * otherwise, HTML-encoded before display; page errors go to Err.aspx through the session.
 */
using System;
using System.Data.OleDb;
using Dalnoro.Common;


namespace WorkFlows.Web
{
	public partial class NotAccess : System.Web.UI.Page
	{
		private string Msg
		{
			get
			{
				 string result = "شما به این صفحه دسترسی ندارید";
				try
				{
					result =
						!string.IsNullOrEmpty(Request.QueryString["MSG"]) ? Request.QueryString["MSG"] : "شما به این صفحه دسترسی ندارید";
				}
				catch { }
				return result;
			}
		}

		protected override void OnError(EventArgs e)
		{
			Session["LastException"] = Context.Server.GetLastError();
			Response.Redirect("~/Err.aspx");
			base.OnError(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				lblMSG.Text = Server.HtmlEncode(Msg);
			}
		}
	}
}
