/*
 * Serves the employee list pages, their paged grid data and the shift-changing actions behind
 * them, plus one JSON lookup of an employee's yearly work-time summary. Each GET page builds an
 * initial model and each POST does the work and answers with JSON or the same view. The
 * GridViewData endpoints call private Build*GridAsync helpers, and most data calls create a fresh
 * employee service through EmployeeFactory.CreateEmployeeWithSecurity(DataProvider). The
 * shift-moving actions open a unit-of-work service transaction and commit it only on paths that
 * reach the end of their insert block. The fixed-kar and jobran actions turn the configured daily
 * work time into minutes and compare each shift day's attendance against it before inserting
 * correction records.
 */
using Dalnoro.Common;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        /// <summary>
        /// Validates the card request with its data annotations and returns camel-case JSON.
        /// Invalid input fills Error and leaves Success at its default. Valid input may have YearNo
        /// replaced, then asks for one employee's summary and returns a list of zero or one
        /// employees with Success set to true.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetEmployeeWithoutSecurity(CardRequest request)
        {
            var response = new CardResponse();
            var errors = new System.Collections.Generic.Dictionary<string, string>();
            var context = new ValidationContext(request, serviceProvider: null, items: null);

            var results = new System.Collections.Generic.List<ValidationResult>();
            // With validateAllProperties true, every annotation on the request is checked, not
            // only Required.
            var isValid = Validator.TryValidateObject(request, context, results, validateAllProperties: true);
            if(isValid==false)
            {
                // Each validation message is passed through HandleErrorMessages into the shared
                // errors dictionary, which then becomes the response's Error.
                foreach (var val in results)
                    errors.HandleErrorMessages(val.ErrorMessage);

                response.Error = errors;
            }
            else
            {
                var appSetting = ConfigurationManager.AppSettings;


                var today = DateTime.Today;
                var dateInt = today.ToInt();
                // The year sent by the client is overwritten unless the SystemForWorkShift setting
                // equals "CLArchive" exactly. A missing setting reads as null, is not equal, and
                // so also triggers the override.
                if (appSetting["SystemForWorkShift"] != "CLArchive")
                {
                    // Dates below the threshold take the year of their Persian conversion. Larger
                    // ones use integer arithmetic: 99990301 gives (69990301 / 10000) + 1398 = 6999
                    // + 1398 = 8397.
                    request.YearNo = dateInt < 99990301 ? dateInt.ToPersianDate().Year : ((dateInt.ToInt() - 30000000) / 10000) + 1398;
                }

                var employees = new List<AllEmployeesList> { };
                // The lookup takes the employee id as a string together with the possibly
                // overridden year.
                var employee = await EmployeeFactory.CreateEmployeeWithSecurity(this.DataProvider).GetEmployeesWorkTimeSummaryReportAsync(request.EmployeeId.ToString(), request.YearNo);

                // A null summary sets a localized not-found error but still falls through, so the
                // response carries an empty list with Success true.
                if(employee==null)
                {
                    errors.HandleErrorMessages("مشخصات کارت ورودخروج پیدا نشد لطفا مشخصات ورودی را جهت جستجو بررسی نمایید");
                    response.Error = errors;
                }
                else
                {
                    employees.Add(employee);
                }

                response.Employees = employees;
                // Success is true on the not-found path as well, so callers must check Error to
                // tell the two cases apart.
                response.Success = true;
            }


            return new JsonCamelCaseResult(
            response,
            JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the special-calendar page model with the calendar years and the editor button
        /// settings. Both settings are stored as strings of hash-code values, and the button event
        /// is first turned into a character.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { Resource.SpecialCalendarEmployessShow })]
        public async Task<ActionResult> SpecialCalendarEmployees()
        {
            var workShiftService = ServiceFactory.CreateWorkShiftService(this.DataProvider);
            var performanceDefinitionModel = new SpecialCalendarEmployeesManagementModel
            {
                YearNoList = await workShiftService.GetCalendarYearsAsync(include: WorkShiftHelper.GetCalendarYearsQueryIncludes()),
                SelectedButtonEvent = (Convert.ToChar(Language.EditorButtonsCloseEventAction.GetHashCode()).ToString()).ToString(),
                SelectedCloseActionButton = (CloseActionButtonType.Refresh.GetHashCode()).ToString(),
            };

            return View(performanceDefinitionModel);
        }

        /// <summary>
        /// The POST ignores command and only refills YearNoList, which is not posted back, before
        /// showing the same view again.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.SpecialCalendarEmployessShow })]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SpecialCalendarEmployees(SpecialCalendarEmployeesManagementModel model, string command)
        {
            var workShiftService = ServiceFactory.CreateWorkShiftService(this.DataProvider);
            model.YearNoList = await workShiftService.GetCalendarYearsAsync(include: WorkShiftHelper.GetCalendarYearsQueryIncludes());
                
            return View(model);
            
        }

        /// <summary>
        /// Pages the employees visible to the current user with the search filter, sort order and
        /// includes built by EmployeeHelper. The default page is 1 and the criteria default to
        /// empty strings. Item2 and then Item1 of the paged tuple are handed to the grid helper
        /// together with the page number.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildSpecialCalendarGridAsync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var employeePaged = await EmployeeFactory.CreateEmployeeWithSecurity(this.DataProvider).GetPageEmployeeScopeSecurityAsync(
                where: EmployeeHelper.GetPageEmployeeScopeSecurityWhere(searchCriteria),
                orderBy: EmployeeHelper.GetPageEmployeeScopeSecurityOrderBy(sortingCriteria),
                include: EmployeeHelper.GetPageEmployeeScopeSecurityIncludes(),
                currentPageNumber: page);

            return MdsKnockoutGridViewHelper.InitialGridViewModel(employeePaged.Item2, employeePaged.Item1, page);
        }

        /// <summary>
        /// Accepts only POST, yet serializes with AllowGet. The grid client sends the page, search
        /// and sort strings straight to the builder.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.SpecialCalendarEmployessShow })]
        public async Task<JsonResult> SpecialCalendarEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await BuildSpecialCalendarGridAsync(page, searchCriteria, sortingCriteria);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies employees' shifts into the selected calendar year. It first gets the new shift
        /// list, then inside one transaction inserts header rows, and then, for each employee,
        /// pairs the first old shift found with the new one. The JSON success flag is derived at
        /// the end by comparing the result text with the save-success message.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> EmpShiftMoveToNextYearAsync(EmpShiftMoveToNextYearViewModel model)
        {
            string result = string.Empty;

            // Insert
            {
                var toYearNo = model.SelectCalendarYearNo;

                var newEmployeeShiftList = await
                    this.WorkShiftSecurityService.GetNewEmployeeShiftListAsync(toYearNo, model.SelectedId);

                // A null or empty Error collection counts as success; otherwise the first error
                // message becomes the result and nothing is inserted.
                if ((newEmployeeShiftList.Error == null) || (!newEmployeeShiftList.Error.Any()))
                {
                    // An empty new-shift list is reported as a duplicated calendar and returns
                    // before any transaction is opened.
                    if ((newEmployeeShiftList.NewShiftEmployeeDataList == null) || (!newEmployeeShiftList.NewShiftEmployeeDataList.Any()))
                    {
                        result = Language.DuplicatedCalendarForSelectedYears;
                        return Json(new { success = false, message = result });
                    }

                    // The using declaration disposes the transaction at method exit, so every
                    // early return below leaves it uncommitted.
                    using var serviceTransaction = EmployeeFactory.GetUnitOfWork(this.DataProvider).GetServiceTransaction();

                    // Inserts the header rows for the whole list in one call, passing the
                    // EmployeeSpecialWorkShift grant type as an int.
                    var insertHeaderEmpDailyShiftResult =
                        await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).InsertFromNewDailyShiftCalendarYearNoListAsync(
                            newEmployeeShiftList, Convert.ToInt32(GrantType.EmployeeSpecialWorkShift));

                    if ((insertHeaderEmpDailyShiftResult.Error == null) || (!insertHeaderEmpDailyShiftResult.Error.Any()))
                    {
                        foreach (var newEmployeeShiftData in newEmployeeShiftList.NewShiftEmployeeDataList)
                        {
                            // Looks up each employee's existing shifts by employee number. Only
                            // the first returned item is used.
                            var (items, total) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetOldEmployeeShiftListAsync(
                                EmployeeHelper.GetEmployeeScopeWhere(newEmployeeShiftData.EmployeeNo),
                                include: EmployeeHelper.GetEmployeeScopeIncludes());

                            if ((items != null) && (items.Any()))
                            {
                                var item = items.First();

                                // The old-shift descriptor pairs that item's first working date,
                                // as an int, with the requested source shift code.
                                var oldEmployeeShiftData = new OldEmployeeShiftData
                                {
                                    FirstWorkingDateInt = item.FirstWorkingDate.ToInt(),
                                    EmployeeNo = newEmployeeShiftData.EmployeeNo,
                                    FromShiftCode = newEmployeeShiftData.FromShiftCode,
                                };

                                // Copies only the four shift-transfer fields from the service's
                                // entry into a new object for the insert call.
                                var newEmployeeShiftData1 = new NewEmployeeShiftData
                                {
                                    FromShiftCode = newEmployeeShiftData.FromShiftCode,
                                    EmployeeNo = newEmployeeShiftData.EmployeeNo,
                                    FromDateInt = newEmployeeShiftData.FromDateInt,
                                    ToShiftCode = newEmployeeShiftData.ToShiftCode,
                                };

                                var result1 = await
                                    EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).InsertEachOldShiftToEachNewShiftAsync(
                                        item, oldEmployeeShiftData, newEmployeeShiftData1);
                            }
                            else
                            {
                                // One employee without an old shift stops the whole loop with a
                                // failure response. Rows already inserted in this request are
                                // never committed.
                                result = Language.NotFoundOldEmployeeShift;
                                return Json(new { success = false, message = result });
                            }
                        }

                        result = Language.NewShiftRequestSaveSuccess;
                    }
                    else
                    {
                        // Reports only the first error returned by the header insert.
                        result = insertHeaderEmpDailyShiftResult.Error.FirstOrDefault().ErrorMessage;
                    }

                    // Commit runs after both the success branch and the header-error branch.
                    serviceTransaction.Commit();
                }
                else
                {
                    result = newEmployeeShiftList.Error.FirstOrDefault().ErrorMessage;
                }
            }

            // Success is decided by string equality with the save-success message, so any other
            // result text, including an error, yields success false.
            return Json(
                result == Language.NewShiftRequestSaveSuccess
                    ? new { success = true, message = result } : new { success = false, message = result });
        }

        /// <summary>
        /// Uses the same paged scope query as the special-calendar grid: the same where, orderBy
        /// and include builders, and page numbering.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildSysActiveGridAsync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var employeePaged = await EmployeeFactory.CreateEmployeeWithSecurity(this.DataProvider).GetPageEmployeeScopeSecurityAsync(
                where: EmployeeHelper.GetPageEmployeeScopeSecurityWhere(searchCriteria),
                orderBy: EmployeeHelper.GetPageEmployeeScopeSecurityOrderBy(sortingCriteria),
                include: EmployeeHelper.GetPageEmployeeScopeSecurityIncludes(),
                currentPageNumber: page);

            return MdsKnockoutGridViewHelper.InitialGridViewModel(employeePaged.Item2, employeePaged.Item1, page);
        }

        /// <summary>
        /// Today's Persian date string is converted to an ISO date and used as both start and end
        /// of the default range.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { Resource.SpecificShiftEmployessShow })]
        public async Task<ActionResult> SysActiveEmployees()
        {
            var todayISODate = DateTimeHelper.PersianToIsoDate(DateTime.Now.ToPersianDateStringQ());
            var model = new SysActiveEmployeesManagementModel()
            {
                StartDate = todayISODate,
                EndDate = todayISODate,
            };

            return View(model);
        }

        /// <summary>
        /// Moves matching employees from one shift to another. Work happens only when
        /// SystemForWorkShift matches the CLArchive name, compared case-insensitively. Otherwise
        /// result stays empty and the response is success false.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { Resource.SpecificShiftEmployessShow })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> SysActiveEmployees(SysActiveEmployeesManagementModel model)
        {
            string result = string.Empty;
            bool isFixed = false;

            // Comparing with zero means the values are equal apart from case.
            if (string.Compare(SystemForWorkShift, Language.SystemWorkShiftCLArchive, StringComparison.OrdinalIgnoreCase) == 0)
            {
                string message = string.Empty;
                System.Collections.Generic.Dictionary<string, string> errors = new System.Collections.Generic.Dictionary<string, string>();
                ValidationContext context = new ValidationContext(model, serviceProvider: null, items: null);
                var results = new System.Collections.Generic.List<ValidationResult>();
                var isValid = Validator.TryValidateObject(model, context, results, validateAllProperties: true);

                // 1.
                if (isValid)
                {
                    // 2. Insert
                    var copyDailyShiftToOtherWorkShiftList = DecodeCopyDailyShiftToOtherWorkShiftList(model.CopyDailyShiftToOtherWorkShiftList);
                    // The encoded copy list must decode to at least one entry, or the request
                    // fails before a transaction is opened.
                    if ((copyDailyShiftToOtherWorkShiftList == null) || (!copyDailyShiftToOtherWorkShiftList.Any()))
                    {
                        result = Language.CopyDailyShiftToOtherWorkShiftListNotFound;
                        return Json(new { success = false, message = result });
                    }

                    using var serviceTransaction = EmployeeFactory.GetUnitOfWork(this.DataProvider).GetServiceTransaction();

                    // Old shifts are filtered by source shift, target shift, RayanId and first
                    // working date, all taken from the posted model.
                    var (items, total) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetOldEmployeeShiftListAsync(
                        EmployeeHelper.GetOldEmployeeShiftListWhere(model.FromShiftCode, model.ToShiftCode, model.RayanId, model.FirstWorkingDate),
                        include: EmployeeHelper.GetEmployeeScopeIncludes());

                    if ((items != null) && (items.Any()))
                    {
                        // One old-shift descriptor, built from the model's date and source shift,
                        // is shared by every item in the loop.
                        var oldEmployeeShiftData = new OldEmployeeShiftData
                        {
                            FirstWorkingDateInt = model.FirstWorkingDate.ToInt(),
                            FromShiftCode = model.FromShiftCode,
                        };
                        foreach (var item in items)
                        {
                            // Each new-shift descriptor takes the item's current shift code and
                            // first working date, and sets the model's target shift.
                            var newEmployeeShiftData = new NewEmployeeShiftData
                            {
                                FromShiftCode = item.Shift.ShiftCode,
                                EmployeeNo = item.EmployeeNo,
                                FromDateInt = item.FirstWorkingDate.ToInt(),
                                ToShiftCode = model.ToShiftCode,
                            };

                            var result1 = await
                                EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).InsertEachOldShiftToEachNewShiftAsync(
                                    item, oldEmployeeShiftData, newEmployeeShiftData);
                        }

                        // isFixed is set only after the loop has finished for all items, and it
                        // alone decides the success flag in the response.
                        isFixed = true;
                        message = Language.SpecificShiftEmployeesRequestSaveSuccess;
                    }
                    else
                    {
                        // No matching old shifts returns a failure before Commit is reached.
                        message = Language.NotFoundOldEmployeeShift;
                        return Json(new { success = false, message = message });
                    }

                    serviceTransaction.Commit();
                }
                else
                {
                    // Validation failures are collected into the dictionary, and only the first
                    // entry's value is sent back as the message.
                    foreach (var val in results)
                        errors.HandleErrorMessages(val.ErrorMessage);

                    message = errors.FirstOrDefault().Value;
                }

                result = message;
            }

            return Json(
                isFixed
                    ? new { success = true, message = result } : new { success = false, message = result });
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.SpecificShiftEmployessShow })]
        public async Task<JsonResult> SysActiveEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await BuildSysActiveGridAsync(page, searchCriteria, sortingCriteria);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Unlike the other grids, this one uses the fixed-kar paging query with no include and
        /// builds the model through the controller's own InitialGridViewModel.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildFixKarGridAsync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var employeePaged = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetPageFixKarEmployeeScopeSecurityAsync(
                where: EmployeeHelper.GetPageFixKarEmployeeScopeSecurityWhere(searchCriteria),
                orderBy: EmployeeHelper.GetPageFixKarEmployeeScopeSecurityOrderBy(sortingCriteria),
                currentPageNumber: page);

            return InitialGridViewModel(employeePaged.Item2, employeePaged.Item1, page);
        }

        /// <summary>
        /// The default date range for the page is today to today, in ISO form.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { Resource.KarFixEmployessShow })]
        public async Task<ActionResult> FixKarEmployees()
        {
            var todayISODate = DateTimeHelper.PersianToIsoDate(DateTime.Now.ToPersianDateStringQ());
            var model = new FixKarEmployeesManagementModel()
            {
                StartDate = todayISODate,
                EndDate = todayISODate,
            };

            return View(model);
        }

        /// <summary>
        /// Handles two commands. Deselect appends the chosen RayanIds to the comma-separated
        /// preselected list and redisplays the view. Submit inserts late-excuse fixes and answers
        /// with JSON. Any other command just redisplays the view.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.KarFixEmployessShow })]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> FixKarEmployees(FixKarEmployeesManagementModel model, string command)
        {
            if (command == Language.EmployeeDeselectButton)
            {
                if (model.SelectedSelectList != null)
                {
                    // Each SelectList entry whose RayanId matches a selected value is appended
                    // once, because of the break. With ids 5 and 7 listed and "7" selected, "7,"
                    // is appended. Posting again appends it again.
                    foreach (var itemSelectList in model.SelectList)
                    {
                        foreach (var i in model.SelectedSelectList)
                        {
                            // A selected value that is not numeric makes Convert.ToInt32 throw.
                            if (itemSelectList.RayanId == Convert.ToInt32(i))
                            {
                                model.FixEmployeePreselectedList += itemSelectList.RayanId + ",";
                                break;
                            }
                        }
                    }
                }
            }
            else if (command == Language.SubmitLabel)
            {
                bool isCreated = false;
                var message = string.Empty;
                if (string.IsNullOrWhiteSpace(model.FixEmployeePreselectedList))
                {
                    message = Language.EmployeeNotFoundForFix;
                    return Json(new { success = false, message = message });
                }

                // The id list is split on commas and blank segments are skipped, so "5,7," yields
                // [5, 7].
                var deslectSplit = model.FixEmployeePreselectedList.Split(',');
                var listSelectedRayanIds = new List<int> { };
                foreach (var s in deslectSplit)
                {
                    if (string.IsNullOrWhiteSpace(s))
                        continue;
                    listSelectedRayanIds.Add(Convert.ToInt32(s));
                }

                // Narrows the chosen ids to the employees eligible for fixing within the posted
                // start and end dates.
                IList<OsEmployee> fixEmployeeSelectList;
                (fixEmployeeSelectList, _) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetFixKarEmployeeForSelectListSecurityAsync(
                    where: EmployeeHelper.GetFixKarEmployeeForSelectListSecurityWhere(model.StartDate, model.EndDate, listSelectedRayanIds));

                if ((fixEmployeeSelectList == null) || (!fixEmployeeSelectList.Any()))
                {
                    message = Language.EmployeeNotFoundForFix;
                    return Json(new { success = false, message = message });
                }

                // KarDailyWorkMin is read as "HH:MM" and turned into minutes: "07:30" gives 7 * 60
                // + 30 = 450.
                int workTimeMin = Convert.ToInt32(this.KarDailyWorkMin.Split(':')[0].ToString()) * 60 + Convert.ToInt32(this.KarDailyWorkMin.Split(':')[1]);
                foreach (var item in fixEmployeeSelectList)
                {
                    IList<OsEmployee> employeeShiftList;
                    (employeeShiftList, _) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetEmployeeShiftListSecurityAsync(
                        where: EmployeeHelper.GetPageEmployeeScopeSecurityWhere(item.RayanId.ToString()),
                        include: EmployeeHelper.GetEmployeeScopeIncludes(),
                        showUnValidItems: true,
                        beginDate: model.StartDate,
                        endDate: model.EndDate);

                    // An employee with no shift rows in the range is skipped and does not change
                    // isCreated.
                    if ((employeeShiftList == null) || (employeeShiftList.Count < 1))
                    {
                        continue;
                    }

                    for (var i = 0; i < employeeShiftList.Count; i++)
                    {
                        // Builds the attendance cartable for each shift row from the first
                        // EmployeeShifts entry's Persian from and to dates.
                        var cartable = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetEmployeeShiftFixedKarCartableSecurityAsync(
                            new EmployeeShiftFixedKarCartableItem()
                            {
                                RayanId = employeeShiftList[i].RayanEmployeeId.ToString(),
                                BeginDate = employeeShiftList[i].EmployeeShifts.FirstOrDefault().FAPersianFromDate,
                                EndDate = employeeShiftList[i].EmployeeShifts.FirstOrDefault().FAPersianToDate,
                            },
                            EmployeeHelper.GetEmployeeScopeOnlyIncludes());

                        int misUseMin = 0;
                        // The hour digits, padded by the helper to three characters, are joined
                        // with the two minute characters and parsed. Here the value only matters
                        // as zero or non-zero.
                        int lateExcuse = IntHelper.ToInt(StringHelper.Zero2LeftJustWithLenght(cartable.TotalLateExcuseHourMin.Substring(0, 2), 3) + cartable.TotalLateExcuseHourMin.Substring(3, 2));

                        // Only days worked short of the quota and with no late excuse get a
                        // record, and the shortfall becomes the excuse. With a quota of 450 and
                        // 400 minutes worked, 50 minutes are formatted.
                        if ((cartable.TotalComingWorkTimeMin < workTimeMin) && (lateExcuse == 0))
                        {
                            var data = new FixKarEmployeeData()
                            {
                                LateExcuseHourMin = DateTimeHelper.MinuteToTimeFormat(workTimeMin - cartable.TotalComingWorkTimeMin),
                                MisUseHourMin = DateTimeHelper.MinuteToTimeFormat(misUseMin),
                                RayanId = cartable.RayanId,
                                NoTransition = cartable.NoTransition,
                                DateInt = cartable.Date.ToInt(),
                            };

                            await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).InsertFixEmployeeAsync(data);
                        }
                    }

                    // Set for every employee that had shift rows, whether or not any day needed a
                    // record.
                    isCreated = true;
                }

                if (isCreated == true)
                {
                    message = Language.KarFixEmployeesSaveSuccess;

                    return Json(
                        new { success = isCreated, message = message });
                }
                else
                {
                    message = Language.EmployeeNotFoundForFix;

                    return Json(new { success = false, message = message });
                }
            }
            
                // Reached for the Deselect command and any command other than Submit.
                return View(model);
            
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.KarFixEmployessShow })]
        public async Task<JsonResult> FixKarEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await BuildFixKarGridAsync(page, searchCriteria, sortingCriteria);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same scope query and grid model construction as the special-calendar and specific-shift
        /// grids.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildJobranGridAsync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var employeePaged = await EmployeeFactory.CreateEmployeeWithSecurity(this.DataProvider).GetPageEmployeeScopeSecurityAsync(
                where: EmployeeHelper.GetPageEmployeeScopeSecurityWhere(searchCriteria),
                orderBy: EmployeeHelper.GetPageEmployeeScopeSecurityOrderBy(sortingCriteria),
                include: EmployeeHelper.GetPageEmployeeScopeSecurityIncludes(),
                currentPageNumber: page);

            return MdsKnockoutGridViewHelper.InitialGridViewModel(employeePaged.Item2, employeePaged.Item1, page);
        }

        /// <summary>
        /// Starts the jobran page with today, in ISO form, as both start and end date.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { Resource.ShiftCorrectionEmployessShow })]
        public async Task<ActionResult> JobranEmployees()
        {
            var todayISODate = DateTimeHelper.PersianToIsoDate(DateTime.Now.ToPersianDateStringQ());
            var model = new JobranEmployeesManagementModel()
            {
                StartDate = todayISODate,
                EndDate = todayISODate,
            };

            return View(model);
        }

        /// <summary>
        /// Works like the fixed-kar submit but records misuse minutes above the quota instead of
        /// shortfalls. It accepts only Ajax and needs the written permission as well as the show
        /// permission. Commands other than Submit redisplay the view.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { Resource.ShiftCorrectionEmployessShow }, NeedAjaxWrittenPermission = true)]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> JobranEmployees(JobranEmployeesManagementModel model, string command)
        {
            if (command == Language.SubmitLabel)
            {
                bool isCreated = false;
                var message = string.Empty;
                if (string.IsNullOrWhiteSpace(model.JobranSelectList))
                {
                    message = Language.EmployeeNotFoundForJobrane;
                    return Json(new { success = false, message = message });
                }

                // Same comma parsing as the fixed-kar submit: blank segments are skipped and each
                // other segment must parse as an int.
                var deslectSplit = model.JobranSelectList.Split(',');
                var listSelectedRayanIds = new List<int> { };
                foreach (var s in deslectSplit)
                {
                    if (string.IsNullOrWhiteSpace(s))
                        continue;
                    listSelectedRayanIds.Add(Convert.ToInt32(s));
                }

                IList<OsEmployee> jobranEmployeeSelectList;
                (jobranEmployeeSelectList, _) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetJobranEmployeeForSelectListSecurityAsync(
                    where: EmployeeHelper.GetJobranEmployeeForSelectListSecurityWhere(model.StartDate, model.EndDate, listSelectedRayanIds));

                if ((jobranEmployeeSelectList == null) || (!jobranEmployeeSelectList.Any()))
                {
                    message = Language.EmployeeNotFoundForJobrane;
                    return Json(new { success = false, message = message });
                }

                // The same "HH:MM" to minutes conversion as in the fixed-kar submit.
                int workTimeMin = Convert.ToInt32(this.KarDailyWorkMin.Split(':')[0].ToString()) * 60 + Convert.ToInt32(this.KarDailyWorkMin.Split(':')[1]);
                foreach (var item in jobranEmployeeSelectList)
                {
                    IList<OsEmployee> employeeShiftList;
                    (employeeShiftList, _) = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetEmployeeShiftListSecurityAsync(
                        where: EmployeeHelper.GetPageEmployeeScopeSecurityWhere(item.RayanId.ToString()),
                        include: EmployeeHelper.GetEmployeeScopeIncludes(),
                        showUnValidItems: true,
                        beginDate: model.StartDate,
                        endDate: model.EndDate);

                    if ((employeeShiftList == null) || (employeeShiftList.Count < 1))
                    {
                        continue;
                    }

                    for (var i = 0; i < employeeShiftList.Count; i++)
                    {
                        var cartable = await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).GetEmployeeShiftFixedKarCartableSecurityAsync(
                            new EmployeeShiftFixedKarCartableItem()
                            {
                                RayanId = employeeShiftList[i].RayanEmployeeId.ToString(),
                                BeginDate = employeeShiftList[i].EmployeeShifts.FirstOrDefault().FAPersianFromDate,
                                EndDate = employeeShiftList[i].EmployeeShifts.FirstOrDefault().FAPersianToDate,
                            },
                            EmployeeHelper.GetEmployeeScopeOnlyIncludes());

                        // For today's row, the current minute is added to the minutes worked. With
                        // a quota of 450, 420 minutes worked and a current minute of 60, temp is
                        // 480.
                        int temp = (cartable.Date.ToInt() == int.Parse(this.TodayInt.ToString()) ? DateTimeHelper.GetCurrentMinute() : 0) + cartable.TotalComingWorkTimeMin;
                        // Misuse is the excess over the quota and is never negative. In the
                        // example, 480 - 450 = 30.
                        int misUseMin = temp > workTimeMin ? temp - workTimeMin : 0;
                        int lateExcuse = IntHelper.ToInt(StringHelper.Zero2LeftJustWithLenght(cartable.TotalLateExcuseHourMin.Substring(0, 2), 3) + cartable.TotalLateExcuseHourMin.Substring(3, 2));

                        // A record is inserted only when the misuse exceeds the parsed late-excuse
                        // value, and its excuse is written as zero minutes.
                        if (misUseMin > lateExcuse)
                        {
                            var data = new FixKarEmployeeData()
                            {
                                LateExcuseHourMin = DateTimeHelper.MinuteToTimeFormat(0),
                                MisUseHourMin = DateTimeHelper.MinuteToTimeFormat(misUseMin),
                                RayanId = cartable.RayanId,
                                NoTransition = cartable.NoTransition,
                                DateInt = cartable.Date.ToInt(),
                            };

                            await EmployeeFactory.CreateEmployeeWithSecurity(DataProvider).InsertFixEmployeeAsync(data);
                        }
                    }

                    // As in the fixed-kar submit, any employee with shift rows marks the request
                    // as created.
                    isCreated = true;
                }

                if (isCreated == true)
                {
                    message = Language.JobranEmployeesSaveSuccess;

                    return Json(
                        new { success = isCreated, message = message });
                }
                else
                {
                    message = Language.EmployeeNotFoundForJobrane;

                    return Json(new { success = false, message = message });
                }
            }
                
            return View(model);

        }

        /// <summary>
        /// Serves the jobran grid pages through the shared scope query builder.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Resource.ShiftCorrectionEmployessShow })]
        public async Task<JsonResult> JobranEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await BuildJobranGridAsync(page, searchCriteria, sortingCriteria);

            return Json(model, JsonRequestBehavior.AllowGet);
        }



    }
}
