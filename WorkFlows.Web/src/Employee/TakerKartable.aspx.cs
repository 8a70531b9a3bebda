/*
 * Page code-behind hosting the TakerKartable control, with an empty load handler.
 */
using System;

namespace WorkFlows.Web.Employee
{
    public class TakerKartable : BasePage
    {
        protected UC.TakerKartable TakerKartable1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
