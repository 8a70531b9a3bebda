namespace WorkFlows.Web.Employee
{
    public partial class ShowDateFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnEmpNO;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnOverDurationIsMandatory;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnWF_SMor_Duration_Need;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnDailyOverType;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnValues;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnMessage;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnDataFileMaxCount;
        protected global::System.Web.UI.WebControls.Button BtnSave2;
        protected global::System.Web.UI.WebControls.ImageButton BtnPreviousMonth;
        protected global::System.Web.UI.WebControls.Label lblMonth;
        protected global::System.Web.UI.WebControls.ImageButton BtnNextMonth;
        protected global::System.Web.UI.WebControls.Label lblRemain;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdGrd;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdShowDataFile;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
