/*
 * Builds, for a list of employee codes and a date range, one work-data record per employee for
 * hourly work calculation. Each record holds every day's calendar entry, day type, MorMam entry
 * and data files. CalculateHourlyWork takes a lock, stores the request in fields and clears the
 * per-call caches. PrepareEmployeesWorkData then fills those caches in a fixed order (branch
 * settings, work dates, employees, param files, calendars, MorMam, data files, employee calendars)
 * and walks each active employee day by day, reading from them. The later loaders depend on
 * collections filled by earlier ones, and the caches are emptied again when building ends, whether
 * it succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class HourlyCalculationEngine
    {
        #region Fields

        /// <summary>
        /// All four key formats join codes with commas. Branch 7 with day value 14020115 gives the
        /// calendar key "7,14020115", and a data-file row adds its order as a third part, such as
        /// "501,14020115,2". Loaders and getters must format keys the same way, or lookups miss.
        /// </summary>
        private const string CalendarKeyFormat = "{0},{1}";
        private const string MorMamKeyFormat = "{0},{1}";
        private const string DataFileDayKeyFormat = "{0},{1}";
        /// <summary>
        /// Single data-file entries are keyed by employee, day and order, while
        /// DataFileDayKeyFormat keys the per-day list of those entry keys.
        /// </summary>
        private const string DataFileKeyFormat = "{0},{1},{2}";

        private readonly ServiceShared.SharedParameters _sharedParameter;
        /// <summary>
        /// Request state, written under the lock by CalculateHourlyWork and overwritten on each
        /// call; the two dates are stored with their time of day dropped.
        /// </summary>
        private List<long> _moidansLongList;
        private readonly IDalnoroRepositoryFactory _dalnoroRepositoryFactory;
        private readonly ISharedRepositoryFactory _sharedRepositoryFactory;
        private PersianDateTime _fromDate;
        private PersianDateTime _toDate;
        /// <summary>
        /// Result of the last build. It is set to null at the start of each call and replaced only
        /// when PrepareEmployeesWorkData reaches its end without throwing.
        /// </summary>
        private NewCalculationHourlyEmployeeWorkData[] _employeesWorkData;
        private readonly NewCalculationHourlyEngineConfiguration _engineConfiguration;
        /// <summary>
        /// Serializes CalculateHourlyWork, because every call rewrites the request fields and
        /// empties and refills the shared cache collections below.
        /// </summary>
        private readonly object _concurrentDictionaryLocker = new object();
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only sharedParameter is checked for null. The configuration and both repository
        /// factories are stored as given and are first used when PrepareEmployeesWorkData builds
        /// its components.
        /// </summary>
        public HourlyCalculationEngine
            (
            ServiceShared.SharedParameters sharedParameter,
            NewCalculationHourlyEngineConfiguration calculationConfiguration,
            IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory
            )
        {
            if(null == sharedParameter)
                throw new ArgumentNullException("sharedParameter", "Shared parameter is required");
            _sharedParameter = sharedParameter;
            _dalnoroRepositoryFactory = dalnoroRepositoryFactory;
            _sharedRepositoryFactory = sharedRepositoryFactory;
            _engineConfiguration = calculationConfiguration;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns null, not an empty array, for a null or empty code list, and this check runs
        /// before the lock is taken. Dates are compared by their Date part, so a from date later in
        /// the same day as the to date still passes, while a later day throws
        /// MissingOrNullParameter. A later call assigns a new array to the field and does not
        /// change one already returned.
        /// </summary>
        public NewCalculationHourlyEmployeeWorkData[] CalculateHourlyWork
            (
            List<long> moidansCode, 
            PersianDateTime fromDate, 
            PersianDateTime toDate
            )
        {
            if(null == moidansCode || moidansCode.Count() <= 0)
                return null;
            lock (_concurrentDictionaryLocker)
            {
                if (fromDate.Date > toDate.Date)
                    throw new DalnoroFunctionalException(OperationResultStatus.MissingOrNullParameter);
                _moidansLongList = moidansCode;
                _fromDate = fromDate.Date;
                _toDate = toDate.Date;

                // Clears the previous result and every cache before loading, so each build starts
                // from empty collections.
                ResetLocalDataAndCaches();
                PrepareEmployeesWorkData();
                return _employeesWorkData;
            }
        }

        #endregion Public Methods

        #region Private Methods

        private void ResetLocalDataAndCaches()
        {
            _employeesWorkData = null;
            ClearConcurrentDictionairiesAndCachedDtos();
        }

        /// <summary>
        /// Fills the caches, then builds the result list: first one error record per inactive
        /// employee, then one full record per active employee, in the order
        /// LoadEmployeesInformation added them. The finally block empties the caches whether
        /// building finishes or throws, so a failed call leaves _employeesWorkData null.
        /// </summary>
        private void PrepareEmployeesWorkData()
        {
            try
            {
                var worksDataForCalculation = new List<NewCalculationHourlyEmployeeWorkData>();
                // New components are created on each call and are used only inside this build.
                var calendarComponent = new NewCalendarComponent(_sharedRepositoryFactory, _sharedParameter);
                var morMamCacheComponent = new NewMorMamComponent(_dalnoroRepositoryFactory, _sharedRepositoryFactory, _sharedParameter);
                var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(_dalnoroRepositoryFactory, _sharedRepositoryFactory, _sharedParameter);
                var sharedEmployeeComponent = new NewSharedEmployeeComponent(_sharedRepositoryFactory ,_sharedParameter);
                var paramFileComponent = new NewParamFileComponent(_dalnoroRepositoryFactory, _sharedRepositoryFactory, _sharedParameter);
                var dataFileComponent = new NewDataFileComponent(_dalnoroRepositoryFactory, _sharedRepositoryFactory, _sharedParameter);
                // The loaders below all iterate _hourlyWorkDatesBranchCode. LoadHourlyWorkDates
                // needs a _branchConfigInformation entry for every branch code, and
                // LoadEmployeesInformation needs a _branchCodeConfigInformation entry for every
                // employee it gets back.
                FillCachesForWorkDateBranches(sharedEmployeeComponent, paramFileComponent);
                // Must come before the other loaders and the main loop, which read each branch's
                // dates through GetWorkDateInfo and throw KeyNotFoundException for a branch that
                // is missing here.
                LoadHourlyWorkDates();
                // Fills _workDatesWithEmployeesBranchListReadOnly, which the MorMam, data-file and
                // employee-calendar loaders and the main loop all read, so it has to run before
                // them.
                LoadEmployeesInformation(dalnoroEmployeeComponent);
                LoadEmployeeParamFileData(paramFileComponent);
                LoadWorkDateStandardCalendarInformation(calendarComponent);
                LoadEmployeeMorMam(morMamCacheComponent);
                LoadWorkDateDataFileInformation(dataFileComponent);
                LoadEmployeeCalendar(dalnoroEmployeeComponent);
                // Inactive employees get a record carrying only their code and the
                // EmployeeIsNotActive error, and they come before all active employees in the
                // result.
                foreach (var inactiveMoidansCode in _moidansCodeListReadOnly)
                {
                    var inactiveWorkData = new NewCalculationHourlyEmployeeWorkData(CalculationProcessErrors.EmployeeIsNotActive)
                    {
                        MoidansCode = inactiveMoidansCode
                    };
                    worksDataForCalculation.Add(inactiveWorkData);
                }
                foreach (var employeeBranch in _workDatesWithEmployeesBranchListReadOnly)
                {
                    // Both lookups throw KeyNotFoundException if the branch or the employee was
                    // not loaded; every entry in this list was added together with its employee
                    // info, so both are found.
                    var workDateInformation = GetWorkDateInfo(employeeBranch.BranchCode);
                    var employeeInfo = GetEmployeeInfo(employeeBranch.EmployeeBranchCode);
                    // In year mode the in-interval days run from the start of the work year
                    // holding the requested from date up to the requested to date. Extra days
                    // after that, when AdvanceDayHour is above zero, are counted separately.
                    int daysCount, afterIntervalDaysCount;
                    // Placeholder values, replaced only in year mode with AdvanceDayHour above
                    // zero. Otherwise afterIntervalDaysCount stays 0 and the after-interval loop
                    // below never reads them.
                    var afterIntervalFromDate = PersianDateTime.Now;
                    var afterIntervalToDate = PersianDateTime.Now;
                    if (_engineConfiguration.UseRequestedDateRange)
                    {
                        daysCount = PersianDateTimeHelper.GetDaysCount(workDateInformation.FromDateTime, workDateInformation.ToDateTime);
                        afterIntervalDaysCount = 0;
                    }
                    else
                    {
                        daysCount = PersianDateTimeHelper.GetDaysCount(workDateInformation.YearStartDate, workDateInformation.ToDateTime);
                        afterIntervalDaysCount = 0;
                        if (_engineConfiguration.AdvanceDayHour > 0)
                        {
                            // AdvanceDayHour is used as a count of days: with a to date of day X
                            // and AdvanceDayHour 3, the after-interval range is day X+1 to day
                            // X+3.
                            afterIntervalFromDate = workDateInformation.ToDateTime.AddDays(1).Date;
                            afterIntervalToDate = workDateInformation.ToDateTime.AddDays(_engineConfiguration.AdvanceDayHour).Date;
                            afterIntervalDaysCount = PersianDateTimeHelper.GetDaysCount(afterIntervalFromDate, afterIntervalToDate);
                        }
                    }

                    // WorkDateInfo gets a separate instance for each employee through
                    // GetAbsentWorkDateInfo. BranchConfig and the two param-file lookups use
                    // First, which throws InvalidOperationException when the branch has no entry;
                    // LoadEmployeeParamFileData already throws when a branch's param files are
                    // missing.
                    var employeeWorkData = new NewCalculationHourlyEmployeeWorkData(daysCount, afterIntervalDaysCount)
                    {
                        MoidansCode = employeeBranch.EmployeeBranchCode,
                        EmployeeInfo = employeeInfo,
                        WorkDateInfo = GetAbsentWorkDateInfo(employeeInfo.BranchCode),
                        BranchConfig = _branchConfigInformation.First(b => b.BranchCode == employeeInfo.BranchCode),
                        ParamFileMonthly = _paramFileMonthlyList.First(p => p.BranchCode == employeeInfo.BranchCode),
                        ParamFileYearly = _paramFileYearlyList.First(p => p.BranchCode == employeeInfo.BranchCode)
                    };
                    // Holds only this employee's rows from the shared year-spec list, and is empty
                    // if none were loaded.
                    employeeWorkData.StandardCalendarForEmployee =
                        GetWorkDateEmployeeCalendar(employeeBranch.EmployeeBranchCode);

                    // dayIndex is the slot passed to SetDailyInfo: 0 for the first day of the
                    // range, rising by one per day.
                    var dayIndex = 0;
                    PersianDateTime fromDateTime, toDateTime;
                    if (_engineConfiguration.UseRequestedDateRange)
                    {
                        fromDateTime = workDateInformation.FromDateTime;
                        toDateTime = workDateInformation.ToDateTime;
                    }
                    else
                    {
                        fromDateTime = workDateInformation.YearStartDate;
                        toDateTime = workDateInformation.ToDateTime;
                    }
                    // The range is inclusive at both ends. GetStandardCalendar throws
                    // KeyNotFoundException for a day with no calendar entry, while missing MorMam
                    // or data files give null or an empty array.
                    for (var currentDate = fromDateTime; currentDate <= toDateTime; currentDate = currentDate.AddDays(1))
                    {
                        var currentDateValue = currentDate.ToShortDateInt();
                        var dayType = DayTypeHelper.GetDayType(
                            employeeWorkData.EmployeeInfo.CalendarType,
                            employeeWorkData.EmployeeInfo.WeeklyHoliDay,
                            currentDate,
                            employeeWorkData.EmployeeInfo.SecondWeeklyHoliDay,
                            employeeWorkData.EmployeeInfo.ShiftType);
                        var calcInfo = new NewCalculationHourlyDayRelatedDataInInterval
                        {
                            CurrentDateTime = currentDate,
                            CurrentDayType = dayType,
                            CalendarDayDto = GetStandardCalendar(employeeInfo.BranchCode, currentDateValue).CalendarDayDto,
                            MorMamInfo = GetMorMamInfo(employeeBranch.EmployeeBranchCode, currentDateValue),
                            DataFiles = GetDataFiles(employeeBranch.EmployeeBranchCode, currentDateValue)
                        };
                        employeeWorkData.SetDailyInfo(calcInfo, dayIndex);
                        dayIndex += 1;
                        // A day is flagged OutOfEmploymentPeriod if it is before StartDate, or if
                        // the employee HasLeftWork, has an EndDate and the day is on or after it;
                        // every other day continues unflagged. With StartDate on day 10, EndDate
                        // on day 20 and HasLeftWork set, days 1 to 9 and day 20 onward are
                        // flagged.
                        if (!(currentDate < employeeInfo.StartDate))
                        {
                            if (!employeeInfo.HasLeftWork)
                                continue;
                            if (!employeeInfo.EndDate.HasValue)
                                continue;
                            if (!(currentDate >= employeeInfo.EndDate.Value))
                                continue;
                        }
                        calcInfo.CalculationProcessFlags = CalculationProcessFlags.OutOfEmploymentPeriod;
                    }

                    // Runs only in year mode, because afterIntervalDaysCount is set above zero
                    // nowhere else. The index restarts at 0, since these days fill a separate set
                    // of slots through SetDailyInfoAfterInterval.
                    if (_engineConfiguration.AdvanceDayHour > 0 && afterIntervalDaysCount > 0)
                    {
                        dayIndex = 0;
                        for (var currentDate = afterIntervalFromDate; currentDate <= afterIntervalToDate; currentDate = currentDate.AddDays(1))
                        {
                            var dayType = DayTypeHelper.GetDayType(
                                employeeWorkData.EmployeeInfo.CalendarType,
                                employeeWorkData.EmployeeInfo.WeeklyHoliDay,
                                currentDate,
                                employeeWorkData.EmployeeInfo.SecondWeeklyHoliDay,
                                employeeWorkData.EmployeeInfo.ShiftType);
                            var currentDateValue = currentDate.ToShortDateInt();
                            // After-interval days carry no MorMam entry. Their calendar entries
                            // and data files come from the ranges that the calendar and data-file
                            // loaders extend by AdvanceDayHour days in year mode.
                            var calcInfo = new NewCalculationHourlyDayRelatedDataAfterInterval
                            {
                                CurrentDateTime = currentDate,
                                CurrentDayType = dayType,
                                CalendarDayDto = GetStandardCalendar(employeeInfo.BranchCode, currentDateValue).CalendarDayDto,
                                DataFiles = GetDataFiles(employeeBranch.EmployeeBranchCode, currentDate.ToShortDateInt())
                            };
                            employeeWorkData.SetDailyInfoAfterInterval(calcInfo, dayIndex);
                            dayIndex += 1;
                            // This rule ignores HasLeftWork and uses a strict comparison: a day is
                            // flagged if it is before StartDate or after an existing EndDate. With
                            // EndDate on day 20, day 20 stays unflagged here and day 21 onward is
                            // flagged.
                            if (!(currentDate < employeeInfo.StartDate))
                            {
                                if (!employeeInfo.EndDate.HasValue)
                                    continue;
                                if (!(currentDate > employeeInfo.EndDate.Value))
                                    continue;
                            }
                            calcInfo.CalculationProcessFlags = CalculationProcessFlags.OutOfEmploymentPeriod;
                        }
                    }
                    worksDataForCalculation.Add(employeeWorkData);
                }
                // Reached only when every employee was built; an exception leaves the field at the
                // null set by the reset.
                _employeesWorkData = worksDataForCalculation.ToArray();
            }
            finally
            {
                // Empties every loaded cache even when an exception is thrown, so loaded data is
                // not held between calls; only the result array is kept.
                ClearConcurrentDictionairiesAndCachedDtos();
            }
        }

        /// <summary>
        /// Empties each cache in place: the readonly collections stay the same instances, and
        /// _hourlyWorkDatesBranchCode is cleared rather than replaced.
        /// </summary>
        private void ClearConcurrentDictionairiesAndCachedDtos()
        {
            _branchCodeConfigInformation.Clear();
            _workDatesWithEmployeesBranchListReadOnly.Clear();
            _employeesInformation.Clear();
            _hourlyWorkDatesBranchCode.Clear();
            _standardCalendarForEmployees.Clear();
            _paramFileMonthlyList.Clear();
            _paramFileYearlyList.Clear();
            _branchConfigInformation.Clear();
            _morMamForEmployees.Clear();
            _standardCalendars.Clear();
            _dataFilesForEmployees.Clear();
            _workDateDaysWithDataFiles.Clear();
            _hourlyWorkDatesDictionary.Clear();
            _moidansCodeListReadOnly.Clear();
        }

        #endregion Private Methods

        #region ReadOnlyVariablesAndMethods

        #region Fields

        /// <summary>
        /// Branch codes every loader iterates. Each one must have an entry in
        /// _branchConfigInformation for LoadHourlyWorkDates to find.
        /// </summary>
        private List<int> _hourlyWorkDatesBranchCode = new List<int>();
        /// <summary>
        /// Employee code to its branch entry. LoadEmployeesInformation groups employees by branch
        /// through the values and reads each returned employee's BranchCode through the key.
        /// </summary>
        private readonly Dictionary<long, NewEmployeeBranch> _branchCodeConfigInformation = new Dictionary<long, NewEmployeeBranch>();
        private readonly List<BranchConfigInfo> _branchConfigInformation = new List<BranchConfigInfo>();
        /// <summary>
        /// Branch code to that branch's request dates and work-year bounds, filled by
        /// LoadHourlyWorkDates.
        /// </summary>
        private readonly Dictionary<int, NewCalculationHourlyDateInfo> _hourlyWorkDatesDictionary = new Dictionary<int, NewCalculationHourlyDateInfo>();
        /// <summary>
        /// Codes of employees whose status is not 1, gathered by LoadEmployeesInformation and
        /// turned into error records.
        /// </summary>
        private readonly List<long> _moidansCodeListReadOnly = new List<long>();
        /// <summary>
        /// Code and branch of each active employee, in load order. It drives the main loop and the
        /// later loaders.
        /// </summary>
        private readonly List<NewEmployeeBranch> _workDatesWithEmployeesBranchListReadOnly = new List<NewEmployeeBranch>();
        private readonly Dictionary<long, NewCalculationHourlyEmployeeInfo> _employeesInformation =
            new Dictionary<long, NewCalculationHourlyEmployeeInfo>();
        private readonly List<ParamFileMonthlyInfo> _paramFileMonthlyList = new List<ParamFileMonthlyInfo>();
        private readonly List<ParamFileYearlyInfo> _paramFileYearlyList = new List<ParamFileYearlyInfo>();
        /// <summary>
        /// One calendar entry per branch and day, keyed with CalendarKeyFormat.
        /// </summary>
        private readonly Dictionary<string, NewCalendarStandardFormat> _standardCalendars =
            new Dictionary<string, NewCalendarStandardFormat>();

        /// <summary>
        /// MorMam entry per employee and day; one record spanning several days is stored once under
        /// each of those days.
        /// </summary>
        private readonly Dictionary<string, NewCalculationMorMamInfo> _morMamForEmployees =
            new Dictionary<string, NewCalculationMorMamInfo>();

        private readonly Dictionary<string, NewCalculationDataFileInfo> _dataFilesForEmployees =
            new Dictionary<string, NewCalculationDataFileInfo>();

        /// <summary>
        /// Employee-and-day key to the list of full data-file keys for that day, so one day's rows
        /// can be found without scanning.
        /// </summary>
        private readonly Dictionary<string, List<string>> _workDateDaysWithDataFiles =
            new Dictionary<string, List<string>>();

        /// <summary>
        /// Year-spec rows for all active employees across all branches, filtered per employee by
        /// GetWorkDateEmployeeCalendar.
        /// </summary>
        private readonly List<NewEmpYearSpecStandardFormat> _standardCalendarForEmployees =
            new List<NewEmpYearSpecStandardFormat>();

        #endregion Fields

        /// <summary>
        /// For each branch, stores the requested from and to dates plus work-year bounds from the
        /// branch's StartOfWorkYear: YearStartDate for the year holding the from date, and
        /// ToYearStartDate and YearEndDate for the year holding the to date. A request that spans
        /// two work years therefore has YearStartDate and YearEndDate in different work years. A
        /// repeated branch code makes Add throw ArgumentException.
        /// </summary>
        private void LoadHourlyWorkDates()
        {
            foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
            {
                var branchConfig = _branchConfigInformation.First(b => b.BranchCode == hourlyWorkDateBranchCode);
                var workDateInformation = new NewCalculationHourlyDateInfo
                {
                    FromDateTime = _fromDate,
                    ToDateTime = _toDate,
                    ToYearStartDate = PersianDateTimeHelper.GetWorkYearStartDate(branchConfig.StartOfWorkYear, _toDate),
                    YearEndDate = PersianDateTimeHelper.GetWorkYearEndDate(branchConfig.StartOfWorkYear, _toDate),
                    YearStartDate = PersianDateTimeHelper.GetWorkYearStartDate(branchConfig.StartOfWorkYear, _fromDate)
                };
                _hourlyWorkDatesDictionary.Add(hourlyWorkDateBranchCode, workDateInformation);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a branch not loaded by LoadHourlyWorkDates.
        /// </summary>
        private NewCalculationHourlyDateInfo GetWorkDateInfo(int workDateBranchCode)
        {
            return _hourlyWorkDatesDictionary[workDateBranchCode];
        }

        /// <summary>
        /// Returns a new instance holding the same five dates rather than the stored dictionary
        /// entry, so each employee record gets its own object.
        /// </summary>
        private NewCalculationHourlyDateInfo GetAbsentWorkDateInfo(int workDateBranchCode)
        {
            var workDateInformation = _hourlyWorkDatesDictionary[workDateBranchCode];
            var absentWorkDateInformation = new NewCalculationHourlyDateInfo();
            absentWorkDateInformation.FromDateTime = workDateInformation.FromDateTime;
            absentWorkDateInformation.ToDateTime = workDateInformation.ToDateTime;
            absentWorkDateInformation.ToYearStartDate = workDateInformation.ToYearStartDate;
            absentWorkDateInformation.YearEndDate = workDateInformation.YearEndDate;
            absentWorkDateInformation.YearStartDate = workDateInformation.YearStartDate;
            return absentWorkDateInformation;
        }

        /// <summary>
        /// For each branch, gets that branch's employees and splits them by EmployeeStatus. Any
        /// status other than 1 goes to the inactive list; status 1 becomes an info record and a
        /// branch entry. The Branch load type reads current employee data, while any other load
        /// type reads logged employee data and then overlays values from the employee cache. A
        /// repeated employee code makes Add throw ArgumentException.
        /// </summary>
        private void LoadEmployeesInformation(NewDalnoroEmployeeComponent dalnoroEmployeeComponent)
        {
            foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
            {
                if (_engineConfiguration.LoadType == CalculationLoadTypeEumeration.Branch)
                {
                    // Keeps the employees whose branch entry points at this branch.
                    var employeeCodes = _branchCodeConfigInformation
                        .Where(c => c.Value.BranchCode == hourlyWorkDateBranchCode)
                        .Select(c => c.Value.EmployeeBranchCode).ToList();
                    var dalnoroEmployees = dalnoroEmployeeComponent.SearchEmployeeDtos(employeeCodes, false);
                    foreach (var dalnoroEmployee in dalnoroEmployees)
                    {
                        // Two passes over the same result: this one collects inactive codes, and
                        // the next one builds records only for status 1.
                        if (dalnoroEmployee.EmployeeStatus != 1)
                            _moidansCodeListReadOnly.Add(dalnoroEmployee.MoidansCode);
                    }
                    foreach (var dalnoroEmployee in dalnoroEmployees)
                    {
                        if (dalnoroEmployee.EmployeeStatus != 1)
                            continue;
                        // BranchCode is read from _branchCodeConfigInformation and throws
                        // KeyNotFoundException for a returned code with no entry there. A missing
                        // EndDate stays null, which the day loops treat as having no end.
                        var employeeInformation = new NewCalculationHourlyEmployeeInfo
                        {
                            EmployeeCode = dalnoroEmployee.MoidansCode,
                            EmployeeFirstName = dalnoroEmployee.FirstName,
                            EmployeeLastName = dalnoroEmployee.LastName,
                            FatherName = dalnoroEmployee.FatherName,
                            NationalCode = dalnoroEmployee.NationalCode,
                            EmployeeStatus = dalnoroEmployee.EmployeeStatus,
                            ShiftType = dalnoroEmployee.ShiftType,
                            WorkGroupCode = dalnoroEmployee.WorkGroupCode,
                            CalendarCode = dalnoroEmployee.CalendarCode,
                            WeeklyHoliDay = dalnoroEmployee.WeeklyHoliDay,
                            StartDate = PersianDateTime.Parse(dalnoroEmployee.StartDate),
                            EndDate = dalnoroEmployee.EndDate.HasValue
                                ? PersianDateTime.Parse(dalnoroEmployee.EndDate.Value)
                                : (PersianDateTime?)null,
                            HasFloatingTime = Convert.ToBoolean(dalnoroEmployee.FloatingTimeFlag),
                            HasOverTime = Convert.ToBoolean(dalnoroEmployee.OverTimeFlag),
                            DepartmentCode = dalnoroEmployee.DepartmentCode,
                            WorkHoursInDay = Convert.ToInt32(dalnoroEmployee.WorkHoursInDay),
                            SecondWeeklyHoliDay = dalnoroEmployee.SecondWeeklyHoliDay,
                            HasShift = Convert.ToBoolean(dalnoroEmployee.ShiftFlag),
                            CalendarType = dalnoroEmployee.CalendarType,
                            HasMission = Convert.ToBoolean(dalnoroEmployee.MissionFlag),
                            PersonnelCode = dalnoroEmployee.PersonnelCode,
                            HasLeaveCalculation = Convert.ToBoolean(dalnoroEmployee.LeaveFlag),
                            PostCode = dalnoroEmployee.PostCode,
                            CostCenterCode = dalnoroEmployee.CostCenterCode,
                            ContractType = dalnoroEmployee.ContractType,
                            JobCode = dalnoroEmployee.JobCode,
                            SectionCode = dalnoroEmployee.SectionCode,
                            LocationCode = dalnoroEmployee.LocationCode,
                            BranchCode = _branchCodeConfigInformation[dalnoroEmployee.MoidansCode].BranchCode
                        };
                        _employeesInformation.Add(employeeInformation.EmployeeCode, employeeInformation);
                        var employeeBranch = new NewEmployeeBranch
                        {
                            EmployeeBranchCode = employeeInformation.EmployeeCode,
                            BranchCode = employeeInformation.BranchCode
                        };
                        _workDatesWithEmployeesBranchListReadOnly.Add(employeeBranch);
                    }
                }
                else
                {
                    var workDateInformation = GetWorkDateInfo(hourlyWorkDateBranchCode);
                    var employeeCodes = _branchCodeConfigInformation
                        .Where(c => c.Value.BranchCode == hourlyWorkDateBranchCode)
                        .Select(c => c.Value.EmployeeBranchCode).ToList();
                    // Logged employee data is requested as of the branch's YearEndDate, the end of
                    // the work year holding the requested to date.
                    var logEmployees = dalnoroEmployeeComponent.GetLogEmployeesByDate(employeeCodes, workDateInformation.YearEndDate);
                    foreach (var logEmployee in logEmployees)
                    {
                        if (logEmployee.EmployeeStatus != 1)
                            _moidansCodeListReadOnly.Add(logEmployee.MoidansCode);
                    }
                    foreach (var logEmployee in logEmployees)
                    {
                        if (logEmployee.EmployeeStatus != 1)
                            continue;
                        var employeeInformation = new NewCalculationHourlyEmployeeInfo
                        {
                            EmployeeCode = logEmployee.MoidansCode,
                            EmployeeLastName = logEmployee.LastName,
                            FatherName = logEmployee.FatherName,
                            NationalCode = logEmployee.NationalCode,
                            EmployeeStatus = logEmployee.EmployeeStatus,
                            ShiftType = logEmployee.ShiftType,
                            WorkGroupCode = logEmployee.WorkGroupCode,
                            CalendarCode = logEmployee.CalendarCode,
                            WeeklyHoliDay = logEmployee.WeeklyHoliDay,
                            StartDate = PersianDateTime.Parse(logEmployee.StartDate),
                            EndDate = logEmployee.EndDate.HasValue
                                ? PersianDateTime.Parse(logEmployee.EndDate.Value)
                                : (PersianDateTime?)null,
                            HasFloatingTime = Convert.ToBoolean(logEmployee.FloatingTimeFlag),
                            HasOverTime = Convert.ToBoolean(logEmployee.OverTimeFlag),
                            DepartmentCode = logEmployee.DepartmentCode,
                            WorkHoursInDay = Convert.ToInt32(logEmployee.WorkHoursInDay),
                            SecondWeeklyHoliDay = logEmployee.SecondWeeklyHoliDay,
                            HasShift = Convert.ToBoolean(logEmployee.ShiftFlag),
                            CalendarType = logEmployee.CalendarType,
                            HasMission = Convert.ToBoolean(logEmployee.MissionFlag),
                            HasLeaveCalculation = Convert.ToBoolean(logEmployee.LeaveFlag),
                            PostCode = logEmployee.PostCode,
                            CostCenterCode = logEmployee.CostCenterCode,
                            ContractType = logEmployee.ContractType,
                            JobCode = logEmployee.JobCode,
                            SectionCode = logEmployee.SectionCode,
                            LocationCode = logEmployee.LocationCode,
                            BranchCode = _branchCodeConfigInformation[logEmployee.MoidansCode].BranchCode
                        };
                        // When the cache holds this employee, its LastName and PersonnelCode
                        // replace the logged values.
                        var dalnoroEmployee = dalnoroEmployeeComponent.FindEmployeeCacheByNumber(employeeInformation.EmployeeCode);
                        if (dalnoroEmployee != null)
                        {
                            employeeInformation.EmployeeLastName = dalnoroEmployee.LastName;
                            employeeInformation.PersonnelCode = dalnoroEmployee.PersonnelCode;
                        }
                        _employeesInformation.Add(employeeInformation.EmployeeCode, employeeInformation);
                        var employeeBranch = new NewEmployeeBranch
                        {
                            EmployeeBranchCode = employeeInformation.EmployeeCode,
                            BranchCode = employeeInformation.BranchCode
                        };
                        _workDatesWithEmployeesBranchListReadOnly.Add(employeeBranch);
                    }
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for codes not loaded; only employees with status 1 are
        /// loaded.
        /// </summary>
        private NewCalculationHourlyEmployeeInfo GetEmployeeInfo(long employeeCode)
        {
            return _employeesInformation[employeeCode];
        }

        /// <summary>
        /// For each branch, reads one yearly record through ReplaceMissingYearsWithNearest for the
        /// year of YearEndDate, and one monthly record for its year and month. It throws
        /// RecordNotFoundInDatabase, naming the branch and period, if either is missing. One entry
        /// per branch is appended to each list, and the main loop picks them with First.
        /// </summary>
        private void LoadEmployeeParamFileData(NewParamFileComponent paramFileComponent)
        {
            foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
            {
                var workDateInformation = GetWorkDateInfo(hourlyWorkDateBranchCode);
                var paramFileYearRecord = paramFileComponent
                    .ReplaceMissingYearsWithNearest(new List<int> { hourlyWorkDateBranchCode },
                        workDateInformation.YearEndDate.Year, workDateInformation.YearEndDate.Year)
                    .FirstOrDefault();
                var paramFileMonthRecord = paramFileComponent
                    .GetParamFilesMonthly(new List<int> { hourlyWorkDateBranchCode },
                        workDateInformation.YearEndDate.Year, workDateInformation.YearEndDate.Month,
                        workDateInformation.YearEndDate.Year, workDateInformation.YearEndDate.Month)
                    .FirstOrDefault();
                if (paramFileYearRecord == null)
                {
                    throw new DalnoroFunctionalException(OperationResultStatus.RecordNotFoundInDatabase,
                        string.Format(ErrorMessages.RecordNotFoundInDatabase,
                            string.Format("BranchCode = {0}, Year = {1}", hourlyWorkDateBranchCode, workDateInformation.YearEndDate.Year)));
                }
                if (paramFileMonthRecord == null)
                {
                    throw new DalnoroFunctionalException(OperationResultStatus.RecordNotFoundInDatabase,
                        string.Format(ErrorMessages.RecordNotFoundInDatabase,
                            string.Format("BranchCode = {0}, Year = {1}, Month = {2}", hourlyWorkDateBranchCode,
                                workDateInformation.YearEndDate.Year, workDateInformation.YearEndDate.Month)));
                }

                // Both records are known to be present here, since the checks above throw first.
                var paramFileYear = new ParamFileYearlyInfo(paramFileYearRecord);
                var paramFileMonth = new ParamFileMonthlyInfo(paramFileMonthRecord);
                _paramFileMonthlyList.Add(paramFileMonth);
                _paramFileYearlyList.Add(paramFileYear);
            }
        }

        /// <summary>
        /// Loads one calendar entry per branch per day. In year mode the range runs from
        /// YearStartDate to ToDateTime plus AdvanceDayHour days, so the after-interval days read in
        /// the main loop are covered. Any day without a matching item throws
        /// RecordNotFoundInDatabase, naming the branch and day.
        /// </summary>
        private void LoadWorkDateStandardCalendarInformation(NewCalendarComponent calendarComponent)
        {
            foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
            {
                var workDateInformation = GetWorkDateInfo(hourlyWorkDateBranchCode);
                PersianDateTime fromDateTime, toDateTime;
                if (_engineConfiguration.UseRequestedDateRange)
                {
                    fromDateTime = workDateInformation.FromDateTime;
                    toDateTime = workDateInformation.ToDateTime;
                }
                else
                {
                    fromDateTime = workDateInformation.YearStartDate;
                    var toDate = workDateInformation.ToDateTime;
                    toDateTime = toDate.AddDays(_engineConfiguration.AdvanceDayHour);
                }
                // The component is asked for every branch on each pass, and the loop below keeps
                // only items for the current branch whose EventDateTime equals the day exactly.
                var calendarList = calendarComponent.BuildStandardFormatsByPersianDates(_hourlyWorkDatesBranchCode, fromDateTime, toDateTime);
                var currentDateTime = fromDateTime;
                while (currentDateTime <= toDateTime)
                {
                    var calendarItem = calendarList.FirstOrDefault(c =>
                        c.BranchCode == hourlyWorkDateBranchCode && c.EventDateTime == currentDateTime);
                    if(calendarItem == null)
                        throw new DalnoroFunctionalException(OperationResultStatus.RecordNotFoundInDatabase,
                            string.Format(ErrorMessages.RecordNotFoundInDatabase,
                                string.Format("BranchCode = {0}, Date = {1}", hourlyWorkDateBranchCode, currentDateTime.ToShortDateInt())));
                    // A repeated branch and day, such as from a repeated branch code, makes Add
                    // throw ArgumentException.
                    _standardCalendars.Add(string.Format(CalendarKeyFormat, hourlyWorkDateBranchCode, currentDateTime.ToShortDateInt()), calendarItem);
                    currentDateTime = currentDateTime.AddDays(1);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the branch and day were not loaded.
        /// </summary>
        private NewCalendarStandardFormat GetStandardCalendar(int branchCode, int dateValue)
        {
            return _standardCalendars[string.Format(CalendarKeyFormat, branchCode, dateValue)];
        }

        /// <summary>
        /// Loads only when CalculateMorMam or ShowMorMam is set and at least one active employee
        /// exists. Records without an EndDate are skipped. Each remaining record is stored under
        /// every day from its start, moved up to _fromDate if earlier, through its end, capped at
        /// _toDate. A record from day 5 to day 12 with a request for days 8 to 20 is stored for
        /// days 8 through 12.
        /// </summary>
        private void LoadEmployeeMorMam(NewMorMamComponent morMamCacheComponent)
        {
            if (_engineConfiguration.CalculateMorMam || _engineConfiguration.ShowMorMam)
            {
                if (_workDatesWithEmployeesBranchListReadOnly.Any())
                {
                    var morMamList =
                        morMamCacheComponent.GetMorMamsByFilter(
                            _workDatesWithEmployeesBranchListReadOnly.Select(e => e.EmployeeBranchCode).ToList(),
                            _fromDate, _toDate, null).ToList();
                    foreach (var item in morMamList)
                    {
                        if (!item.EndDate.HasValue)
                            continue;
                        var morMamData = new NewCalculationMorMamInfo
                        {
                            MoidansCode = item.MoidansCode,
                            MorMamEndDate = item.EndDate.Value,
                            MorMamStartDate = item.MorMamDate,
                            MorMamType = item.MorMamType
                        };
                        var existEmployeeMorMamDateFrom = morMamData.MorMamStartDate;
                        if (morMamData.MorMamStartDate < _fromDate)
                            existEmployeeMorMamDateFrom = _fromDate;
                        for (var itemExistMorMamDate = existEmployeeMorMamDateFrom;
                            itemExistMorMamDate <= morMamData.MorMamEndDate &&
                            itemExistMorMamDate <= _toDate;
                            itemExistMorMamDate = itemExistMorMamDate.AddDays(1))
                        {
                            string key = string.Format(MorMamKeyFormat,
                                morMamData.MoidansCode,
                                itemExistMorMamDate.ToShortDateInt());
                            // Two records that cover the same employee and day make Add throw
                            // ArgumentException.
                            _morMamForEmployees.Add(key, morMamData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when MorMam is turned off or no entry exists. In year mode, days before the
        /// requested from date always get null, since only days within the requested range are
        /// stored.
        /// </summary>
        private NewCalculationMorMamInfo GetMorMamInfo(long moidansCode, int dateValue)
        {
            NewCalculationMorMamInfo morMamData = null;
            if (_engineConfiguration.CalculateMorMam || _engineConfiguration.ShowMorMam)
            {
                _morMamForEmployees.TryGetValue(string.Format(MorMamKeyFormat, moidansCode, dateValue), out morMamData);
            }
            return morMamData;
        }

        /// <summary>
        /// Loads only when UseDataFiles is set, over the same range as the calendar loader, for
        /// each branch's active employees; a branch with none is skipped. Each row is stored under
        /// its employee, date and order, and that key is appended to the list for its employee and
        /// day.
        /// </summary>
        private void LoadWorkDateDataFileInformation(NewDataFileComponent dataFileComponent)
        {
            if (_engineConfiguration.UseDataFiles)
            {
                foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
                {
                    var workDateInformation = GetWorkDateInfo(hourlyWorkDateBranchCode);
                    PersianDateTime fromDateTime, toDateTime;
                    if (_engineConfiguration.UseRequestedDateRange)
                    {
                        fromDateTime = workDateInformation.FromDateTime;
                        toDateTime = workDateInformation.ToDateTime;
                    }
                    else
                    {
                        fromDateTime = workDateInformation.YearStartDate;
                        var toDate = workDateInformation.ToDateTime;
                        toDateTime = toDate.AddDays(_engineConfiguration.AdvanceDayHour);
                    }
                    var employeesList = _workDatesWithEmployeesBranchListReadOnly.Where(b => b.BranchCode == hourlyWorkDateBranchCode)
                        .Select(b => b.EmployeeBranchCode).ToList();
                    if (!employeesList.Any())
                        continue;
                    var datasFileList = dataFileComponent.GetDataFilesInThisRangeForEmployee(employeesList,
                        fromDateTime,
                        toDateTime);
                    foreach (var item in datasFileList)
                    {
                        // item.Date goes into the keys as it is, so it must equal the
                        // ToShortDateInt value that GetDataFiles puts in its lookup key, or that
                        // day's rows are never found. A repeated employee, date and order makes
                        // Add throw ArgumentException.
                        var key = string.Format(DataFileKeyFormat, item.MoidansCode, item.Date, item.Order);
                        string workDateBranch = string.Format(DataFileDayKeyFormat, item.MoidansCode, item.Date);
                        // Numeric fields are cast to short, and DayStatus starts out as the row's
                        // Status.
                        var fItem = new NewCalculationDataFileInfo
                        {
                            DateValue = item.Date,
                            Order = (short)item.Order,
                            Status = (short)item.Status,
                            DayStatus = (short)item.Status,
                            Duration = (short)item.Duration,
                            FromTime = item.FromTime,
                            ToTime = item.ToTime,
                            Description = item.Description,
                            ReasonCode = item.ReasonCode.HasValue ? (short)item.ReasonCode.Value : (short?)null
                        };
                        _dataFilesForEmployees.Add(key, fItem);
                    
                        // The first row of a day creates that day's list, and later rows append to
                        // it.
                        if (_workDateDaysWithDataFiles.ContainsKey(workDateBranch))
                            _workDateDaysWithDataFiles[workDateBranch].Add(key);
                        else
                        {
                            var dictDays = new List<string> { key };
                            _workDateDaysWithDataFiles.Add(workDateBranch, dictDays);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the day's data files sorted by Order, or an empty array when data files are off
        /// or the day has none. Every key in a day list was added to _dataFilesForEmployees by the
        /// same loader, so the indexer finds it.
        /// </summary>
        private NewCalculationDataFileInfo[] GetDataFiles(long moidansCode, int dateValue)
        {
            if (_engineConfiguration.UseDataFiles)
            {
                var dataFiles = new List<NewCalculationDataFileInfo>();
                var workDateBranch = string.Format(DataFileDayKeyFormat, moidansCode, dateValue);
                List<string> dataFileKeys;
                _workDateDaysWithDataFiles.TryGetValue(workDateBranch, out dataFileKeys);
                if (dataFileKeys != null)
                {
                    foreach (var dataFileKey in dataFileKeys)
                    {
                        dataFiles.Add(_dataFilesForEmployees[dataFileKey]);
                    }
                }
                return dataFiles.OrderBy(d => d.Order).ToArray();
            }
            return new NewCalculationDataFileInfo[0];
        }

        /// <summary>
        /// Reads the active-employee list, so it must run after LoadEmployeesInformation; inactive
        /// employees get no rows.
        /// </summary>
        private void LoadEmployeeCalendar(NewDalnoroEmployeeComponent dalnoroEmployeeComponent)
        {
            foreach (var hourlyWorkDateBranchCode in _hourlyWorkDatesBranchCode)
            {
                var workDateInformation = GetWorkDateInfo(hourlyWorkDateBranchCode);
                // Each branch pass asks only for that branch's employees, using that branch's
                // YearEndDate. Results are appended to one shared list.
                _standardCalendarForEmployees.AddRange(
                    dalnoroEmployeeComponent.BuildYearSpecReport(
                        _workDatesWithEmployeesBranchListReadOnly.Where(e => e.BranchCode == hourlyWorkDateBranchCode)
                            .Select(e => e.EmployeeBranchCode).ToList(),
                        workDateInformation.YearEndDate,
                        workDateInformation.YearEndDate).ToList());
            }
        }

        /// <summary>
        /// Returns a new list of this employee's rows, empty when none were loaded.
        /// </summary>
        private List<NewEmpYearSpecStandardFormat> GetWorkDateEmployeeCalendar(long moidansCode)
        {
            var workDataList =  _standardCalendarForEmployees.Where(c => c.EmployeeBranchCode == moidansCode).ToList();
            return workDataList;
        }
        #endregion ReadOnlyVariablesAndMethods
    }
}
