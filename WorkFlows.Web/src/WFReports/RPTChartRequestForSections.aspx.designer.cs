namespace WorkFlows.Web.WFReports
{
    public partial class RPTChartRequestForSections
    {
        protected global::System.Web.UI.WebControls.RadioButton Rb_ShowMonth;

        protected global::System.Web.UI.WebControls.DropDownList EditYearMonthFrom;

        protected global::System.Web.UI.WebControls.DropDownList EditMonthFrom;

        protected global::System.Web.UI.WebControls.DropDownList EditYearMonthTo;

        protected global::System.Web.UI.WebControls.DropDownList EditMonthTo;

        protected global::System.Web.UI.WebControls.RadioButton Rb_ShowWeek;

        protected global::System.Web.UI.WebControls.DropDownList EditYearWeek;

        protected global::System.Web.UI.WebControls.DropDownList EditMonthWeek;

        protected global::System.Web.UI.WebControls.DropDownList EditFromWeek;

        protected global::System.Web.UI.WebControls.DropDownList EditToWeek;

        protected global::System.Web.UI.WebControls.DropDownList EditSections;

        protected global::System.Web.UI.WebControls.CheckBoxList EditCards;

        protected global::System.Web.UI.WebControls.ImageButton BtnShowReport;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
