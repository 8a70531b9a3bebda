namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowDataFile
    {
        protected global::WorkFlows.Tools.Component.GridViewEx GrdShowDataFile;
        protected global::System.Web.UI.WebControls.Button btnClose;
    }
}
