/*
 * Fills a printable daily-duty request form from a RequestRow: employee, route, devices, duty,
 * dates, approval and signatures, plus the organization name and logo. Page_Load does nothing, so
 * the labels keep their markup values until the host calls SettingPrint. Free text from the
 * request is HTML-encoded before it is assigned. Some rows and suffixes depend on values read from
 * MC.CurrentParamFile.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Tools;

namespace WorkFlows.Web.Print.UC
{
    public partial class PrintDailyDutyRequest : BaseUCRequest
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void SettingPrint(RequestRow req)
        {
            lblSource.Text = HttpUtility.HtmlEncode(req.Source);
            lblDistination.Text = HttpUtility.HtmlEncode(req.Distination);
            lblLocationStatus.Text = req.LocationStatus ? "تامین شده" : "تامین نشده";
            lblDeviceBack.Text = HttpUtility.HtmlEncode(req.DeviceBackStr);
            lblDeviceWent.Text = HttpUtility.HtmlEncode(req.DeviceWentStr);
            this.lblDailyFullNameTile.Text = "نام و نام خانوادگی مامور : ";
            lblDailyDutyTamin.Text = HttpUtility.HtmlEncode(req.DutyTamin);
            lblDailyDutyTools.Text = HttpUtility.HtmlEncode(req.DutyTools);
            // The tools and supply rows are shown or hidden by boolean values from
            // MC.CurrentParamFile, while their labels are filled either way.
            trDailyDutyTools.Visible= MC.CurrentParamFile.WF_DutyTools;
            trDailyDutyTamin.Visible = MC.CurrentParamFile.WF_DutyTamin;



            // Counter captions come from MC.CurrentParamFile. A non-empty caption gets a " : "
            // separator, and an empty one stays blank.
            ResCount1.Text = MC.CurrentParamFile.WF_MamCntrTitle1;
            if (ResCount1.Text.IsNotNullOrEmpty())
            {
                ResCount1.Text = ResCount1.Text + " : ";
            }

            ResCount2.Text = MC.CurrentParamFile.WF_MamCntrTitle2;
            if (ResCount2.Text.IsNotNullOrEmpty())
            {
                ResCount2.Text = ResCount2.Text + " : ";
            }
            lblDailyTitle.Text = HttpUtility.HtmlEncode(req.Title);
            lblDailyCompnay.Text = HttpUtility.HtmlEncode(MC.SoftwareInformation.OrganizationName);
            lblDailyFullName.Text = HttpUtility.HtmlEncode(req.FullName);
            lblDailyEmpNo.Text = req.EmpNo.ToString();
            lblDailyPosition.Text = HttpUtility.HtmlEncode(req.Postion);
            lblDailySection.Text =HttpUtility.HtmlEncode(req.Section);
            // The day suffix is appended before encoding, so the whole label text is encoded
            // together.
            lblDailyDuration.Text=HttpUtility.HtmlEncode(req.Duration + " روز");
            lblDailyStartDate.Text = ShDate.DateToStr(req.StartDate);
            lblDailyEndDate.Text = req.EndDate.HasValue ? ShDate.DateToStr(req.EndDate.Value) : "";
            lblDailyAttachment.Text = IsHaveAttachment(req.RequestId) ? "دارد" : "ندارد";
            lblDailyCardTitle.Text = HttpUtility.HtmlEncode(req.Title);
            lblDailyDescription.Text = HttpUtility.HtmlEncode(req.Description);
            // The label shows one of three fixed texts: one for true, one for false, and a pending
            // text when IsFinalApproved is null.
            lblDailyApprovalTitle.Text = req.IsFinalApproved.HasValue ? (req.IsFinalApproved.Value ? "تاييد" : "رد") : "در حال بررسی";
            lblDailyApprovalTitle.Text = lblDailyApprovalTitle.Text.SetFarsi();
            lblDailyApprovalDate.Text = req.ApprovalDate.HasValue  ? ShDate.DateToStr(req.ApprovalDate.Value)  : "";
            lblDailyManagerFullName.Text = HttpUtility.HtmlEncode(req.ManagerName);
            lblDailyManagerFullName.Text = lblDailyManagerFullName.Text.SetFarsi();
            lblDailySubmitDate.Text = req.SubmittedDate.HasValue ? ShDate.DateToStr(req.SubmittedDate.Value) : "---";

            // Signature images are loaded by employee number through a query string to
            // ReadSignature.aspx.
            ImgDailyEmpSignature.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.EmpNo));
            lblResCount1.Text = req.MamCntr1.ToString();
            lblResCount2.Text = req.MamCntr2.ToString();

            // When this setting is on, a non-zero StartHour or EndHour is appended after its date
            // through ToTimeFormat. Zero appends nothing.
            if (MC.CurrentParamFile.WF_HasTimeInMisionDaily)
            {
                lblDailyStartDate.Text += req.StartHour > 0 ? " " + req.StartHour.ToTimeFormat() : "";
                lblDailyEndDate.Text += req.EndHour > 0 ? " " + req.EndHour.ToTimeFormat() : "";
            }

            // With a recorded approving manager, that manager's signature is loaded and
            // ApprovalManager replaces the ManagerName set above. Otherwise the manager signature
            // image gets no URL.
            if (req.ApprovalByManagerEmpNo > 0)
            {
                ImgDailyManagerSignature.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.ApprovalByManagerEmpNo));
                lblDailyManagerFullName.Text = HttpUtility.HtmlEncode(req.ApprovalManager.SetFarsi());
            }

            lblDailyRequestId.Text =  req.RequestId.ToString();

            imgLogoDaily.ImageUrl = ResolveUrl("~/UC/GetCompanyLogo.aspx");
        }
    }
}
