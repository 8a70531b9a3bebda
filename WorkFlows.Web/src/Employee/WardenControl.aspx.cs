/*
 * Hosts the UC_Control1 warden user control, and Page_Load is empty.
 */
using System;
using System.Web.UI;

namespace WorkFlows.Web.Employee
{
    public class WardenControl : BasePage
    {
        protected UC.WardenControl UC_Control1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
