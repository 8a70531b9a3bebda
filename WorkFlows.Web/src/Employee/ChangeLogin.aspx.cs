/*
 * Page code-behind hosting the ChangePass control, with an empty load handler.
 */
using System;

namespace WorkFlows.Web.Employee
{
    public class ChangeLogin : BasePage
    {
        protected global::WorkFlows.Web.UC.ChangePass ChangePass1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
