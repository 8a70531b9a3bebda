/*
 * Helpers for the reports controller turn raw form input (Persian dates, year and month choices,
 * hour strings and JSON-encoded id lists) into typed values, recording each problem as a
 * ModelState error instead of throwing. When input fails they still return a placeholder such as
 * PersianDateTime.MinValue, zero or default, so a result is meaningful only while ModelState stays
 * valid. Accepted choices like the last date, the two-month selection and item lists are saved
 * through userProfileService, and GetSavedOrNowDate reads the saved date back, falling back to
 * today. GenerateReportAsync hands the prepared model, several of the injected services and
 * TempData to DalnoroReportTools.
 */
using AutoMapper;

using Dalnoro.Report;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;

using MD.PersianDateTime;

using Newtonsoft.Json;

using Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroExtenstionAndUtilities = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        /// <summary>
        /// Services arrive through the constructor; userProfileService persists the user's
        /// selections, and the employee, group, employee-type and section services are passed on to
        /// DalnoroReportTools.
        /// </summary>
        private readonly IMapper mapper;
        private readonly ShiftService shiftService;
        private readonly GroupService groupService;
        private readonly EmpTypeService empTypeService;
        private readonly KarkardService karkardService;
        private readonly EmployeeService employeeService;
        private readonly SectionService sectionService;
        private readonly UserProfileService userProfileService;
        private const string ReportTempDataKey = "ReportTempDataName";
        public DalnoroReportsController(EmployeeService employeeService, GroupService groupService, UserProfileService userProfileService, ShiftService shiftService, EmpTypeService empTypeService, IMapper mapper, KarkardService karkardService, SectionService sectionService)
        {
            this.employeeService = employeeService;
            this.groupService = groupService;
            this.userProfileService = userProfileService;
            this.shiftService = shiftService;
            this.empTypeService = empTypeService;
            this.mapper = mapper;
            this.karkardService = karkardService;
            this.sectionService = sectionService;

            // Set in the constructor, so every action of this controller renders with IsReportPage
            // true in its ViewBag.
            this.ViewBag.IsReportPage = true;
        }

        /// <summary>
        /// Parses a date string; on failure it records an error and returns MinValue, on success it
        /// saves the date as the user's last selection before returning it.
        /// </summary>
        private PersianDateTime ParsePersianDate(string NowPersianDate)
        {
            if (string.IsNullOrWhiteSpace(NowPersianDate))
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Date));

            PersianDateTime convertedDate = default(PersianDateTime);
            // The flag returned by TryParse is not consulted; success is judged from the converted
            // value in the next check.
            var Tryparsesr = PersianDateTime.TryParse(NowPersianDate, out convertedDate, "\\/|-");


            // A result at or below MinValue counts as a failed parse, and MinValue is returned so
            // callers see the same sentinel.
            if (convertedDate <= PersianDateTime.MinValue)
            {
                ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.Date));
                return PersianDateTime.MinValue;
            }

            PersianDateTime yesterdayWorkingDate = convertedDate;

            // Only a successfully parsed date reaches this save, and GetSavedOrNowDate later reads
            // it back under the same setting code.
            userProfileService.SaveUserSetting<PersianDateTime>(yesterdayWorkingDate, WebUserProfileSettingCodesEnumeration.LastSelectedPersianDate, ApplicationEnum.WebDalnoro);

            return yesterdayWorkingDate;
        }

        private PersianDateTime GetSavedOrNowDate()
        {
            PersianDateTime yesterdayWorkingDate = PersianDateTime.MinValue;
            // Any exception while reading the setting is swallowed, so a missing or unreadable
            // setting simply falls back to the current date.
            try
            {
                yesterdayWorkingDate = userProfileService.GetSettingValue<PersianDateTime>(WebUserProfileSettingCodesEnumeration.LastSelectedPersianDate, ApplicationEnum.WebDalnoro);
            }
            catch { }


            // MinValue here means nothing usable was stored.
            if (yesterdayWorkingDate > PersianDateTime.MinValue)
                return yesterdayWorkingDate;

            return PersianDateTime.Now;
        }

        /// <summary>
        /// Resolves one month of a year to its start and end bounds; this overload saves no user
        /// setting.
        /// </summary>
        private PersianDateTime[] GetMonthRange(int selectedYear, int selectedMonth)
        {
            if (selectedYear <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Year));
            if (selectedMonth <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.From + " " + Properties.Resources.Month));
            // IsValid covers every error in this request's ModelState, not just the two above, so
            // an error recorded earlier by another helper also makes this return the MinValue
            // pair.
            if (ModelState.IsValid == false)
            {
                PersianDateTime[] returns = new PersianDateTime[2];
                returns[0] = PersianDateTime.MinValue;
                returns[1] = PersianDateTime.MinValue;
                return returns;
            }

            PersianDateTime workinPersianDate = PersianDateTime.Now;
            // The month-start day is read from the parameter file of the selected year and month.
            DtoParamFile paramFile = CachedParams.GetParamFile(selectedYear, selectedMonth);
            // The bounds come from the param file's Start_Day for that year and month rather than
            // from the calendar month alone.
            var StartAndEndDates = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, selectedYear, selectedMonth);
            PersianDateTime[] returnss = new PersianDateTime[2];
            returnss[0] = StartAndEndDates[0];
            returnss[1] = StartAndEndDates[1];
            return returnss;
        }

        /// <summary>
        /// Resolves a start and end month within one year to the first day of each month; unlike
        /// the single-month overload it does not use the param file.
        /// </summary>
        private PersianDateTime[] GetMonthRange(int selectedYear, int selectedStartMonth, int selectedEndMonth)
        {
            if (selectedYear <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Year));
            if (selectedStartMonth <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.From + " " + Properties.Resources.Month));
            if (selectedEndMonth <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.To + " " + Properties.Resources.Month));

            if (ModelState.IsValid == false)
            {
                PersianDateTime[] returnsValue = new PersianDateTime[2];
                returnsValue[0] = PersianDateTime.MinValue;
                returnsValue[1] = PersianDateTime.MinValue;
                return returnsValue;
            }

            PersianDateTime start = new PersianDateTime(selectedYear, selectedStartMonth, 1);
            PersianDateTime end = new PersianDateTime(selectedYear, selectedEndMonth, 1);
            // Example: year 1402, start 5, end 3 gives 1402/05/01 > 1402/03/01 and an error; equal
            // months pass. This check only records the error, so the selection below is still
            // saved and the pair returned.
            if (start > end)
                ModelState.AddModelError("", string.Format(Properties.Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Properties.Resources.End, Properties.Resources.Start));

            var SelectedModel = new Models.MonthSelector2Model()
            {
                MonthSelector2Year = selectedYear,
                MonthSelector2StartMonth = selectedStartMonth,
                MonthSelector2EndMonth = selectedEndMonth

            };
            // The three numbers are stored together as a MonthSelector2Model under
            // LastSelectedMonth2.
            userProfileService.SaveUserSetting<Models.MonthSelector2Model>(SelectedModel, WebUserProfileSettingCodesEnumeration.LastSelectedMonth2, ApplicationEnum.WebDalnoro);

            var CombinedReturns = new PersianDateTime[2];
            CombinedReturns[0] = start;
            CombinedReturns[1] = end;
            return CombinedReturns;
        }

        /// <summary>
        /// Converts two time strings with ConvertTimeDurationStringToInt and returns them as a
        /// two-element int array.
        /// </summary>
        private int[] ParseHourRange(string selectedStartTime, string selectedEndTime)
        {
            if (string.IsNullOrWhiteSpace(selectedStartTime))
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.StartHour));
            if (string.IsNullOrWhiteSpace(selectedEndTime))
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.EndHour));

            int? selectedStartMinOfDay = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(selectedStartTime);
            int? selectedEndMinOfday = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(selectedEndTime);

            if (selectedStartMinOfDay == null)
                ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.StartHour));
            if (selectedEndMinOfday == null)
                ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.EndHour));
            // A lifted comparison on nullable ints is false when either side is null, so the order
            // error appears only when both strings converted; equal values pass.
            if (selectedStartMinOfDay > selectedEndMinOfday)
                ModelState.AddModelError("", string.Format(Properties.Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Properties.Resources.EndHour, Properties.Resources.StartHour));

            int[] CombinedReturns = new int[2];
            // A failed conversion becomes 0 in the returned pair, with its error already recorded.
            CombinedReturns[0] = selectedStartMinOfDay ?? 0;
            CombinedReturns[1] = selectedEndMinOfday ?? 0;
            return CombinedReturns;
        }

        /// <summary>
        /// Single-value form of ParseHourRange that records its own required and format errors.
        /// </summary>
        private int ParseHour(string selectedStartTime)
        {
            if (string.IsNullOrWhiteSpace(selectedStartTime))
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Hour));

            int? selectedStartMinOfDay = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(selectedStartTime);

            if (selectedStartMinOfDay == null)
                ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.Hour));

            // A failed conversion returns the fixed constant 755435 rather than 0, alongside the
            // recorded error.
            return selectedStartMinOfDay ?? 755435;
        }

        /// <summary>
        /// Static and free of ModelState checks: it always reads the param file for the current
        /// Persian year, whatever year the user chose.
        /// </summary>
        private static PersianDateTime[] GetMonthBounds(int selectedMonth)
        {
            PersianDateTime workinPersianDate = PersianDateTime.Now;
            int workinPersianDateYear = workinPersianDate.Year;
            DtoParamFile paramFile = CachedParams.GetParamFile(workinPersianDateYear, selectedMonth);
            return DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, workinPersianDateYear, selectedMonth);
        }

        /// <summary>
        /// The generic parameter is named ParamFileModel but can be any type; the JSON must produce
        /// a non-empty IList to count as a selection, and only then is it saved under the given
        /// setting code.
        /// </summary>
        private ParamFileModel DeserializeSelection<ParamFileModel>(string CommaSeparatedSelectedItems, WebUserProfileSettingCodesEnumeration WebUserProfileSettingCode)
        {
            ParamFileModel ParamFileModelObject = default(ParamFileModel);
            if (string.IsNullOrWhiteSpace(CommaSeparatedSelectedItems) == false)
            {
                // Malformed JSON makes JsonConvert throw rather than adding a ModelState error.
                ParamFileModelObject = JsonConvert.DeserializeObject<ParamFileModel>(CommaSeparatedSelectedItems);
                // A type that is not an IList yields null here and is treated as nothing selected.
                System.Collections.IList selectedItems = ParamFileModelObject as System.Collections.IList;

                // Example: "[3,7]" as List<int> has two items and is saved; "[]" records an error
                // yet the empty list, not default, is returned.
                if (ParamFileModelObject == null || selectedItems == null || selectedItems.Count <= 0)
                {
                    ModelState.AddModelError("", string.Format(Properties.Resources.NotSelectedErrorMessage, Properties.Resources.Item + " " + Properties.Resources.Or + " " + Properties.Resources.License1));
                }
                else
                    userProfileService.SaveUserSetting<ParamFileModel>(ParamFileModelObject, WebUserProfileSettingCode, ApplicationEnum.WebDalnoro);
            }
            else
            {
                ModelState.AddModelError("", string.Format(Properties.Resources.NotSelectedErrorMessage, Properties.Resources.Item + " " + Properties.Resources.Or + " " + Properties.Resources.License1));
            }
            return ParamFileModelObject;
        }
        /// <summary>
        /// Delegates report preparation to DalnoroReportTools, which receives TempData along with
        /// the model and services.
        /// </summary>
        private async Task GenerateReportAsync(Models.BaseReportModel baseReportModel)
        {

            DalnoroReportTools dalnoroReportTools = new DalnoroReportTools(employeeService, TempData, groupService, empTypeService, sectionService);
            HttpStatusCode result = await dalnoroReportTools.SetConnectionAndAddEmployeeRelatedInfoReportToTempData(baseReportModel);
            // Any status other than OK is raised as a plain Exception with an empty message, so
            // the calling action must catch it.
            if (result != HttpStatusCode.OK)
                throw new Exception("");
        }
        /// <summary>
        /// Blank input gives null rather than an empty list, and no ModelState error is added;
        /// "[4,9]" gives a list holding 4 and 9.
        /// </summary>
        private static List<int> ParseIdList(string comaSepratedSelectedIndices)
        {
            if (string.IsNullOrWhiteSpace(comaSepratedSelectedIndices))
                return null;
            else
                return JsonConvert.DeserializeObject<List<int>>(comaSepratedSelectedIndices);
        }
    }
}
