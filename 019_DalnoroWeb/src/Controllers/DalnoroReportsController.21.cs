using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// کنترلری برای نمایش صفحه گزارش‌گیری‌های کارکرد
    /// </summary>
    public partial class DalnoroReportsController : BaseController
    {
        #region گزارشاتی که رند طبیعی مبنا است

        #region WFOverTimeByReason
        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس علت اضافه کاری
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByReason }, ViewAndEditAreEquals = true)]
        public ActionResult WFOverTimeByReason()
        {
            // The GET action builds a default model and fills its lists. It never runs the report
            // itself, because running happens only through the POST redirect.
            var model = CreateDefaultReportModel<BaseReportModel>();

            InitBaseReportLists(model);

            // This report shows no separation choices on the first load, so the list is cleared
            // after InitBaseReportLists.
            model.SeparationItems = null;

            return View(model);
        }


        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس علت اضافه کاری
        /// </summary>
        [ValidateAntiForgeryToken()]
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByReason }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> WFOverTimeByReason(BaseReportModel model, string command)
        {
            // Only the filtering string and the two hourly-contract flags go into the saved
            // predicate. The daily-contract flags are passed to the viewer separately in the
            // redirect.
            var selectedEmployees = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = model.SelectedEmployeesFiltering ?? "",
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract
            };
            // The employee selection is saved to the user's profile before validation. It is saved
            // even when the form is then reshown or fails, and the record count it returns decides
            // whether any personnel are selected. A null filtering string is sent as empty text.
            var predicateRecordCount = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployees,
                model.SelectedEmployeesEmpNoInJsonFormat);

            // A count of zero or less adds a model-level error, so ModelState becomes invalid and
            // the form is reshown below instead of running the report.
            if (predicateRecordCount <= 0)
                ModelState.AddModelError("", string.Format(Resources.NotSelectedErrorMessage, Resources.Personnel1));

            // Both a "Refresh1" command and an invalid form redisplay the page instead of running
            // the report, so the lists are rebuilt here. Posted form values do not carry list
            // contents back, and a view rendered without them would have empty dropdowns.
            if (command == "Refresh1" || !ModelState.IsValid)
            {
                InitBaseReportLists(model);

                // On redisplay this report offers the full sortable-and-separable list, while the
                // first GET sets SeparationItems to null. A refresh therefore shows separation
                // choices that the initial page did not.
                model.SeparationItems = SortingAndSeparation1ProfileModel.SortableAndSeparable;
                return View(model);
            }



            //گزارش خلاصه عملکرد بر اساس علت اضافه کاری را اجرا میکند
            return RedirectToAction("ViewerEvent", new
            {
                IsDaysAreaSelected = model.IsDaysAreaSelected,
                IsNightsAreaSelected = model.IsNightsAreaSelected,
                DaysSelected = model.DaysSelected,
                NightsSelected = model.NightsSelected,
                InComplete = model.InComplete,
                DoReportBasedOnSelectedContractType = model.DoReportBasedOnSelectedContractType,
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract,
                ContainsDailyContract = model.ContainsDailyContract,
                OnlyDailyContract = model.OnlyDailyContract,
                DetailReport = model.DetailReport,
                WithLaveInformation = model.WithLaveInformation,
                WithEzReasonInformation = model.WithEzReasonInformation,
                WithPersonnelState = model.WithPersonnelState,
                StartDate = model.DateRange.StartDate,
                EndDate = model.DateRange.EndDate,
                RoundingApprovalState = model.RoundingApprovalState,
                ApprovalState = model.ApprovalState,
                ApprovalStateDate = model.DateRange1.StartDate,
                ReportType = "WFOverTimeByReason",
                UserLang = GetCulture(),
                WithTransAmount = model.WithTransAmount,
                NaturalRoundingApprovalState = model.NaturalRoundingApprovalState,
                NaturalApprovalState = model.NaturalApprovalState,
                NonContinualCards = model.SelectableCards2_1SelectedValues,
                ContinualCards = model.SelectableCards1SelectedValues,
                ContinualAndNonContinualCards = model.SelectableCards2SelectedValues,
                ShowBack = false,
                SummaryGroupingKind = GetSummaryGroupingKind(model.GroupingNo, model.GroupingState),
                SummarySeparationKind = GetSummarySeparationKind(model.SeparationNo, model.SeparationState,
                model.GroupingNo, model.GroupingState),
                MinGrp = model.GroupingRange.StartSelectedText,
                MaxGrp = model.GroupingRange.EndSelectedText,
                MinSec = model.SeparationRange.StartSelectedText,
                MaxSec = model.SeparationRange.EndSelectedText,
                StartingPageNumber = model.StartingPageNumber,
                DetailReportStartingPageNumber = model.DetailReportStartingPageNumber,
                DateFrom = model.DateRange.StartText,
                DateTo = model.DateRange.EndText,
                ApprovalStateSpecifiedByUser = model.ApprovalState != ApprovalState.NotSpecified,
                ApproveStateDate = model.DateRange1.StartText,
                SelectedCardOptionsInPage1 = model.SelectableCards1SelectedValues,
                SelectedCardOptionsInPage2 = model.SelectableCards2SelectedValues,
                SelectedCardOptionsInPage2_1 = model.SelectableCards2_1SelectedValues,
            });
        }
        #endregion

        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس وضعیت درخواست
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByRequestStatus }, ViewAndEditAreEquals = true)]
        public ActionResult WFOverTimeByRequestStatus()
        {
            // Same setup as the overtime-by-reason page, but with its own separation list set
            // below.
            var model = CreateDefaultReportModel<BaseReportModel>();

            InitBaseReportLists(model);

            // Only "none" and "by section" are offered as separation for this report. The POST
            // action rebuilds this exact list when it reshows the form.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) SeparationNo.Nothing, Resources.None1),
                new KeyValuePair<int, string>((int) SeparationNo.BasedOnPosition, Resources.Section)
            };

            return View(model);
        }

        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس وضعیت درخواست
        /// </summary>
        [ValidateAntiForgeryToken()]
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByRequestStatus }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> WFOverTimeByRequestStatus(BaseReportModel model, string command)
        {

            // Built the same way as in the overtime-by-reason POST. The hourly-contract flags are
            // part of the saved selection.
            var selectedEmployees = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = model.SelectedEmployeesFiltering ?? "",
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract
            };
            // As in the overtime-by-reason POST, the selection is stored first, and a count of
            // zero or less means no personnel were chosen.
            var predicateRecordCount = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployees,
                model.SelectedEmployeesEmpNoInJsonFormat);

            // This error is what turns an empty employee selection into a redisplay of the form.
            if (predicateRecordCount <= 0)
                ModelState.AddModelError("", string.Format(Resources.NotSelectedErrorMessage, Resources.Personnel1));

            // Same rule as the overtime-by-reason report: "Refresh1" or any model error, including
            // the empty employee selection added above, reshows the form with its lists rebuilt
            // instead of redirecting to the viewer.
            if (command == "Refresh1" || !ModelState.IsValid)
            {
                InitBaseReportLists(model);

                // This list must match the one built in the GET action, so a redisplayed form
                // offers the same two separation choices as the first page: none, or by section.
                model.SeparationItems = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>((int) SeparationNo.Nothing, Resources.None1),
                    new KeyValuePair<int, string>((int) SeparationNo.BasedOnPosition, Resources.Section)
                };
                return View(model);
            }

            //گزارش خلاصه عملکرد بر اساس وضعیت درخواست را اجرا میکند
            return RedirectToAction("ViewerEvent", new
            {
                IsDaysAreaSelected = model.IsDaysAreaSelected,
                IsNightsAreaSelected = model.IsNightsAreaSelected,
                DaysSelected = model.DaysSelected,
                NightsSelected = model.NightsSelected,
                InComplete = model.InComplete,
                DoReportBasedOnSelectedContractType = model.DoReportBasedOnSelectedContractType,
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract,
                ContainsDailyContract = model.ContainsDailyContract,
                OnlyDailyContract = model.OnlyDailyContract,
                DetailReport = model.DetailReport,
                WithLaveInformation = model.WithLaveInformation,
                WithEzReasonInformation = model.WithEzReasonInformation,
                WithPersonnelState = model.WithPersonnelState,
                StartDate = model.DateRange.StartDate,
                EndDate = model.DateRange.EndDate,
                RoundingApprovalState = model.RoundingApprovalState,
                ApprovalState = model.ApprovalState,
                ApprovalStateDate = model.DateRange1.StartDate,
                ReportType = "WFOverTimeByRequestStatus",
                UserLang = GetCulture(),
                WithTransAmount = model.WithTransAmount,
                NaturalRoundingApprovalState = model.NaturalRoundingApprovalState,
                NaturalApprovalState = model.NaturalApprovalState,
                NonContinualCards = model.SelectableCards2_1SelectedValues,
                ContinualCards = model.SelectableCards1SelectedValues,
                ContinualAndNonContinualCards = model.SelectableCards2SelectedValues,
                ShowBack = false,
                SummaryGroupingKind = GetSummaryGroupingKind(model.GroupingNo, model.GroupingState),
                SummarySeparationKind = GetSummarySeparationKind(model.SeparationNo, model.SeparationState,
                    model.GroupingNo, model.GroupingState),
                MinGrp = model.GroupingRange.StartSelectedText,
                MaxGrp = model.GroupingRange.EndSelectedText,
                MinSec = model.SeparationRange.StartSelectedText,
                MaxSec = model.SeparationRange.EndSelectedText,
                StartingPageNumber = model.StartingPageNumber,
                DetailReportStartingPageNumber = model.DetailReportStartingPageNumber,
                DateFrom = model.DateRange.StartText,
                DateTo = model.DateRange.EndText,
                ApprovalStateSpecifiedByUser = model.ApprovalState != ApprovalState.NotSpecified,
                ApproveStateDate = model.DateRange1.StartText,
                SelectedCardOptionsInPage1 = model.SelectableCards1SelectedValues,
                SelectedCardOptionsInPage2 = model.SelectableCards2SelectedValues,
                SelectedCardOptionsInPage2_1 = model.SelectableCards2_1SelectedValues,
            });
        }
        #endregion


        /// <summary>
        /// The redirects from both report POSTs land here with their options as route values.
        /// StiMvcViewer.ViewerEventResult then handles the viewer request.
        /// </summary>
        public ActionResult ViewerEvent()
        {
            return StiMvcViewer.ViewerEventResult();
        }


    }
}
