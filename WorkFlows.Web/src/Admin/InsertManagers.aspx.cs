/*
 * Hosts the InsertManagers user control; its Page_Load has no work to do.
 */
using System;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class InsertManagers : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
