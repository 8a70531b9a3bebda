/*
 * Fills the generic print form used by most action types. The caller supplies the title and an
 * HTML content fragment, and the other fields come from the request row, with free text passed
 * through SetFarsi and HTML-encoded.
 */
using System;
using System.Web;
using WorkFlows.Model;
using WorkFlows.Tools;

namespace WorkFlows.Web.Print.UC
{
    public partial class PrintOtherRequest : BaseUCRequest
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void SettingPrint(RequestRow req, string title, string content)
        {
            // Content is set as raw InnerHtml, so callers must encode any user text they put in
            // it.
            tdContent.InnerHtml = content;
            lblOtherTitle.Text = title;
            lblOtherCompnay.Text = UtilitiesTools.SetFarsi(MC.SoftwareInformation.OrganizationName);
            lblOtherSection.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.Section));
            lblOtherRequestId.Text = req.RequestId.ToString();
            lblOtherDescription.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.Description));
            lblOtherSubmitDate.Text = req.SubmittedDate.HasValue ? ShDate.DateToStr(req.SubmittedDate.Value) : "---";

            lblOtherEmpFullName.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.FullName));
            imgOtherSignatureEmp.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.EmpNo));

            // A null IsFinalApproved reads as under review, true as approved and false as
            // rejected.
            lblOtherApprovalTitle.Text = UtilitiesTools.SetFarsi(req.IsFinalApproved.HasValue ? (req.IsFinalApproved.Value ? "تاييد" : "رد") : "در حال بررسی");
            lblOtherApprovalDate.Text = req.ApprovalDate.HasValue ? ShDate.DateToStr(req.ApprovalDate.Value) : "";
            lblOtherManagerFullName.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.ManagerName));
            // A positive ApprovalByManagerEmpNo replaces ManagerName with ApprovalManager and sets
            // the manager's signature image. Otherwise that image URL stays unset.
            if (req.ApprovalByManagerEmpNo > 0)
            {
                imgOtherSignatureManager.ImageUrl = ResolveUrl(string.Format("~/UC/ReadSignature.aspx?EmpNo={0}", req.ApprovalByManagerEmpNo));
                lblOtherManagerFullName.Text = HttpUtility.HtmlEncode(UtilitiesTools.SetFarsi(req.ApprovalManager));
            }
            imgLogoOther.ImageUrl = ResolveUrl("~/UC/GetCompanyLogo.aspx");
        }
    }
}
