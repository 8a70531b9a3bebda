namespace WorkFlows.Web.UC
{
    public partial class SelectSections
    {
        protected global::System.Web.UI.WebControls.Button btnSelect;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Pnl_Container;

        protected global::System.Web.UI.WebControls.TreeView TRVOrgChart;

        protected global::System.Web.UI.WebControls.Button BtnOk;

        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
