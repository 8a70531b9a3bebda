using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        /// <summary>
        /// Builds chart data from the statistics filter. Any failure, including a non-numeric
        /// filter value that makes int.Parse throw, is turned into ModelState errors and returned
        /// as JSON with isError set, not raised to the caller.
        /// </summary>
        public async Task<JsonResult> FillGridViewOfStatisticChart(int pageSize, string filterText, string requesterRole)
        {
            var isError = false;
            try
            {
                string monthlyYearlyText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "MonthlyYearly");
                string licenseStatusText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "LicenseStatusType");
                // Dates and numbers are normalised with ToEnglishNumber before parsing, because
                // int.Parse on the numeric fields below expects digits it can read.
                string startDateText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "StartDateString").ToEnglishNumber();
                string endDateText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "EndDateString").ToEnglishNumber();
                string fromYearText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "fromYear").ToEnglishNumber();
                string toYearText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "toYear").ToEnglishNumber();
                string fromMonthText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "fromMonth").ToEnglishNumber();
                string toMonthText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "toMonth").ToEnglishNumber();

                var monthlyYearlyCode = !string.IsNullOrEmpty(monthlyYearlyText) ? int.Parse(monthlyYearlyText) : (int)MonthlyYearly.MonthlyPeriod;//monthly or yearly
                // An empty year falls back to 1300 and an empty month to 1, so missing bounds
                // become a fixed range rather than failing the parse.
                var fromYearValue = !string.IsNullOrEmpty(fromYearText) ? int.Parse(fromYearText) : 1300;
                var toYearValue = !string.IsNullOrEmpty(toYearText) ? int.Parse(toYearText) : 1300;
                var fromMonthValue = !string.IsNullOrEmpty(fromMonthText) ? int.Parse(fromMonthText) : 1;
                var toMonthValue = !string.IsNullOrEmpty(toMonthText) ? int.Parse(toMonthText) : 1;
                var licenseStatusValue = !string.IsNullOrEmpty(licenseStatusText) ? int.Parse(licenseStatusText) : (int)LicenseStatusType.Accepted;
                var chartKind = (int)IntervalType.Month;
                // Codes up to MonthlyYearly.PerYear keep the monthly chart kind. Only larger codes
                // are mapped to the aggregated or comparative kinds.
                if (monthlyYearlyCode > (int)MonthlyYearly.PerYear)
                {
                    switch (monthlyYearlyCode)
                    {
                        case (int)ChartIntervalType.Aggregated:
                            // Only the All and Accepted statuses switch the chart kind. Any other
                            // status leaves it at IntervalType.Month even for an aggregated or
                            // comparative request.
                            if (licenseStatusValue == (int)LicenseStatusType.All)
                                chartKind = (int)IntervalType.Aggregated;
                            else if (licenseStatusValue == (int)LicenseStatusType.Accepted)
                                chartKind = (int)IntervalType.Aggregated;
                            break;
                        case (int)ChartIntervalType.Comparative:
                            if (licenseStatusValue == (int)LicenseStatusType.All)
                                chartKind = (int)IntervalType.Comparative;
                            else if (licenseStatusValue == (int)LicenseStatusType.Accepted)
                                chartKind = (int)IntervalType.Comparative;
                            break;
                    }
                }
                // The unparsed date strings and the raw monthlyYearlyCode are passed on along with
                // the chosen chart kind.
                var chartResult = await FillChartGridView(startDateText, endDateText, chartKind, monthlyYearlyCode, fromYearValue, toYearValue, fromMonthValue, toMonthValue);
                // ChartSource holds the chart as a JSON string inside the JSON response, so the
                // client has to parse it a second time.
                return Json(new { isError, ChartSource = JsonConvert.SerializeObject(chartResult) });
            }
            catch (Exception caughtError)
            {
                isError = true;
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(caughtError, ModelState, TempData);
            }
            return Json(new { errorMessages = GetModelStateErrors(ModelState), isError });

        }

        #region Dalnoro-secretariat Workflow Card

        /// <summary>
        /// Returns copies of the current user's valid cards whose action matches the requested one.
        /// Only the four information actions produce cards; None and any other action give an empty
        /// list.
        /// </summary>
        public async Task<List<DtoMobileCard>> GetValidHandCreatedCardsViewModel(bool includeHidden, ActionEnum action)
        {
            var resultCards = new List<DtoMobileCard>();
            // The full valid-card list is fetched before the action switch, so the call runs even
            // when the result will be empty.
            var validCards = workflowWcfService.GetValidCards(SecurityContext.CurrentUser.Emp_No, includeHidden);
            switch (action)
            {
                case ActionEnum.ResolveInformation:
                case ActionEnum.NotingInformation:
                case ActionEnum.ReadInformation:
                case ActionEnum.ReconciliationInformation:
                    foreach (var card in validCards)
                    {
                        if (card.WF_ActionID == action)
                            resultCards.Add(new DtoMobileCard
                            {
                                Card_No = card.Card_No,
                                Title = card.Title,
                                WF_ActionID = card.WF_ActionID,
                                NeedDesc = card.NeedDesc,
                                IsAttach = card.IsAttach,
                                NeedTaker = card.NeedTaker,
                                WF_CardType = card.WF_CardType,
                                RequestValidDays = card.RequestValidDays
                            });
                    }
                    break;
                case ActionEnum.None:
                    break;
            }
            return resultCards;
        }

        #region HandCreation for Operational WFCards

        [ActionAuthorize(Claims.ActionOnOwnCards)]
        public async Task<JsonResult> FillGridView(int pageSize, string filterText, string requesterRole)
        {
            // With no role given, the grid loads with the "Requester¤2" role string.
            if (string.IsNullOrEmpty(requesterRole))
                requesterRole = "Requester¤2";
            MdsKnockoutGridViewModel gridResult =
                await LoadGridViewModel(filterText, requesterRole, pageSize <= 0 ? Constants.DefaultPageSize : pageSize, 0, null, null);
            return Json(gridResult);
        }

        #endregion
        #endregion

    }
}
