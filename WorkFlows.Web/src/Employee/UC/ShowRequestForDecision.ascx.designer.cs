namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowRequestForDecision
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TBL_MSG;

        protected global::System.Web.UI.WebControls.Label lblConfirm;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Button btn_cancelMSG;

        protected global::System.Web.UI.WebControls.Button btn_okMSG;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trReviewed;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGrdEmployees;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdEmployees;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divReviewed;

        protected global::System.Web.UI.WebControls.Label lblDate;

        protected global::System.Web.UI.WebControls.TextBox EditDesc;

        protected global::System.Web.UI.WebControls.CheckBox EditIs_ShowPersonal;

        protected global::System.Web.UI.WebControls.Literal ltlRemoved;

        protected global::System.Web.UI.WebControls.Literal ltlCount;

        protected global::System.Web.UI.WebControls.Panel PanRequest;

        protected global::System.Web.UI.WebControls.PlaceHolder PH_Container;

        protected global::System.Web.UI.WebControls.Label LblMessage;

        protected global::System.Web.UI.WebControls.Button btnClose;

        protected global::System.Web.UI.WebControls.Button btnSaveReview;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditOverTime;

        protected global::System.Web.UI.WebControls.Button btnAccpetDuaration;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOverTime;

        protected global::System.Web.UI.WebControls.TextBox EditOverTime;

        protected global::AjaxControlToolkit.MaskedEditExtender EditOverTime_MaskedEditExtender;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator5;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPrevOverTime;

        protected global::System.Web.UI.WebControls.TextBox EditPrevTime;

        protected global::AjaxControlToolkit.MaskedEditExtender EditPrevTime_MaskedEditExtender;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator6;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAfterOverTime;

        protected global::System.Web.UI.WebControls.TextBox EditAfterTime;

        protected global::AjaxControlToolkit.MaskedEditExtender EditAfterTime_MaskedEditExtender;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator7;
    }
}
