/*
 * Serves employee-management actions: grid data for floating and shift-based employees, saving an
 * edited employee with a parameter table, monthly and yearly calendars of an employee's special
 * days, copying special off days to another employee, and recording an employee's cut status. Each
 * public action carries AuthorizeUser with a permission code. GET actions build a view model from
 * CreateCalendarViewModel and grid data, while POST actions first write through
 * UtilityWrapper.Service and then rebuild the same view. Dates move between Persian (Jalali) and
 * Gregorian form through PersianDateTime, and SaveSpecialEmployeesCalendar is the shared writer
 * behind every calendar save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts;
using AutoMapper;
using System.Threading.Tasks;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.Common;
using Support;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region Floating Type

        [AuthorizeUser(Permissions = new int[] { 1116 })]
        [HttpPost]
        public async Task<JsonResult> FloatingTypeEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Only the Floating work-time code is passed, so the shared grid query returns
            // floating employees alone.
            List<int> workTimeTypes = new List<int>() {
                    Ccu.WorkTimeTypeCode.Floating
                };

            // The caller-control string is built from the employee template and the floating
            // management form permission, and it goes to the base grid method with the paging,
            // search and sort arguments unchanged.
            string callerControl = string.Format(CallerControler.EmployeePersonalInformation,
                Permission.FloatingTypeEmployeeManagementForm);
            return await base.EmployeesGridViewData(workTimeTypes, callerControl, page, searchCriteria, sortingCriteria);
        }

        [AuthorizeUser(Permissions = new int[] { 1116 })]
        [HttpPost]
        public async Task<JsonResult> FloatingInformationEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Passes false as the last flag, whereas LoadEmployeesGridData passes true to the same
            // method for the special-employee pages.
            return await EmployeesInfromationGridViewData(page, searchCriteria, sortingCriteria, false);
        }

        #endregion

        #region Peldavia Employees

        private double GetPeldaviaPresentationFactor(double peldaviaPresentation)
        {
            // Starts from a default read from embedded data, which is returned whenever the switch
            // below finds no matching case.
            double factor = EmbeddedDataReader.ReadDouble(30956);

            // Casting a double to the enum truncates toward zero, so 2.7 and 2.2 both become 2.
            DalnoroDefinitions.PeldaviaPrsntEnumeration presentation = (DalnoroDefinitions.PeldaviaPrsntEnumeration)peldaviaPresentation;

            // The enum value is shifted by an offset read from embedded data, so only the six
            // values from that offset upward select one of cases 0 to 5. Example: offset k and
            // input k+3 give case 3.
            switch ((int)presentation - EmbeddedDataReader.ReadInt32(30964))
            {
                case 0:
                    factor = EmbeddedDataReader.ReadDouble(30968);
                    break;
                case 1:
                    factor = EmbeddedDataReader.ReadDouble(30976);
                    break;
                case 2:
                    factor = EmbeddedDataReader.ReadDouble(30984);
                    break;
                case 3:
                    factor = EmbeddedDataReader.ReadDouble(30992);
                    break;
                case 4:
                    factor = EmbeddedDataReader.ReadDouble(31000);
                    break;
                case 5:
                    factor = EmbeddedDataReader.ReadDouble(31008);
                    break;
            }

            return factor;
        }

        private double MapPeldaviaValue(double value)
        {
            // Default result, kept when the input matches none of the six values below.
            double mappedValue = EmbeddedDataReader.ReadDouble(31016);

            // Exact double equality is used, so an input differing from a stored value only by
            // rounding falls through to the default. The first match in this chain wins.
            if (value == EmbeddedDataReader.ReadDouble(31024))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31072);
            }
            else if (value == EmbeddedDataReader.ReadDouble(31032))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31080);
            }
            else if (value == EmbeddedDataReader.ReadDouble(31040))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31088);
            }
            else if (value == EmbeddedDataReader.ReadDouble(31048))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31096);
            }
            else if (value == EmbeddedDataReader.ReadDouble(31056))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31104);
            }
            else if (value == EmbeddedDataReader.ReadDouble(31064))
            {
                mappedValue = EmbeddedDataReader.ReadDouble(31112);
            }

            return mappedValue;
        }

        [AuthorizeUser(Permissions = new int[] { 1115 })]
        public async Task<ActionResult> PeldaviaEmployees()
        {
            // The page's first grid load uses two work-time codes. The POST grid endpoint below
            // adds Pishkar, so later paging or searching can return Pishkar rows as well.
            List<int> workTimeTypes = new List<int>() {
                    Ccu.WorkTimeTypeCode.OneShift,
                    Ccu.WorkTimeTypeCode.ThreeShift
                };

            string callerControl = string.Format(CallerControler.EmployeePersonalInformation,
                Permission.PeldaviaEmployeeManagementForm);
            
            // Calls the overload without paging arguments, which gives the initial grid shown with
            // the page.
            MdsKnockoutGridViewModel gridInformation =  await EmployeesGridViewData(workTimeTypes, callerControl);

            EmployeesManagementViewModel model = new EmployeesManagementViewModel
            {
                EditForm = new EmployeeInformationViewModel(),
                GridInformation = gridInformation,
                SearchBox = new SearchBoxViewModel
                {
                    SearchCriteria = new EmployeeSearchCriteria(),
                    ExpandSearchBox = false,
                    IsActiveStatus = true
                }
            };

            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 1115 })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> PeldaviaEmployees(EmployeePeldaviaManagementModel model, string command)
        {
            // The business object is built with the caller's role-to-employee access map. Only the
            // modal-closing behaviour below is set on it before saving.
            Business business = new PeldaviaPreEmploymentProcess(RoleNumbersAndTheirAccessibleEmployees);

            switch (command)
            {
                // Accept and Add close the modal only when EmployeeNumber is 0, that is, for a new
                // employee. Ok closes it every time, and any other command leaves the default
                // behaviour.
                case nameof(EmployeesModalTemplateViewModel.AcceptCommand):
                case nameof(EmployeesModalTemplateViewModel.AddCommand):
                    if (model.EditForm.EmployeeNumber == 0)
                    {
                        business.DoAfterSuccessAction = WindowHandling.ModalShouldBeClosed;
                    }

                    break;
                case nameof(EmployeesModalTemplateViewModel.OkCommand):
                    business.DoAfterSuccessAction = WindowHandling.ModalShouldBeClosed;
                    break;
                default:
                    break;
            }

            // The log entry uses the transaction type from the form, cast to TransactionTypes, so
            // the form must supply a value valid for that enum.
            ReportingInformationForLog reportingInformationForLog =
                UserActionTracking.PrepareInformationForReport("", HttpContext.Request, (TransactionTypes)model.EditForm.TransactionType, null);

            // The first table holds a single rowposition column with one row set to 0. It is
            // followed by the parameter table built below.
            DataSet paramsAsDataSet = new DataSet();
            paramsAsDataSet.Tables.Add(new DataTable());
            paramsAsDataSet.Tables[0].Columns.Add("rowposition", typeof(int));
            paramsAsDataSet.Tables[0].Rows.Add(0);

            DataTable dataTable = new DataTable();
            // The parameter table gets exactly one row. It carries the caller's permissions and
            // workplaces as byte arrays, plus status flags stored as sbyte.
            dataTable.Columns.Add("RolePermissions", typeof(byte[]));
            dataTable.Columns.Add("WorkplaceNumbers", typeof(byte[]));
            dataTable.Columns.Add("PublicActiveStatus", typeof(sbyte));
            dataTable.Columns.Add("ForcePasswordChangeManagement", typeof(sbyte));
            dataTable.Columns.Add("MobileNumberForUpdatingPassword", typeof(Decimal));
            dataTable.Columns.Add("ParameterValue", typeof(sbyte));

            DataRow dataRow = dataTable.NewRow();

            dataRow["RolePermissions"] = Miscellaneous.ConvertPermissionListToBytes(UserInformationHandling.GetPermissions(RolePermissions));
            dataRow["WorkplaceNumbers"] =
                Miscellaneous.ConvertWorkplaceListToBytes(UserInformationHandling.GetWorkplaceNumbers(RolePermissions));

            dataRow["PublicActiveStatus"] = Ccu.PublicActiveStatus.ActiveValue;
            // The cast to bool throws if the column value is DBNull or not a Boolean, because the
            // row was just created.
            dataRow["ForcePasswordChangeManagement"] = (bool)dataRow[DatabaseTypeDefinitions.ForcePasswordChangeManagement] ? 1 : 0;

            long mobileNumberForUpdatingPassword;
            // The mobile number is stored only when forced password change is on and MobileNumber
            // parses as a long. Otherwise the column is DBNull. Parsing drops leading zeros, for
            // example "09121234567" becomes 9121234567.
            if (Convert.ToBoolean(dataRow["ForcePasswordChangeManagement"]) &&
                long.TryParse(model.EditForm.MobileNumber, out mobileNumberForUpdatingPassword))
            {
                dataRow["MobileNumberForUpdatingPassword"] = (decimal)mobileNumberForUpdatingPassword;
            }
            else
            {
                dataRow["MobileNumberForUpdatingPassword"] = DBNull.Value;
            }

            long validateBoundaryWageRetValue;
            // The workplace is marked valid only when all three hold: boundary wage is set,
            // PeldaviaWage parses as a long, and the workplace number starts with the valid-marker
            // value.
            if (!(model.EditForm.IsBoundaryWage && long.TryParse(model.EditForm.PeldaviaWage, out validateBoundaryWageRetValue)
                && model.EditForm.WorkplaceNumber.ToString().StartsWith(Constants.ParameterValue.WorkplaceBoundaryWageIsValid)))
            {
                dataRow["ParameterValue"] = Constants.ParameterValue.WorkplaceBoundaryWageIsNotValid;
            }
            else
            {
                dataRow["ParameterValue"] = Constants.ParameterValue.WorkplaceBoundaryWageIsValid;
            }

            // The row is added only after every column is set, and the table is appended as the
            // second table of the DataSet passed to SavingIntoDB.
            dataTable.Rows.Add(dataRow);

            paramsAsDataSet.Tables.Add(dataTable);

            // An empty string is passed as the second argument to both SavingIntoDB and the log
            // preparation above.
            return await SavingIntoDB(model.EditForm, "", business, command, reportingInformationForLog,
                paramsAsDataSet);
        }

        [AuthorizeUser(Permissions = new int[] { 1115 })]
        [HttpPost]
        public async Task<JsonResult> PeldaviaEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Adds Pishkar to the two codes used by the GET action, so this endpoint's results
            // span three work-time types.
            List<int> workTimeTypes = new List<int>() {
                    Ccu.WorkTimeTypeCode.OneShift,
                    Ccu.WorkTimeTypeCode.ThreeShift,
                    Ccu.WorkTimeTypeCode.Pishkar
                };

            string callerControl = string.Format(CallerControler.EmployeePersonalInformation,
                Permission.PeldaviaEmployeeManagementForm);

            return await base.EmployeesGridViewData(workTimeTypes, callerControl, page, searchCriteria, sortingCriteria);
        }

        #endregion

        #region Special Employees

        private async Task<MdsKnockoutGridViewModel> LoadEmployeesGridData(int page = 1, string searchCriteria = "",
            string sortingCriteria = "")
        {
            // Defaults to page 1 with empty search and sort, and passes true as the flag where the
            // floating endpoint passes false.
            return await EmployeesInfromationGridViewData(page, searchCriteria, sortingCriteria,
                true);
        }

        [AuthorizeUser(Permissions = new int[] { 1412 })]
        public async Task<ActionResult> SpecialEmployeesMonthlyCalendar(int id = default, int y = default, int m = default)
        {
            // Stays empty unless all route values are given, and CreateCalendarViewModel receives
            // it by ref and may change it.
            string calendarType = "";

            int employeeNumber = id;

            DateTime dateOfCalendar = DateTime.Now;

            PersianDateTime persianDateTime = new PersianDateTime(dateOfCalendar);

            int _year = persianDateTime.Year;

            int _month = persianDateTime.Month;

            // All three values (y, m and id) must be non-zero before the requested month replaces
            // the current Persian month. Otherwise the current month is shown and nothing is
            // saved.
            if (y != default && m != default && employeeNumber != default)
            {
                _year = y;

                _month = m;

                calendarType = "SpecialEmployeeFilled";

                // Saves with includeHolidays false, using a model that carries only the employee
                // number and a DateValue built as "m/01/y". Example: y=1402 and m=5 give
                // "5/01/1402".
                await SaveSpecialEmployeesCalendar(
                    new SpecialEmployeesCalendarViewModel { EmployeeNumber = employeeNumber, DateValue = $"{m}/01/{y}" }, employeeNumber, y, m, false);
            }

            CalendarViewModel calendarModel = CreateCalendarViewModel(employeeNumber, _year, _month, "specialEmployeeMonthly",
                ViewAndResponseData.DataSource, ref calendarType);

            MdsKnockoutGridViewModel gridInformation =  await LoadEmployeesGridData();

            SpecialEmployeesCalendarViewModel model = new SpecialEmployeesCalendarViewModel()
            {
                EditForm = new EmployeeIsSpecialViewModel(),

                CalendarModel = calendarModel,

                GridInformation = gridInformation,

                SearchBox = new SearchBoxViewModel()
                {
                    SearchCriteria = new EmployeeSearchCriteria(),
                    ExpandSearchBox = false,
                    IsActiveStatus = true
                }
            };

            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 1412 })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SpecialEmployeesMonthlyCalendar(SpecialEmployeesCalendarViewModel model)
        {
            // The posted Persian date only decides the year and month. Its day is ignored because
            // the save and the calendar both work on whole months.
            DateTime dateOfCalendar = model.EditForm.DateValue.ConvertPersianDateToDateTime();

            PersianDateTime persianDateTime = new PersianDateTime(dateOfCalendar);
            // Number of days in the posted Persian month, used to give the calendar's end
            // position.
            int num_days = persianDateTime.GetMonthDays(persianDateTime.Year, persianDateTime.Month);

            await SaveSpecialEmployeesCalendar(model, model.EditForm.EmployeeNumber, persianDateTime.Year, persianDateTime.Month, model.LightUp);

            // The calendar spans StartWeek to StartWeek plus the month's day count. Example:
            // StartWeek 3 in a 30-day month gives 3 to 33. CalendarType comes back through ref on
            // the posted model.
            CalendarViewModel calendarModel = CreateCalendarViewModel(model.EditForm.EmployeeNumber, persianDateTime.Year,
                persianDateTime.Month, "specialEmployeeMonthly", ViewAndResponseData.DataSource,
                ref model.CalendarModel.CalendarType, model.CalendarModel.StartWeek, num_days + model.CalendarModel.StartWeek);

            model.CalendarModel = calendarModel;

            MdsKnockoutGridViewModel gridInformation = await LoadEmployeesGridData();

            model.GridInformation = gridInformation;

            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 1412 })]
        public async Task<ActionResult> SpecialEmployeesYearlyCalendar(int id = default, int y = default)
        {
            string calendarType = "";

            int employeeNumber = id;

            DateTime dateOfCalendar = DateTime.Now;

            PersianDateTime persianDateTime = new PersianDateTime(dateOfCalendar);

            int _year = persianDateTime.Year;

            // Only the year and calendar type change when both y and id are set. Unlike the
            // monthly GET, nothing is saved here.
            if (y != default && employeeNumber != default)
            {
                _year = y;

                calendarType = "SpecialEmployeeFilled";
            }

            // Passes employee number default and month 0, so the calendar is built for the year
            // rather than for one employee and month.
            CalendarViewModel calendarModel = CreateCalendarViewModel(default, _year, 0, "specialEmployeeYearly", ViewAndResponseData.DataSource, ref calendarType);

            MdsKnockoutGridViewModel gridInformation = await LoadEmployeesGridData();

            SpecialEmployeesCalendarViewModel model = new SpecialEmployeesCalendarViewModel()
            {
                EditForm = new EmployeeIsSpecialViewModel(),

                CalendarModel = calendarModel,

                GridInformation = gridInformation,

                SearchBox = new SearchBoxViewModel()
                {
                    SearchCriteria = new EmployeeSearchCriteria(),
                    ExpandSearchBox = false,
                    IsActiveStatus = true
                }
            };

            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 1412 })]
        [HttpPost]
        [AjaxOnly]
        public async Task<ActionResult> CopySpecialEmployeesYearlyCalendar(int SourceEmployeeNumber, 
            int DestinationEmployeeNumber, string DateForStartCopy)
        {
            string destinationEmployeeName = "";

            // The bound is worked out as follows. Add one year, then step back to day 1 of that
            // month. Example: 1402/05/17 becomes 1403/05/17 and then 1403/05/01, despite the
            // variable's name.
            PersianDateTime lastDayOfMonthInPeriod = new PersianDateTime(DateForStartCopy.ConvertPersianDateToDateTime());
            lastDayOfMonthInPeriod = lastDayOfMonthInPeriod.AddYears(1);

            lastDayOfMonthInPeriod = lastDayOfMonthInPeriod.AddDays(-lastDayOfMonthInPeriod.Day + 1);

            DateTime lastDayOfMonthInPeriodAsDateTime = lastDayOfMonthInPeriod.ConvertPersianDateToDateTime();

            // Looks up the destination employee with the active status. An empty first table means
            // the employee does not exist, and nothing is copied.
            DataSet retValue = await UtilityWrapper.Service.GetEmployeeInformationAsync_(0, DestinationEmployeeNumber, string.Empty,
                Ccu.PublicActiveStatus.ActiveValue, 0, 0, RolePermissions, ""); 

            if (retValue.Tables[0].Rows.Count > 0)
            {
                // The display name joins the first row's NAME and FAMILY columns with a space.
                destinationEmployeeName = $"{retValue.Tables[0].Rows[0]["NAME"]} {retValue.Tables[0].Rows[0]["FAMILY"]}";

                using (Business business = new BusinessProcessWatchAndWaiting())
                {
                    // Only off days from the server date up to the computed bound are written to
                    // the destination. SourceEmployeeNumber only picks the mode here: 0 gives
                    // Birth and any other value gives Copy.
                    foreach (var item in ((BusinessProcessWatchAndWaiting)business).SpecialOffDays)
                    {
                        if (item.DateValue.ConvertPersianDateToDateTime() >= DateHandling.GetServerDate()
                            && item.DateValue.ConvertPersianDateToDateTime() <= lastDayOfMonthInPeriodAsDateTime)
                        {
                            await UtilityWrapper.Service.EmployeeIsSpecial_(DestinationEmployeeNumber, item.DateValue.ConvertPersianDateToDateTime(),
                                SourceEmployeeNumber == default ? Ccu.OperationModes.Birth : Ccu.OperationModes.Copy);
                        }
                    }
                }
            }
            else
            {
                // When the employee is missing, the name stays empty, so the JSON message below
                // carries no name.
                warningMessage = UserInterfaceMessages.GetMessage(UserInterfaceMessages.EmployeeNotExist);
            }

            // The same formatted name is stored in ViewData and TempData and returned as the JSON
            // message.
            ViewData["Message"] = TempData["Message"] = destinationEmployeeName.PutParanthesesAroundIfItHasValue();
            
            return Json(new { message = (string)ViewData["Message"] });
        }

        [AuthorizeUser(Permissions = new int[] { 1412 })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SpecialEmployeesYearlyCalendar(SpecialEmployeesCalendarViewModel model)
        {
            DateTime dateOfCalendar = model.EditForm.DateValue.ConvertPersianDateToDateTime();

            PersianDateTime persianDateTime = new PersianDateTime(dateOfCalendar);

            // Month 0 puts SaveSpecialEmployeesCalendar into whole-year mode, and LightUp is
            // passed as includeHolidays.
            await SaveSpecialEmployeesCalendar(model, model.EditForm.EmployeeNumber, persianDateTime.Year, 0, model.LightUp);

            // Rebuilt with employee number default and month 0, matching the yearly GET. The
            // posted calendar type is updated by ref.
            CalendarViewModel calendarModel = CreateCalendarViewModel(default, persianDateTime.Year, 0, "specialEmployeeYearly", 
                ViewAndResponseData.DataSource, ref model.CalendarModel.CalendarType);

            model.CalendarModel = calendarModel;

            MdsKnockoutGridViewModel gridInformation = await LoadEmployeesGridData();

            model.GridInformation = gridInformation;

            return View(model);
        }

        private async Task SaveSpecialEmployeesCalendar(SpecialEmployeesCalendarViewModel model, int employeeNumber, int year, int month, bool includeHolidays)
        {
            // A year or month of 0 is sent as an empty string. The other arguments are empty
            // filters plus 1 and Int32.MaxValue.
            DataSet dataSet = await UtilityWrapper.Service.GetOffDaysInformationAsync_(year == default ? string.Empty : year.ToString(),
                month == default ? string.Empty : month.ToString(), "", "", "", "", "", 1, Int32.MaxValue, RolePermissions);

            foreach (var dataRow in dataSet.Tables[0].AsEnumerable())
            {
                // Rows whose State is Deleted have the employee's entry for that date removed
                // before the day-by-day rewrite below.
                if ((DateHandling.DateInformationState)dataRow["State"] == DateHandling.DateInformationState.Deleted)
                {
                    await UtilityWrapper.Service.DelDateInformationAsync_(employeeNumber, (DateTime)dataRow["DATE"]);
                }
            }

            // A month of 0 (yearly mode) starts at month 1 and the loop below covers the whole
            // year; otherwise it covers only the days of that single month.
            PersianDateTime persianDateTime = new PersianDateTime(year, month == default ? 1 : month, 1);

            // The loop starts at the Gregorian date of Persian day 1 of the month, or of month 1
            // in yearly mode.
            DateTime StartMonthDateValue = persianDateTime.ToDateTime();

            // The end is inclusive. For a month it is day 1 plus the month's day count minus 1, so
            // a 31-day month covers 31 dates. For a year it is one Persian year later minus a day.
            for (var date = StartMonthDateValue; 
                date <= (month == default ? persianDateTime.AddYears(1).ToDateTime().AddDays(-1) :
                StartMonthDateValue.AddDays(persianDateTime.GetMonthDays(persianDateTime.Year,
                persianDateTime.Month) - 1));
                date = date.AddDays(1))
            {
                // The checks run in order. A date in Dates is special. In monthly mode with
                // includeHolidays, every other date is not special. Otherwise a date in
                // ReadOnlyDates is special. Dates are matched by their ToLongDateString text, so
                // this depends on the server culture.
                int isSpecial = model.Dates.Contains(date.ToLongDateString()) ? VariableHelper.Yes :
                                (includeHolidays && month != VariableHelper.Zero) ? VariableHelper.No
                                : model.ReadOnlyDates.Contains(date.ToLongDateString()) ? VariableHelper.Yes :  VariableHelper.No;

                // Every day in the range is written. A result equal to 1 uses Birth mode, and
                // anything else uses Delete, so days not selected are cleared.
                await UtilityWrapper.Service.EmployeeIsSpecial_(employeeNumber, 
                    date, isSpecial == 1 ? Ccu.OperationModes.Birth : Common.Ccu.OperationModes.Delete);
            }
        }

        #endregion

        #region Employee Cut

        [AuthorizeUser(Permissions = new int[] { 1119 })]
        public async Task<ActionResult> CutEmployees(int id = default, int st = default)
        {
            string calendarType = "";

            int employeeNumber = id;

            DateTime dateOfCalendar = DateTime.Now;

            PersianDateTime persianDateTime = new PersianDateTime(dateOfCalendar);

            int _year = persianDateTime.Year;

            int _month = persianDateTime.Month;
            
            // A non-zero id records a cut for that employee on today's date before the calendar is
            // built. st picks the calendar type: it is compared with Employee.CutType, and any
            // other value gives the owner-cut type.
            if(id != default)
            {
                calendarType = st == Employee.CutType ? "CutEmployeeFilled" : "OwnerCutFilled";

                await SetEmployeeCutStatus(new EmployeeIsCutViewModel
                {
                    EmployeeNumber = employeeNumber,
                    DateValue = persianDateTime.ConvertPersianDateToDateTime()
                });
            }

            List<int> workTimeTypes = new List<int>() {
                    Ccu.WorkTimeTypeCode.OneShift,
                    Ccu.WorkTimeTypeCode.ThreeShift
                };

            string callerControl = string.Format(CallerControler.EmployeePersonalInformation,
                Permission.PeldaviaEmployeeManagementForm);

            // The calendar is always for the current Persian year and month, whatever id is.
            CalendarViewModel calendarModel = CreateCalendarViewModel(employeeNumber, _year, _month, "cutEmployeeMonthly", ViewAndResponseData.DataSource, ref calendarType);

            // Uses the same two work-time codes and Peldavia caller control as the Peldavia
            // employees page.
            MdsKnockoutGridViewModel gridInformation = await EmployeesGridViewData(workTimeTypes, callerControl);

            EmployeesCalendarViewModel model = new EmployeesCalendarViewModel()
            {
                EditForm = new EmployeeIsCutViewModel(),

                CalendarModel = calendarModel,

                GridInformation = gridInformation,

                SearchBox = new SearchBoxViewModel()
                {
                    SearchCriteria = new EmployeeSearchCriteria(),
                    ExpandSearchBox = false,
                    IsActiveStatus = true
                },
            };

            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 1119 })]
        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> CutEmployees(EmployeeIsCutViewModel model)
        {
            // TempData is returned as JSON after the cut is saved, so any message placed there
            // during the save reaches the client.
            await SetEmployeeCutStatus(model);

            return await Task.Run(() => Json(TempData, JsonRequestBehavior.AllowGet));
        }

        [AuthorizeUser(Permissions = new int[] { 1119 })]
        [HttpPost]
        public async Task<JsonResult> GetCutEmployees(int id, int st)
        {
            // The in/out type is Cut offset by st, and the date is PersianCalendarUtility.Date
            // converted to DateTime.
            DataSet dataSet = await UtilityWrapper.Service.GetEmployeesCutAsync_(id, PersianCalendarUtility.Date.ConvertPersianDateToDateTime(), Ccu.OperationModes.Birth,
                Ccu.InOutTypeCode.Cut + st, RolePermissions);

            // Only the table named by DtoInOut.DtoName is mapped to EmployeesInOutInfo rows for
            // the client.
            return await Task.Run(() => Json(new { obj = dataSet.Tables[DtoInOut.DtoName].GridMapped<EmployeesInOutInfo>() }, JsonRequestBehavior.AllowGet));
        }

        private async Task SetEmployeeCutStatus(EmployeeIsCutViewModel model)
        {
            // Each cut is added with Thursday and Friday weekday codes and an empty property
            // value. Only the employee number and date come from the model.
            await UtilityWrapper.Service.AddNewEmployeeCutAsync_(model.EmployeeNumber, model.DateValue, 
                Ccu.JalaliWeekDay.Thursday, Ccu.JalaliWeekDay.Friday, Ccu.EmployeeProperty.EmptyPropertyValue);
        }

        #endregion
    }
}
