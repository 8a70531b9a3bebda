/*
 * Serves shared helper actions for the web UI: child actions that render the month and week
 * selector partials, JSON endpoints that work with Persian-calendar dates, and endpoints that
 * count employees or interval entries matching a personnel selection. It also serves a script of
 * localized strings. The constructor stores the injected services in readonly fields, and each
 * action calls them directly; the controller keeps no other state between calls. Date inputs
 * arrive either as integers or as separated strings and are turned into PersianDateTime values
 * before any service call. The two counting endpoints start from an always-true criteria
 * predicate, narrow it with And clauses chosen by the selection mode, and pass it to a service.
 * Failures become ModelState/TempData messages for partials or JSON model errors for AJAX calls.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Routing;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Report.Base;
using System.Data;
using Newtonsoft.Json;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using System.Resources;
using Dalnoro.ServiceProxy;
using Stimulsoft.Report;
using System.Xml.Serialization;
using System.IO;
using System.Web;

namespace Dalnoro.Web.Controllers
{
    public partial class CommonActionsController : BaseController
    {
        #region constructor

        /// <summary>
        /// The constructor is the only place the service fields are assigned, and every action
        /// below uses them without further null checks.
        /// </summary>
        public CommonActionsController(MorMamService morMamService, EmployeeService employeeService, GroupService groupService, OversService oversService, DeviceService deviceService, UserProfileService userProfileService, ParamFileService paramFileService)
        {
            this._morMamService = morMamService;
            this._employeeService = employeeService;
            this._groupService = groupService;
            this._oversService = oversService;
            this._deviceService = deviceService;
            this._userProfileService = userProfileService;
            this._paramFileService = paramFileService;

        }
        #endregion

        private const string LastEmployeeNumberSessionName = "LastEmployeeNumberSessionName";

        /// <summary>
        /// These are readonly service references injected through the constructor, and each action
        /// uses only the ones it needs.
        /// </summary>
        private readonly OversService _oversService;
        private readonly GroupService _groupService;
        private readonly EmployeeService _employeeService;
        private readonly MorMamService _morMamService;
        private readonly DeviceService _deviceService;
        private readonly UserProfileService _userProfileService;
        private readonly ParamFileService _paramFileService;

        #region Employee Next And Previous

        #endregion

        #region MonthSelector3

        /// <summary>
        /// Child-only action that renders the month-range selector partial. When every argument is
        /// zero or negative, it first tries the user's saved MonthSelector3 profile setting and
        /// returns it unchanged if both of its years are positive. Otherwise any missing part
        /// defaults from the current Persian date.
        /// </summary>
        [ChildActionOnly]
        public ActionResult MonthSelector3(int startYear = 0, int startMonth = 0,
            int endYear = 0, int endMonth = 0)
        {
            try
            {
                // The saved setting is consulted only when the caller passed no values at all.
                // Passing even one positive argument skips it and fills the rest from today.
                if (startYear <= 0 && startMonth <= 0 && endYear <= 0 && endMonth <= 0)
                {

                    // Any failure while reading the profile setting is swallowed, so the selector
                    // still renders with computed defaults instead of an error.
                    try
                    {
                        var monthSelector3Model =
                            _userProfileService.GetSettingValue<MonthSelector3Model>(
                                WebUserProfileSettingCodesEnumeration.MonthSelector3RepotFilteringSetting,
                                ApplicationEnum.WebDalnoro);
                        // A saved setting with a zero start or end year is treated as absent and
                        // falls through to the defaults.
                        if (monthSelector3Model != null && monthSelector3Model.MonthSelector3StartYear > 0 &&
                            monthSelector3Model.MonthSelector3EndYear > 0)
                            return PartialView("~/Views/Partials/MonthSelector3Partial.cshtml", monthSelector3Model);
                    }
                    catch
                    {
                    }

                }

                // The current Persian date is read once, so all defaults below come from the same
                // moment.
                var cuurentPersianDateNow = MD.PersianDateTime.PersianDateTime.Now;

                if (startYear <= 0)
                    startYear = cuurentPersianDateNow.Year;

                if (endYear <= 0)
                    endYear = cuurentPersianDateNow.Year;

                // The default start month is the month before the current one. Example: in month 5
                // the start becomes month 4 of the current year. In month 1 the else branch wraps
                // to month 12 and moves the start year back by one, giving a range from month 12
                // of the previous year to month 1 of this year.
                if (startMonth <= 0 && cuurentPersianDateNow.Month > 1)
                    startMonth = cuurentPersianDateNow.Month - 1;
                else if (startMonth <= 0 && cuurentPersianDateNow.Month <= 1)
                {
                    startMonth = 12;
                    // The decrement runs after startYear may already have been supplied by the
                    // caller. So a caller-supplied startYear with startMonth 0 is also moved back
                    // one year when the current month is 1.
                    startYear -= 1;
                }
                
                // The end month defaults to the current month whether or not endYear was supplied.
                if (endMonth <= 0)
                    endMonth = cuurentPersianDateNow.Month;
                
                var model = new MonthSelector3Model
                {
                    MonthSelector3StartMonth = startMonth,
                    MonthSelector3StartYear = startYear,
                    MonthSelector3EndMonth = endMonth,
                    MonthSelector3EndYear = endYear
                };

                return PartialView("~/Views/Partials/MonthSelector3Partial.cshtml", model);
            }
            catch (Exception e)
            {

                // Errors are recorded in ModelState or TempData for the surrounding view, and the
                // action returns null, so no partial markup is produced.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return null;
        }
        #endregion

        #region MonthSelector4

        /// <summary>
        /// Child-only action for the two-date selector partial. When both arguments are zero or
        /// negative, it prefers the saved MonthSelector4 profile setting if both of its formatted
        /// dates are non-blank. Otherwise each date defaults to today.
        /// </summary>
        [ChildActionOnly]
        public ActionResult MonthSelector4(int startDate = 0, int endDate = 0)
        {
            try
            {
                if (startDate <= 0 && endDate <= 0)
                {

                    // Profile read errors are ignored so the defaults below still apply.
                    try
                    {
                        var monthSelector4Model =
                            this._userProfileService.GetSettingValue<MonthSelector4Model>(
                                WebUserProfileSettingCodesEnumeration.MonthSelector4RepotFilteringSetting,
                                ApplicationEnum.WebDalnoro);
                        if (monthSelector4Model != null &&
                            !string.IsNullOrWhiteSpace(monthSelector4Model.MonthSelector4StartDateFormatted) &&
                            !string.IsNullOrWhiteSpace(monthSelector4Model.MonthSelector4EndDateFormatted))
                            return PartialView("~/Views/Partials/MonthSelector4Partial.cshtml", monthSelector4Model);
                    }
                    catch
                    {
                    }

                }

                var cuurentPersianDateNow = MD.PersianDateTime.PersianDateTime.Now;

                // Both dates start as today and are replaced only by a successful parse of a
                // positive argument.
                var startDateTimeFormatted = cuurentPersianDateNow;
                var endDateTimeFormatted = cuurentPersianDateNow;

                // Both parses share one try block. If the start parses but the end throws, the
                // start keeps its parsed value and the end stays today. If the start throws, the
                // end is never parsed and also stays today.
                try
                {
                    if(startDate>0)
                        startDateTimeFormatted = MD.PersianDateTime.PersianDateTime.Parse(startDate);
                    if (endDate > 0)
                        endDateTimeFormatted = MD.PersianDateTime.PersianDateTime.Parse(endDate);
                }
                catch
                {
                }

                // The model carries both dates as short date strings, the same fields the saved
                // setting is checked for above.
                var model = new MonthSelector4Model()
                {
                    MonthSelector4StartDateFormatted = startDateTimeFormatted.ToShortDateString(),
                    MonthSelector4EndDateFormatted = endDateTimeFormatted.ToShortDateString()
                };

                return PartialView("~/Views/Partials/MonthSelector4Partial.cshtml", model);
            }
            catch (Exception e)
            {

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return null;
        }

        #endregion

        #region GetDateDifference

        /// <summary>
        /// Returns, as JSON, the number of days between two Persian dates, computed by
        /// GetDayCountBetweenTwoPersianDates. Each date may be an integer or a separated string.
        /// Any failure returns a ModelError holding the invalid-input resource message instead.
        /// </summary>
        [AuthorizeUser]
        [HttpPost]
        public JsonResult GetDateDifference(string date1, string date2)
        {
            try
            {
                // A slash-separated value is rebuilt into one digit string of year, two-digit
                // month and two-digit day, then passed through the Persian-number conversion.
                // Example: Y/1/5 becomes Y followed by 01 and 05. A value with exactly one slash
                // has no third part, so indexing it throws and the error JSON is returned.
                var splittedDate1 = date1.Split(new [] {'/'});
                if (splittedDate1.Length > 1)
                {
                    date1 =
                        Common.StringMethods.ToStandardPersianStringWithPersianNumber(splittedDate1[0] +
                                                                                      splittedDate1[1].PadLeft(2, '0') +
                                                                                      splittedDate1[2].PadLeft(2, '0'));
                }

                var splittedDate2 = date2.Split(new[] { '/' });
                if (splittedDate2.Length > 1)
                {
                    date2 =
                        Common.StringMethods.ToStandardPersianStringWithPersianNumber(splittedDate2[0] +
                                                                                      splittedDate2[1].PadLeft(2, '0') +
                                                                                      splittedDate2[2].PadLeft(2, '0'));
                }
                

                // The TryParse results are not read. dateInt stays 0 when parsing fails, and 0 or
                // a negative number selects the separator-based parse below.
                MD.PersianDateTime.PersianDateTime pdate1, pdate2;
                int dateInt1, dateInt2;

                var sd1 = int.TryParse(date1, out dateInt1);
                var sd2 = int.TryParse(date2, out dateInt2);
                // Positive integers go to the integer overload; any other text is parsed with the
                // separator pattern for slash or hyphen.
                if (dateInt1 > 0)
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(dateInt1);
                else
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(date1, "\\/|-");

                if (dateInt2 > 0)
                    pdate2 = MD.PersianDateTime.PersianDateTime.Parse(dateInt2);
                else
                    pdate2 = MD.PersianDateTime.PersianDateTime.Parse(date2, "\\/|-");

                var day = DalnoroDateAndTimeMethods.GetDayCountBetweenTwoPersianDates(pdate1, pdate2);

                // The day count is returned as a bare JSON value, while failures return a
                // ModelError object, so the client tells them apart by shape.
                return Json(day);
            }
            catch
            {
            }

            return Json(new ModelError(Properties.Resources.ErrorMessageInputDataIsNotValid));
        }

        #endregion

        #region GetEndDateFromDays

        /// <summary>
        /// Returns the Persian date reached after counting addedDay days with the start date as day
        /// one. If parsing fails, it returns the invalid-input ModelError instead. The start date
        /// is parsed the same way as in GetDateDifference, but without the slash-rebuilding step.
        /// </summary>
        [AuthorizeUser]
        [HttpPost]
        public JsonResult GetEndDateFromDays(string date1, int addedDay)
        {
            try
            {
                MD.PersianDateTime.PersianDateTime pdate1;
                int dateInt1;
                var sd1 = int.TryParse(date1, out dateInt1);

                if (dateInt1 > 0)
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(dateInt1);
                else
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(date1, "\\/|-");

                // The minus one makes the count inclusive. addedDay 1 returns the start date
                // itself, addedDay 10 returns the start date plus 9 days, and addedDay 0 returns
                // the day before the start.
                var endDateTime = pdate1.AddDays(addedDay - 1);

                // The PersianDateTime value itself is serialized, so the client receives that
                // type's JSON form.
                return Json(endDateTime);
            }
            catch
            {
            }

            return Json(new ModelError(Properties.Resources.ErrorMessageInputDataIsNotValid));
        }

        #endregion

        #region GetMorMamDateDifference

        /// <summary>
        /// Parses both dates as GetDateDifference does, without the slash-rebuilding step. It
        /// returns the value from MorMamEquivalentDailyTimeAsync for the employee number, card type
        /// and date range.
        /// </summary>
        [HttpPost]
        [AuthorizeUser]
        public async Task<JsonResult> GetMorMamDateDifference(int empno, short cardType, string date1, string date2)
        {
            try
            {
                MD.PersianDateTime.PersianDateTime pdate1, pdate2;
                int dateInt1, dateInt2;

                var sd1 = int.TryParse(date1, out dateInt1);
                var sd2 = int.TryParse(date2, out dateInt2);
                if (dateInt1 > 0)
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(dateInt1);
                else
                    pdate1 = MD.PersianDateTime.PersianDateTime.Parse(date1, "\\/|-");

                if (dateInt2 > 0)
                    pdate2 = MD.PersianDateTime.PersianDateTime.Parse(dateInt2);
                else
                    pdate2 = MD.PersianDateTime.PersianDateTime.Parse(date2, "\\/|-");
                
                // cardType is cast directly to CardNumberEnumeration, and both dates are passed as
                // short date integers.
                var day =
                    await this._morMamService.MorMamEquivalentDailyTimeAsync(empno,
                        (CardNumberEnumeration) cardType, pdate1.ToShortDateInt(), pdate2.ToShortDateInt());

                return Json(day);
            }
            catch (Exception exception)
            {
                // Errors here go through GetModelErrorOfExceptionForJson rather than returning the
                // fixed invalid-input message used by the two endpoints above.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }

        #endregion

        #region RemainKardex

        #endregion

        #region GetSelectedEmployeesCount

        /// <summary>
        /// Counts employees matching the hourly-type flags and one selection mode from the model.
        /// It returns the number as JSON, or a model error on failure.
        /// </summary>
        [HttpPost, AjaxOnly,AuthorizeUser]
        public async Task<JsonResult> GetSelectedEmployeesCount(SelectedEmployeesCountModel model)
        {
            try
            {

                #region Personnel Criteria Predicate

                // The criteria start as always-true, so each following And only narrows them. With
                // no added clause the count covers every employee.
                ServicePredicateBuilder<DtoEmployee> servicePredicateEmployee =
                    new ServicePredicateBuilder<DtoEmployee>()
                    {
                        Criteria = Common.Predicate.Criteria<DtoEmployee>.True()
                    };

                // With neither flag set, hourly employees are excluded. OnlyHourly restricts the
                // count to hourly employees and wins even when Contains is also set, because this
                // first condition is then false. Contains alone adds no type clause.
                if (!model.ContainsHourlyContractEmployees && !model.OnlyHourlyContractEmployees)
                {
                    servicePredicateEmployee.Criteria = servicePredicateEmployee.Criteria.And(p => p.Emp_Type,
                        OperatorEnum.NotEqual, (int) EmployeeTypeEnum.Hourly);
                }
                if (model.OnlyHourlyContractEmployees)
                {
                    servicePredicateEmployee.Criteria = servicePredicateEmployee.Criteria.And(p => p.Emp_Type,
                        OperatorEnum.Equal, (int) EmployeeTypeEnum.Hourly);
                }


                switch (model.GeneralSelectingPersonnelsEnum)
                {
                    case GeneralSelectingPersonnelsEnum.BaseOnUserSelectedPersonnel:
                    {
                        List<int> empnoList=new List<int>();
                        // An explicit JSON list of employee numbers takes precedence. A grid
                        // filter string is used only when that list is blank: it is turned into
                        // criteria, and the employee service returns the matching numbers.
                        if (string.IsNullOrWhiteSpace(model.SelectedEmployeesInJsonFormat) == false)
                        {
                            empnoList =
                                JsonConvert.DeserializeObject<List<int>>(model.SelectedEmployeesInJsonFormat);
                        }
                        else if (string.IsNullOrWhiteSpace(model.SelectedEmployeesFiltering) == false)
                        {
                            var servicePredicateEmployee2 =
                                MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(
                                    model.SelectedEmployeesFiltering, "", 2, 0, new List<string>());
                            empnoList=await _employeeService.EmployeeGetListForEmployeeNumberAsync(servicePredicateEmployee2);
                        }

                        // An empty number list adds no clause. So a selection that resolves to
                        // nobody counts all employees passing the type filter, not zero.
                        if (empnoList.Count > 0)
                        {
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Emp_No,
                                OperatorEnum.Equal, empnoList);
                        }

                        break;
                    }

                    case GeneralSelectingPersonnelsEnum.BaseOnSecId:

                        // Section numbers are deserialized as ints here, and a blank value leaves
                        // the criteria unchanged.
                        if (string.IsNullOrWhiteSpace(model.SelectedSecNoInJsonFormat) == false)
                        {
                            var selectedSecNos =
                                JsonConvert.DeserializeObject<List<int>>(model.SelectedSecNoInJsonFormat);
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Sec_No,
                                OperatorEnum.Equal, selectedSecNos);
                        }


                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroupsId:

                        // Groups follow the same precedence as employees: the JSON list first,
                        // otherwise a grid filter resolved synchronously through
                        // GroupGetListForGroupNumber. An empty result adds no clause.
                        List<short> groupno = new List<short>();
                        if (string.IsNullOrWhiteSpace(model.SelectedGroupsInJsonFormat) == false)
                            groupno = JsonConvert.DeserializeObject<List<short>>(model.SelectedGroupsInJsonFormat);

                        else if (string.IsNullOrWhiteSpace(model.SelectedGroupsFiltering) == false)
                        {
                            var servicePredicate2 =
                                MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(
                                    model.SelectedGroupsFiltering, "", 2, 0, new List<string>());
                            groupno = this._groupService.GroupGetListForGroupNumber(servicePredicate2);
                        }
                        if (groupno.Count > 0)
                        {
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp_No,
                                OperatorEnum.Equal, groupno);
                        }


                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnEmpTypesId:
                        if (string.IsNullOrWhiteSpace(model.SelectedEmpTypesInJsonFormat) == false)
                        {
                            var empTypes =
                                JsonConvert.DeserializeObject<List<int>>(model.SelectedEmpTypesInJsonFormat);
                            // An empty type list is ignored, so it does not restrict the count.
                            if (empTypes.Count > 0)
                            {
                                @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(
                                    p => p.Emp_Type,
                                    OperatorEnum.Equal, empTypes);
                            }
                        }
                        break;
                    // Each of the five special group modes adds one equality clause on its own
                    // group field, using the model's matching value without a blank check.
                    case GeneralSelectingPersonnelsEnum.BaseOnGroup1:
                        @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp1_No,
                            OperatorEnum.Equal, model.SpecialGroupValue1);
                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroup2:
                        @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp2_No,
                            OperatorEnum.Equal, model.SpecialGroupValue2);
                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroup3:
                        @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp3_No,
                            OperatorEnum.Equal, model.SpecialGroupValue3);
                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroup4:
                        @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp4_No,
                            OperatorEnum.Equal, model.SpecialGroupValue4);
                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroup5:
                        @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp5_No,
                            OperatorEnum.Equal, model.SpecialGroupValue5);
                        break;

                }
                #endregion
                // The finished predicate is sent once to the service, and its result is returned
                // as the count.
                var count = await this._employeeService.GetEmployeeCountAsync(servicePredicateEmployee);
                return Json(count);
            }
            catch (Exception e)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));

            }
        }
        #endregion

        #region GetOversTimeCountWithPredicate
        /// <summary>
        /// Counts the employees in a personnel selection whose entry from
        /// OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync over the date range is above
        /// 31. The selection rules match GetSelectedEmployeesCount, but there are no hourly-type
        /// flags and only four modes are handled. Any other selectingPersonnelsType leaves the
        /// predicate always-true.
        /// </summary>
        [HttpPost, AjaxOnly,AuthorizeUser]
        public async Task<JsonResult> GetOversTimeCountWithPredicate(string startDate,string endDate, int selectingPersonnelsType,  
            string selectedSecNoInJsonFormat, string selectedEmpTypesInJsonFormat, string selectedEmployeesInJsonFormat,string selectedEmployeesFiltering,
            string selectedGroupsInJsonFormat, string selectedGroupsFiltering)
        {
            try
            {

                // Both dates are parsed with the slash-or-hyphen separator pattern only, and a
                // parse failure returns a model error.
                var startDatePersian = MD.PersianDateTime.PersianDateTime.Parse(startDate, "\\/|-");
                var endDatePersian = MD.PersianDateTime.PersianDateTime.Parse(endDate, "\\/|-");

                #region Personnel Criteria Predicate

                ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateEmployee =
                    new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
                    {
                        Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
                    };
                
                switch ((GeneralSelectingPersonnelsEnum)selectingPersonnelsType)
                {
                    case GeneralSelectingPersonnelsEnum.BaseOnUserSelectedPersonnel:
                    {
                        List<int> empnoList=new List<int>();
                        if (string.IsNullOrWhiteSpace(selectedEmployeesInJsonFormat) == false)
                        {
                            empnoList =
                                JsonConvert.DeserializeObject<List<int>>(selectedEmployeesInJsonFormat);
                        }
                        else if (string.IsNullOrWhiteSpace(selectedEmployeesFiltering) == false)
                        {
                            var servicePredicateEmployee2 =
                                MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(
                                    selectedEmployeesFiltering, "", 2, 0, new List<string>());
                            // The grid filter is built over DtoEmployeeSummaryInformation and
                            // resolved with the summary-predicate lookup, matching the type used
                            // for the main criteria.
                            empnoList=await _employeeService.EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(servicePredicateEmployee2);
                        }

                        if (empnoList.Count > 0)
                        {
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Emp_No,
                                OperatorEnum.Equal, empnoList);
                        }

                        break;
                    }

                    case GeneralSelectingPersonnelsEnum.BaseOnSecId:

                        if (string.IsNullOrWhiteSpace(selectedSecNoInJsonFormat) == false)
                        {
                            // Section numbers are deserialized as shorts in this endpoint.
                            var selectedSecNos =
                                JsonConvert.DeserializeObject<List<short>>(selectedSecNoInJsonFormat);
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Sec_No,
                                OperatorEnum.Equal, selectedSecNos);
                        }


                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnGroupsId:

                        List<short> groupno = new List<short>();
                        if (string.IsNullOrWhiteSpace(selectedGroupsInJsonFormat) == false)
                            groupno = JsonConvert.DeserializeObject<List<short>>(selectedGroupsInJsonFormat);

                        else if (string.IsNullOrWhiteSpace(selectedGroupsFiltering) == false)
                        {
                            // The group filter is still built over DtoGroup, because group numbers
                            // come from the group service whatever employee type is used above.
                            var servicePredicate2 =
                                MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(
                                    selectedGroupsFiltering, "", 2, 0, new List<string>());
                            groupno = this._groupService.GroupGetListForGroupNumber(servicePredicate2);
                        }
                        if (groupno.Count > 0)
                        {
                            @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(p => p.Grp_No,
                                OperatorEnum.Equal, groupno);
                        }


                        break;
                    case GeneralSelectingPersonnelsEnum.BaseOnEmpTypesId:
                        if (string.IsNullOrWhiteSpace(selectedEmpTypesInJsonFormat) == false)
                        {
                            var empTypes =
                                JsonConvert.DeserializeObject<List<int>>(selectedEmpTypesInJsonFormat);
                            if (empTypes.Count > 0)
                            {
                                @servicePredicateEmployee.Criteria = @servicePredicateEmployee.Criteria.And(
                                    p => p.Emp_Type,
                                    OperatorEnum.Equal, empTypes);
                            }
                        }
                        break;
                }
                #endregion
                var employeesStartAndEndWorkDate = await _oversService.OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(
                        servicePredicateEmployee, startDatePersian.ToDateTime(),
                        endDatePersian.ToDateTime());

                // Only entries whose Value exceeds 31 are counted. Example: values 10, 32 and 45
                // for three employees give 2.
                var countWithLongestDateInterval =
                    employeesStartAndEndWorkDate.Where(p => p.Value > 31);

                    return Json(countWithLongestDateInterval.Count());
            }
            catch (Exception exception)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }
        #endregion

        #region Resources For Javascript

        /// <summary>
        /// Serves the JsResources strings for the current UI culture as a script. The script keeps
        /// any existing window.Resources object and assigns the strings, as a JSON object, to its
        /// resources property. The response is output-cached for one day.
        /// </summary>
        [AllowAnonymous, OutputCache(Duration = 24*60*60)] //1 Day
        public ActionResult ResourcesForJavascript()
        {
            try
            {
                // With both boolean arguments true, a missing culture-specific set is created or
                // taken from a parent culture instead of returning null.
                ResourceSet set = Properties.JsResources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
                // Every entry becomes a string key and string value, so the script receives a flat
                // map from resource names to texts.
                var values = set.Cast<DictionaryEntry>().ToDictionary(k => k.Key.ToString(), k => k.Value.ToString());
                var serializedValues = JsonConvert.SerializeObject(values);
                var result = "window.Resources = window.Resources || {}; window.Resources.resources = " + serializedValues + ";";

                return JavaScript(result);
            }
            catch (Exception exception)
            {
                // On failure the error goes to ModelState/TempData and null is returned, so no
                // script body is sent.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
                return null;
            }
        }

        #endregion

        #region CorporationPhoto
        #endregion


        #region CorporationBranchPhoto
        /// <summary>
        /// Returns the CreateReport.Logo bytes as a JPEG file when the collection has content,
        /// otherwise null.
        /// </summary>
        public async Task<FileContentResult> CorporationBranchPhoto()
        {
            if (CreateReport.Logo.IsCollectionNullOrEmpty() == false)
                return File(CreateReport.Logo, "image/Jpeg");

            return null;
        }

        #endregion

        #region Week Navigation Buttons

        /// <summary>
        /// Child-only action that fills ViewBag with hrefs and disabled CSS classes for the
        /// previous, current and next week buttons. Each href points at the given action and
        /// controller, with route value w as the week offset.
        /// </summary>
        [ChildActionOnly,AuthorizeUser]
        public ActionResult WeekNavigationButtons(string actionName, string controllerName, int next)
        {
            try
            {
                var name = "w";

                ViewBag.NextButtonWeekDisabledCssClass = "";
                ViewBag.PreviousButtonWeekDisabledCssClass = "disabled";

                // The current-week button is disabled only when next is 0.
                ViewBag.CurrentButtonWeekDisabledCssClass = next == 0 ? "disabled" : "";

                ViewBag.NextButtonWeekHref = "";
                ViewBag.PreviousButtonWeekHref = "";

                // One RouteValueDictionary is reused, and each Url.Action call builds its URL from
                // the values at that moment, so each change must come after the preceding call.
                // Example: next 2 gives current w=0, next w=2 and previous w=1.
                var routeValues = new RouteValueDictionary {{name, 0}};
                ViewBag.CurrentButtonWeekHref = Url.Action(actionName, controllerName, routeValues);

                routeValues[name] = next;
                ViewBag.NextButtonWeekHref = Url.Action(actionName, controllerName, routeValues);

                routeValues[name] = next-1;
                ViewBag.PreviousButtonWeekHref = Url.Action(actionName, controllerName, routeValues);

                // This overrides the earlier disabled class, so at return only the current-week
                // button can be disabled.
                ViewBag.PreviousButtonWeekDisabledCssClass = "";


                return PartialView("~/Views/Partials/WeekNavigationButtons.cshtml");
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Returns the remaining kardex values for id, converted to current-culture digits. They
        /// are taken as of the given date, or with a null date passed to MorMamGetRemainKardexAsync
        /// when date is 0 or negative.
        /// </summary>
        [AjaxOnly,AuthorizeUser,HttpPost]
        public async Task<JsonResult> RemainKardex(int id, int date = 0)
        {
            try
            {
                var onDate = date > 0 ? MD.PersianDateTime.PersianDateTime.Parse(date) : new MD.PersianDateTime.PersianDateTime?();
                var kardex = await this._morMamService.MorMamGetRemainKardexAsync(id, onDate);
                // A null kardex yields "00:00" for both values, and onDate is null in the JSON
                // when no date was given.
                return
                    Json(
                        new
                        {
                            onDate = onDate?.ToShortDateString(),
                            RemainCardex = kardex != null ? kardex.RemainCardexValueFormatted.ToCurrentCultureNumber() : "00:00".ToCurrentCultureNumber(),
                            RemainCardexTime = kardex != null ? kardex.RemainCardexTimeValueFormatted.ToCurrentCultureNumber() : "00:00".ToCurrentCultureNumber()
                        });
            }
            catch (Exception exception)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }
    }
}
