namespace WorkFlows.Web.Admin
{
    public partial class LimitSpecialKartabl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PnlprogrammaticPopup;

        protected global::System.Web.UI.WebControls.DropDownList Edit_EmpManager;

        protected global::WorkFlows.Web.Admin.UC.ucLimitManager ucLimitManager1;

        protected global::System.Web.UI.WebControls.Button Btn_Save;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
