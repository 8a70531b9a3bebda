using System;

namespace WorkFlows.Web.Admin
{
    public partial class InsertUsers : BasePage
    {
        /// <summary>
        /// The page itself does nothing; the InsertUsers user control does the work.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
