/*
 * Fills a printable hourly request form from a RequestRow and a list of attendance entries. Text
 * fields pass through UtilitiesTools.SetFarsi and then HTML encoding before they reach labels. The
 * attendance list only decides whether the start hour is followed by a computed end hour.
 * Page_Load does nothing, so the host calls SettingPrint to populate the control.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dalnoro.Common;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Tools;


namespace WorkFlows.Web.Print.UC
{
    public partial class PrintTimeRequest : BaseUCRequest
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void SettingPrint(RequestRow req, List<DtoDataFile> attendances)
        {
            lblTimeTitle.Text = HttpUtility.HtmlEncode(WorkFlows.Tools.UtilitiesTools.SetFarsi(req.Title));
            lblTimeCompnay.Text = HttpUtility.HtmlEncode(WorkFlows.Tools.UtilitiesTools.SetFarsi(MC.SoftwareInformation.OrganizationName));
            lblTimeSection.Text = HttpUtility.HtmlEncode(WorkFlows.Tools.UtilitiesTools.SetFarsi(req.Section));
            lblTimeRequestId.Text = req.RequestId.ToString();
            lblTimeStartDate.Text = ShDate.DateToStr(req.StartDate);
            lblTimeDuration.Text = UtilitiesTools.ConvertToTimeFormat(req.Duration);
            lblTimeStart.Text = UtilitiesTools.ConvertToTimeFormat(req.StartHour.ToString());
            // The earliest entry by Time is taken. A null or empty list yields null, which counts
            // as having no attendance.
            DtoDataFile  firstAttendance = attendances!= null ? attendances.OrderBy(x => x.Time).FirstOrDefault() : null;
            // An end hour is added only when Duration is not "0" and either there is no attendance
            // or StartHour is later than the first attendance time. The end hour is StartHour plus
            // Duration, both converted to minutes, then converted back to a time.
            if (req.Duration!="0")
            {
                if (firstAttendance==null ||  req.StartHour > firstAttendance.Time )
                {
                    var EndHour = (req.StartHour.ToMinute() + (StringMethods.ToInt32(req.Duration).ToMinute())).ConvertMinutesToTime();
                    lblTimeStart.Text += " لغایت " + EndHour;
                }
            }
            lblTimeDescription.Text =HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(  req.Description));
            lblTimeSubmitDate.Text = req.SubmittedDate.HasValue ? ShDate.DateToStr(req.SubmittedDate.Value) : "---";

            lblTimeEmpFullName.Text =HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi( req.FullName));
            imgTimeSignatureEmp.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.EmpNo));


            // The label shows one of three fixed texts: one for true, one for false, and a pending
            // text when IsFinalApproved is null.
            lblTimeApprovalTitle.Text = req.IsFinalApproved.HasValue ? (req.IsFinalApproved.Value ? "تاييد" : "رد") : "در حال بررسی";
            lblTimeApprovalTitle.Text = UtilitiesTools.SetFarsi( lblTimeApprovalTitle.Text);
            lblTimeApprovalDate.Text = req.ApprovalDate.HasValue ? ShDate.DateToStr(req.ApprovalDate.Value) : "";
            lblTimeManagerFullName.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.ManagerName));

            // With a recorded approving manager, that manager's signature is loaded and
            // ApprovalManager replaces ManagerName. Otherwise the manager image gets no URL.
            if (req.ApprovalByManagerEmpNo > 0)
            {
                imgTimeSignatureManager.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.ApprovalByManagerEmpNo));
                lblTimeManagerFullName.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi( req.ApprovalManager));
            }

            imgLogoTime.ImageUrl = ResolveUrl("~/UC/GetCompanyLogo.aspx");
        }
    }
}
