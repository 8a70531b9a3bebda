namespace WorkFlows.Web
{
    public partial class Err
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Lbl_Title;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorViewer;
        protected global::System.Web.UI.WebControls.Label Lbl_SystemVersion;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorDate;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorTime;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorTypeName;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorSource;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorType;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorName;
        protected global::System.Web.UI.WebControls.Label Lbl_ErrorMessageEng;
        protected global::System.Web.UI.WebControls.TextBox Txt_ErrorDetail;
    }
}
