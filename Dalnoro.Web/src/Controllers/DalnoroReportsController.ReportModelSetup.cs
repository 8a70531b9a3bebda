/*
 * Prepares report models for the reports controller before a report is produced. It builds a
 * default model with empty JSON selections and date and time defaults, and limits self-only users
 * to their own employee number. It sets the output mode from the submitted command and turns JSON
 * card-number selections into branch cards or card enumerations. It also builds employee summary
 * predicates and formats date-range and month-range titles. Every helper is static except
 * CreateDefaultReportModel, which calls GetSavedOrNowDate.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ResourcesStrs = Dalnoro.Web.Properties.Resources;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Helpers
        /// <summary>
        /// Parses a JSON array of card numbers such as "[1,3]" and returns the cached branch cards
        /// whose Card_No is in it; a null or blank string, or "[]", gives an empty list.
        /// </summary>
        private static List<DtoBranchCard> FilterBranchCards(string selectedCardNos)
        {
            var result = new List<DtoBranchCard>();
            if (!string.IsNullOrWhiteSpace(selectedCardNos))
            {
                var cardNos = JsonConvert.DeserializeObject<List<Int16>>(selectedCardNos);
                if (cardNos.Count > 0)
                {
                    result = CachedParams.AllBranchCards.Where(x => cardNos.Contains(x.Card_No)).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// The command is compared ordinally with localized resource strings, and each match sets
        /// exactly one of the three output flags; an unmatched command leaves the model's flags as
        /// they were.
        /// </summary>
        private static void ApplyReportOutputOptions(string command, BaseReportModel model)
        {
            if (string.Equals(command, ResourcesStrs.Observation, StringComparison.Ordinal))
            {
                model.Print = false;
                model.ExcelOutput = false;
                model.ShowReportViewer = true;
            }
            else if (string.Equals(command, ResourcesStrs.Print, StringComparison.Ordinal))
            {
                model.Print = true;
                model.ExcelOutput = false;
                model.ShowReportViewer = false;
            }
            else if (string.Equals(command, ResourcesStrs.CreateExcelTable, StringComparison.Ordinal))
            {
                model.Print = false;
                model.ExcelOutput = true;
                model.ShowReportViewer = false;
            }
        }

        /// <summary>
        /// Values of zero or below are dropped before the cast, so {0, 2, -1} gives one item with
        /// value 2; the cast itself does not check that a named enum member exists.
        /// </summary>
        private static List<CardNumberEnumeration> ConvertToCardNumbers(IEnumerable<Int16> cardNos)
        {
            return cardNos.Where(cardNo => cardNo > 0)
                .Select(cardNo => (CardNumberEnumeration)cardNo).ToList();
        }

        private static ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            BuildSelectedEmployeesPredicate(BaseReportModel model)
        {
            // Combines the filter text, the JSON employee numbers and the two hourly-contract
            // flags into one predicate over employee summary information.
            return ServicePredicateBuilderHelper.GetSummaryInformationPredicateOfSelectedEmployees(
                    model.SelectedEmployeesFiltering, model.SelectedEmployeesEmpNoInJsonFormat,
                    model.ContainsHourlyContract, model.OnlyHourlyContract);
        }

        private static ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            BuildSelectedEmployeesSummaryPredicate(BaseReportModel model)
        {
            // Passes the same four model fields as BuildSelectedEmployeesPredicate, so both build
            // their predicates from identical input.
            return ServicePredicateBuilderHelper.GetSummaryInformationPredicateOfSelectedEmployees(
                    model.SelectedEmployeesFiltering, model.SelectedEmployeesEmpNoInJsonFormat,
                    model.ContainsHourlyContract, model.OnlyHourlyContract);
        }

        /// <summary>
        /// For a self-only user this replaces any selection with the user's own number; Emp_No 57
        /// becomes "[57]". Any later write to that field would widen the selection again.
        /// </summary>
        private static void SetCurrentUserEmployeeFilter(BaseReportModel model)
        {
            if (!SecurityContext.IsOnlySelf)
                return;

            model.SelectedEmployeesEmpNoInJsonFormat = $"[{SecurityContext.CurrentUser.Emp_No}]";
        }

        private TReportBuilder CreateDefaultReportModel<TReportBuilder>() where TReportBuilder : BaseReportModel, new()
        {
            var model = new TReportBuilder();
            // Every selection starts as "[]" so that parsing it later gives an empty list.
            model.SelectedCardNos1InJsonFormat = "[]";
            model.SelectedReportItems1InJsonFormat = "[]";
            model.SelectedShiftNoesInJsonFormat = "[]";
            model.SelectedCardNos2InJsonFormat = "[]";
            model.SelectedDeviceNumbers1InJsonFormat = "[]";
            model.SelectedEmpTypesInJsonFormat = "[]";
            model.SelectedEmployeesFiltering = "";
            model.SelectedEmployeesEmpNoInJsonFormat = "[]";
            model.SelectedGrpNoesInJsonFormat = "[]";
            model.SelectedKarkardReportsColumns1InJsonFormat = "[]";

            // The saved date or today's date is shown as a short date, with its digits converted
            // to the current culture.
            model.DateFormatted = GetSavedOrNowDate().ToShortDateString().ToCurrentCultureNumber();
            // The default time bounds span from 00:00 up to 99:00.
            model.MaxTimeFormatted = "99:00";
            model.MinTimeFormatted = "00:00";
            model.IsReportContinuous = false;
            // Year comes from the current Persian date, not from the saved date used above.
            model.Year = PersianDateTime.Now.Year;
            return model;
        }

        private static string FormatDateRange(PersianDateTime perStartDate, PersianDateTime perUntilDate)
        {
            var dateFormatStart = perStartDate.ToShortDateString();
            var dateFormatUntil = perUntilDate.ToShortDateString();

            // Equal dates produce just that one date followed by a newline.
            if (perStartDate.Date == perUntilDate.Date)
                return dateFormatStart + " " + Environment.NewLine;

            // "از {0} الى {1}"
            var title = new string[8];
            // Joined, the pieces read: From, the start date, Until, the end date, separated by
            // spaces and ending in a newline.
            title[0] = ResourcesStrs.From;
            title[1] = " ";
            title[2] = dateFormatStart;
            title[3] = " ";
            title[4] = ResourcesStrs.Until;
            title[5] = " ";
            title[6] = dateFormatUntil;
            title[7] = " " + Environment.NewLine;
            return string.Concat(title);
        }

        private static string FormatMonthRange(PersianDateTime perStartDate, PersianDateTime perUntilDate)
        {

            // Only identical dates take the single-month form, so two different days in the same
            // month still produce the From/Until form.
            if (perStartDate.Date == perUntilDate.Date)
                return string.Format("{0} {1} {2}", perStartDate.MonthName, 
                    perStartDate.Year, Environment.NewLine).ToCurrentCultureNumber();

            // "از {0} الى {1}"
            var title = "{0} {1} {2} {3} {4} {5} {6}";
            var param = new object[8];
            param[0] = ResourcesStrs.From;
            param[1] = perStartDate.MonthName;
            param[2] = perStartDate.Year;
            param[3] = ResourcesStrs.Until;
            param[4] = perUntilDate.MonthName;
            param[5] = perUntilDate.Year;
            param[6] = Environment.NewLine;
            // The culture-number conversion applies to the whole string, including both years.
            return string.Format(title, param).ToCurrentCultureNumber();
        }
        #endregion
    }
}
