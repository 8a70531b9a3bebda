/*
 * Builds the print page for one workflow request. Each value the caller passes is copied into
 * ViewBag, and the two counters default to zero. The current Persian year and month pick a cached
 * parameter record whose two titles label those counters. The workflow service adds an attachment
 * flag and a move-up/parallel list. Nothing is saved; the view reads all of its data from ViewBag.
 */
using System;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class WardenControlController : BaseController
    {
        public ActionResult PrintPage(int requestId, string cardTitle, string persianStartDate,
            string persianEndDate, string startTime, string duration, int? empNo, string requesterName, string description, string sectionTitle, string approverName, 
            string submitDate, string submitDateManager, int? approvalByManagerEmp_No, string isFinalApproved, int? cardNo, string missionTamin,
            string missionTools, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum actionId, string endTimeStr, string source, string distination, string deviceWentTitle, 
            string deviceBackTitle,bool? locationStatus, string position, string managerName, int? mamCntr1, int? mamCntr2)
        {
            ViewBag.RequestId = requestId;
            ViewBag.CardTitle = cardTitle;
            ViewBag.PersianStartDate = persianStartDate;
            ViewBag.PersianEndDate = persianEndDate;
            ViewBag.StartTime = startTime;
            ViewBag.Duration = duration;
            ViewBag.RequesterName = requesterName;
            ViewBag.Description = description;
            ViewBag.SectionTitle = sectionTitle;
            ViewBag.ApproverName = approverName;
            ViewBag.ManageName = managerName;
            ViewBag.SubmitDate = submitDate;
            // Only the manager's submit date goes through NormalizeEmptyDate; SubmitDate is stored
            // exactly as passed.
            ViewBag.SubmitDateManager = NormalizeEmptyDate(submitDateManager);
            ViewBag.ApprovalByManagerEmp_No = approvalByManagerEmp_No;
            ViewBag.IsFinalApproved = isFinalApproved;
            ViewBag.CardNo = cardNo;
            ViewBag.MissionTools = missionTools;
            ViewBag.MissionTamin = missionTamin;
            ViewBag.ActionId = actionId;
            ViewBag.EndTimeStr = endTimeStr;
            ViewBag.EmpNo = empNo;
            ViewBag.Source = source; 
            ViewBag.Distination = distination;
            ViewBag.DeviceWentTitle = deviceWentTitle;
            ViewBag.DeviceBackTitle = deviceBackTitle;
            ViewBag.LocationStatus = locationStatus;
            ViewBag.Position = position;
            // A null counter becomes 0, so the view always gets a number, for example mamCntr1 =
            // null gives MamCntr1 = 0.
            ViewBag.MamCntr1 = mamCntr1??0;
            ViewBag.MamCntr2 = mamCntr2??0;

            MD.PersianDateTime.PersianDateTime pd = MD.PersianDateTime.PersianDateTime.Now;

            // The parameter record is chosen by today's date, not by the request's dates, so
            // printing in a later month uses that month's titles.
            Dalnoro.SharedConcepts.Dto.DtoParamFile paramFileInfo = CachedParams.GetParamFile(pd.Year, pd.Month);

            ViewBag.TitleMamCntr1 = paramFileInfo.WF_MamCntrTitle1;
            // The separator is added only to a non-empty title, so an empty title prints no stray
            // " : ", while a title "X" becomes "X : ".
            if (!String.IsNullOrEmpty(ViewBag.TitleMamCntr1))
                ViewBag.TitleMamCntr1 += " : ";

            ViewBag.TitleMamCntr2 = paramFileInfo.WF_MamCntrTitle2;
            if (!String.IsNullOrEmpty(ViewBag.TitleMamCntr2))
                ViewBag.TitleMamCntr2 += " : ";

            // Any attachment count above zero shows the Has resource text; zero shows None.
            ViewBag.IsAttachment = workflowService.GetAttachmentCountByRequestId(requestId) > 0 ? Dalnoro.Web.Properties.Resources.Has : Dalnoro.Web.Properties.Resources.None;

            var moveUpAndParallelList = workflowService.GetMoveUpAndParallelForPrint(requestId);

            ViewBag.MoveUpAndParallelList = moveUpAndParallelList;

            ViewBag.OrganizationName = StaticAssets.OrganizationName;

            // View() is called without a model, so every value the view uses must be set in
            // ViewBag above.
            return View();
        }
    }
}
