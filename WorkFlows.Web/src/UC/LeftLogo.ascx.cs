using System;

namespace WorkFlows.Web.UC
{
    public class LeftLogo : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so anything it wires up is already
            // attached when the Init event is raised.
            base.OnInit(e);
        }

        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
