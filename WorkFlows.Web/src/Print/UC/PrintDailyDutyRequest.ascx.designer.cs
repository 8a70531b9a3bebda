namespace WorkFlows.Web.Print.UC
{
    public partial class PrintDailyDutyRequest
    {
        protected global::System.Web.UI.WebControls.Image imgLogoDaily;
        protected global::System.Web.UI.WebControls.Label lblDailyTitle;
        protected global::System.Web.UI.WebControls.Label lblDailySubmitDate;
        protected global::System.Web.UI.WebControls.Label lblDailyRequestId;
        protected global::System.Web.UI.WebControls.Label lblDailyCompnay;
        protected global::System.Web.UI.WebControls.Label lblDailyFullNameTile;
        protected global::System.Web.UI.WebControls.Label lblDailyFullName;
        protected global::System.Web.UI.WebControls.Label lblDailyEmpNo;
        protected global::System.Web.UI.WebControls.Label lblDailyPosition;
        protected global::System.Web.UI.WebControls.Label lblDailySection;
        protected global::System.Web.UI.WebControls.Label lblDailyDuration;
        protected global::System.Web.UI.WebControls.Label lblDailyDescription;
        protected global::System.Web.UI.WebControls.Label lblDailyStartDate;
        protected global::System.Web.UI.WebControls.Label lblDailyEndDate;
        protected global::System.Web.UI.WebControls.Label lblDailyAttachment;
        protected global::System.Web.UI.WebControls.Label lblDailyCardTitle;
        protected global::System.Web.UI.WebControls.Label ResCount1;
        protected global::System.Web.UI.WebControls.Label lblResCount1;
        protected global::System.Web.UI.WebControls.Label ResCount2;
        protected global::System.Web.UI.WebControls.Label lblResCount2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyDuty1;
        protected global::System.Web.UI.WebControls.Label lblSource;
        protected global::System.Web.UI.WebControls.Label lblDistination;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyDuty2;
        protected global::System.Web.UI.WebControls.Label lblDeviceWent;
        protected global::System.Web.UI.WebControls.Label lblDeviceBack;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyDuty3;
        protected global::System.Web.UI.WebControls.Label lblLocationStatus;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyDutyTools;
        protected global::System.Web.UI.WebControls.Label lblDailyDutyTools;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyDutyTamin;
        protected global::System.Web.UI.WebControls.Label lblDailyDutyTamin;
        protected global::System.Web.UI.WebControls.Image ImgDailyEmpSignature;
        protected global::System.Web.UI.WebControls.Label lblDailyApprovalTitle;
        protected global::System.Web.UI.WebControls.Label lblDailyApprovalDate;
        protected global::System.Web.UI.WebControls.Label lblDailyManagerFullName;
        protected global::System.Web.UI.WebControls.Image ImgDailyManagerSignature;
    }
}
