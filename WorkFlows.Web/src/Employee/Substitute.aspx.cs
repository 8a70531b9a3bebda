/*
 * Hosts the UC_Substitute1 user control, and its empty Page_Load adds no logic of its own.
 */
using System;
using System.Web.UI;

namespace WorkFlows.Web.Employee
{
    public class Substitute : BasePage
    {
        protected UC.Substitute UC_Substitute1;

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        #endregion
    }
}
