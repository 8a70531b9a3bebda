/*
 * Hosts a ChangeEmployeesPassword user control and adds no logic of its own.
 */
using System;

namespace WorkFlows.Web.Admin
{
    public partial class ChangeEmployeesPassword : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
