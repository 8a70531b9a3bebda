namespace WorkFlows.Web.Admin
{
    public partial class ManageSignature
    {
        protected global::System.Web.UI.WebControls.Button btnSaveFromFolder;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.DataList dtlist;
        protected global::System.Web.UI.WebControls.Button cmdFirst;
        protected global::System.Web.UI.WebControls.Button cmdPrev;
        protected global::System.Web.UI.WebControls.Label lblCurrentPage;
        protected global::System.Web.UI.WebControls.Button cmdNext;
        protected global::System.Web.UI.WebControls.Button cmdLast;
    }
}
