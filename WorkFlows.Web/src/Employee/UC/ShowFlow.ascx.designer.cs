namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowFlow
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRequestId;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divParallelApprove;
        protected global::System.Web.UI.WebControls.Repeater ParallelApproveRepeater;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFlow;
        protected global::System.Web.UI.WebControls.Repeater FlowRepeater;
        protected global::System.Web.UI.WebControls.Button btnClose;
    }
}
