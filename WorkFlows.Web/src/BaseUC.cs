/*
 * Gives user controls the same MainCls access as BasePage, with the same login check on every
 * read. Its jAlert helper inserts the message without encoding, so the message must hold no single
 * quotes or line breaks.
 */
using System.Web;
using System.Globalization;
namespace WorkFlows.Web
{
    public class BaseUC : System.Web.UI.UserControl
    {
        private MainCls _mc;
        public CultureInfo ENUSCulture = new System.Globalization.CultureInfo("en-US");

        public MainCls MC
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


        public void ShowAlert(string msg)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), this.ClientID + "Key", "jAlert('" + msg + "');", true);
        }
    }
}
