namespace WorkFlows.Web
{
    public partial class MasterPageWF
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden Edit_AlertData;
        protected global::System.Web.UI.WebControls.Image ImgSmall;
        protected global::System.Web.UI.WebControls.Label lblUserInfo;
        protected global::System.Web.UI.WebControls.Image ImgEmployee;
        protected global::System.Web.UI.WebControls.LinkButton BtnChangePass;
        protected global::System.Web.UI.WebControls.LinkButton btnExit;
        protected global::WorkFlows.Web.UC.NewMenu Menu1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::WorkFlows.Web.UC.BottomLogo bottomlogo1;
    }
}
