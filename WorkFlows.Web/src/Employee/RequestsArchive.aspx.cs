/*
 * Hosts the RequestsArchive1 user control, and the page adds no load-time logic.
 */
using System;
using System.Web.UI;

namespace WorkFlows.Web.Employee
{
    public class RequestsArchive : BasePage
    {
        protected UC.RequestsArchive RequestsArchive1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
