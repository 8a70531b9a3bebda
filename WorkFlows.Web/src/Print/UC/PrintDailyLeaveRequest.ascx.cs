/*
 * Fills the daily-leave print form from one request row: employee and section details, start and
 * end dates, duration in days, whether attachments exist, and approval state. Employee and manager
 * signature images and the company logo are set by URL.
 */
using System;
using WorkFlows.Model;
using WorkFlows.Tools;
using WorkFlows.Web.UC;

namespace WorkFlows.Web.Print.UC
{
    public partial class PrintDailyLeaveRequest : BaseUCRequest
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void SettingPrint(RequestRow req)
        {
            lblDailyTitle.Text = req.Title;
            lblDailyCompnay.Text = MC.SoftwareInformation.OrganizationName;
            lblDailyFullName.Text = System.Web.HttpUtility.HtmlEncode(req.FullName);
            lblDailyEmpNo.Text = req.EmpNo.ToString();
            lblDailyPosition.Text = req.Postion;
            lblDailySection.Text = System.Web.HttpUtility.HtmlEncode(req.Section);
            // Duration is shown as stored, followed by a day suffix.
            lblDailyDuration.Text = req.Duration + " روز";
            lblDailyStartDate.Text = ShDate.DateToStr(req.StartDate);
            lblDailyEndDate.Text = req.EndDate.HasValue ? ShDate.DateToStr(req.EndDate.Value) : "";
            lblDailyAttachment.Text = IsHaveAttachment(req.RequestId) ? "دارد" : "ندارد";
            lblDailyCardTitle.Text = req.Title;
            lblDailyDescription.Text = System.Web.HttpUtility.HtmlEncode(req.Description);

            // Three states are possible: a null IsFinalApproved means under review, true means
            // approved and false means rejected.
            lblDailyApprovalTitle.Text = UtilitiesTools.SetFarsi(req.IsFinalApproved.HasValue ? (req.IsFinalApproved.Value ? "تاييد" : "رد") : "در حال بررسی");
            lblDailyApprovalDate.Text = req.ApprovalDate.HasValue ? ShDate.DateToStr(req.ApprovalDate.Value) : "";
            lblDailyManagerFullName.Text = System.Web.HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.ManagerName));
            lblDailySubmitDate.Text = req.SubmittedDate.HasValue ? ShDate.DateToStr(req.SubmittedDate.Value) : "---";

            ImgDailyEmpSignature.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.EmpNo));
            // When an approving manager exists, their signature is loaded and the label switches
            // to ApprovalManager. Otherwise ManagerName stays and the manager image URL is left
            // unset.
            if (req.ApprovalByManagerEmpNo > 0)
            {
                ImgDailyManagerSignature.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.ApprovalByManagerEmpNo));
                lblDailyManagerFullName.Text = System.Web.HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.ApprovalManager));
            }
            lblDailyRequestId.Text = req.RequestId.ToString();
            imgLogoDaily.ImageUrl = ResolveUrl("~/UC/GetCompanyLogo.aspx");

        }

    }
}
