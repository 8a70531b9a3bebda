/*
 * Gives derived pages a lazily made MainCls whose every read re-checks the login through
 * Common.CreateUserData, plus a decrypted connection string, error forwarding to Err.aspx and a
 * jAlert helper. It also adds a render pass that replaces Localize(key) markers in the finished
 * HTML with Resource values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using Dalnoro.Common;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using WorkFlows.Model;
using System.Configuration;
using WorkFlows.SqlDal;
using RestaurantWeb.Library;
using System.Web.UI.HtmlControls;
namespace WorkFlows.Web
{
    public class BasePage : Page
    {
        private MainCls _mc;
        public System.Globalization.CultureInfo ENUSCulture = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Every get runs CreateUserData, which may redirect to the login page, even after the
        /// setter has supplied an instance.
        /// </summary>
        protected MainCls Mc
        {
            get
            {
                if (_mc == null)
                {
                    _mc = new MainCls();
                }

                Common.CreateUserData(_mc, Page);
                return _mc;
            }
            set { _mc = value; }
        }

        public string connectionString
        {
            get
            {
                string result = string.Empty;
                // result starts empty, so the ConStr entry is decrypted on every read and nothing
                // is cached.
                if (StringMethods.IsNullOrEmpty(result))
                {
                    result = Cryptography.DecryptStringAes(ConfigurationManager.ConnectionStrings["ConStr"].ConnectionString, "YOUR_CONNECTION_STRING_KEY");
                }

                return result;
            }
        }

        private const string ResourceFileName = "Resource";

        protected override void OnError(EventArgs e)
        {
            // Err.aspx can read the exception from this session key after the redirect.
            Session["LastException"] = this.Context.Server.GetLastError();
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }

        /// <summary>
        /// The message is encoded and placed inside a single-quoted JavaScript string.
        /// </summary>
        protected void ShowAlert(string msg)
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), this.ClientID + "Key", "jAlert('" + HttpUtility.JavaScriptStringEncode(msg) + "', 'گردش کار');", true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringWriter stringWriter = new StringWriter(stringBuilder);
            HtmlTextWriter writerLocal = new HtmlTextWriter(stringWriter);

            // Rendering into a local buffer lets Localize rewrite the complete HTML before
            // anything reaches the real writer.
            base.Render(writerLocal);

            writer.Write(this.Localize(stringBuilder.ToString()));
        }

        private string Localize(string html)
        {
            Regex r = new Regex("Localize\\(([^\\))]*)\\)", RegexOptions.Compiled | RegexOptions.Singleline);
            foreach (Match match in r.Matches(html))
            {
                // For Localize(Save) the group is Save, and every copy of the match is replaced by
                // the Resource entry Save. A missing key returns null and ToString throws, and a
                // key cannot contain a closing parenthesis.
                html = html.Replace(match.Value, this.GetGlobalResourceObject(ResourceFileName, match.Groups[1].Value).ToString());
            }

            return html;
        }
    }
}
