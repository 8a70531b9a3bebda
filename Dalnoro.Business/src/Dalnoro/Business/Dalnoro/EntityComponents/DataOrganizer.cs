/*
 * For each employee in _uniqueEmployeeNumbersValid, builds a WorkDataEmployeeWorkInfo holding one
 * daily entry per day of an inclusive Persian date range, joining employee, branch, calendar,
 * parameter-file, attendance and shift or group data. BuildDataOrganizer runs a fixed sequence of
 * loaders through components sharing one DalnoroEntities context. The loaders fill private
 * dictionaries keyed by codes or by comma-joined employee and day values, then the loop walks each
 * employee's days and reads them through small getters. Configuration flags decide which optional
 * data is loaded, and getters return null for switched-off data. GetOrganizedData returns the
 * stored result, and the lookups are cleared after each build.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.Framework.BusinessBase.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using System;
using MD.PersianDateTime;
using ServiceShared;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataOrganizer : IDisposable
    {
        /// <summary>
        /// These composite format strings join the lookup inputs with a comma, so employee 12 on
        /// day value 3 and employee 1 on day value 23 give different keys. The writer and the
        /// reader of each dictionary must use the same layout, or TryGetValue misses and the getter
        /// returns null.
        /// </summary>
        private const string MorMamKeyFormat = "{0},{1}";
        /// <summary>
        /// Over entries are written with employee number and OverNumber but read back with employee
        /// number and the day number, so a lookup finds an entry only when those two values are
        /// equal.
        /// </summary>
        private const string OverKeyFormat = "{0},{1}";
        private const string GroupAssignmentKeyFormat = "{0},{1}";
        private const string CalendarKeyFormat = "{0},{1}";
        private const string WaitingStateKeyFormat = "{0},{1}";
        private const string EventOfDayKeyFormat = "{0},{1}";
        /// <summary>
        /// The three-part key adds InOutSequence so several clock records of one employee on one
        /// day stay separate. EventOfDayKeyFormat and DataFileLookupKeyFormat both use the two-part
        /// form to reach the per-day list of these keys.
        /// </summary>
        private const string DataFileKeyFormat = "{0},{1},{2}";
        private const string DataFileLookupKeyFormat = "{0},{1}";

        private readonly SharedParameters _sharedParameters;
        /// <summary>
        /// The raw employee list passed to the constructor; the overs and data-file queries use it
        /// directly, while the daily loop iterates _uniqueEmployeeNumbersValid instead.
        /// </summary>
        private List<int> _employeekNumbersInConcern;
        /// <summary>
        /// Both dates hold only the date part, set in the constructor, so stepping with AddDays(1)
        /// lands exactly on _endDate and the inclusive day loops stop there.
        /// </summary>
        private PersianDateTime _startDate;
        private PersianDateTime _endDate;
        private DalnoroEntities _context;
        /// <summary>
        /// Result of the last completed BuildDataOrganizer run; null before any build and after
        /// Dispose, in which case GetOrganizedData hands out an empty array.
        /// </summary>
        private WorkDataEmployeeWorkInfo[] _workDataEmployeeWorkInfo;
        /// <summary>
        /// Feature switches read throughout the build; each optional kind of data is loaded only
        /// when its flag is set, and the matching getter returns null otherwise.
        /// </summary>
        private readonly DataOrganizerConfiguration _kdsOrganizerConfiguration;
        private bool disposedValue;

        private readonly object _locker = new object();


        private readonly Dictionary<int, EmployeeBranchInfo> _employeeBranchInfos = new Dictionary<int, EmployeeBranchInfo>();
        private readonly List<WorkDataBranchConfig> _workDataBranchConfigs = new List<WorkDataBranchConfig>();
        private readonly Dictionary<int, WorkDataDateInfo> _workDataDateInfos = new Dictionary<int, WorkDataDateInfo>();
        private List<int> _uniqueEmployeeNumbersValid = new List<int>();
        private List<int> _uniqueBarnchCodeInConsern = new List<int>();
        private List<int> _uniqueEmployeeNumbersInValid = new List<int>();
        private readonly List<int> _uniqueBranchCodes = new List<int>();

        private readonly Dictionary<int, HospitalProductivity> _hospitalProductivities = new Dictionary<int, HospitalProductivity>();
        private readonly Dictionary<int, WorkDataEmployeeInfo> _workDataEmployeeInfos = new Dictionary<int, WorkDataEmployeeInfo>();
        private readonly Dictionary<int, WorkDataEmployeeOtherInfo> _workDataEmployeeOtherInfos = new Dictionary<int, WorkDataEmployeeOtherInfo>();
        /// <summary>
        /// Day-type split: for Normal and Holiday days the getters read the waiting-based maps, and
        /// for every other day type the standard-based ones. The same split applies to the group
        /// maps and the param-file duty-hour lists.
        /// </summary>
        private readonly Dictionary<int, WorkDataEmployeeDayRelatedInfo> _workDataEmployeeDayRelatedInfosWaitingBased = new Dictionary<int, WorkDataEmployeeDayRelatedInfo>();
        private readonly Dictionary<int, WorkDataEmployeeDayRelatedInfo> _workDataEmployeeDayRelatedInfosStandardBased = new Dictionary<int, WorkDataEmployeeDayRelatedInfo>();
        private readonly List<WorkDataParamFileMonthly> _workDataParamFileMonthlies = new List<WorkDataParamFileMonthly>();
        private readonly List<WorkDataParamFileYearly> _workDataParamFileYearlies = new List<WorkDataParamFileYearly>();
        private readonly List<WorkDataParamFileMonthlyDayRelatedInfo> _workDataParamFileMonthlyDayRelatedInfoWaitingBased = new List<WorkDataParamFileMonthlyDayRelatedInfo>();
        private readonly List<WorkDataParamFileMonthlyDayRelatedInfo> _workDataParamFileMonthlyDayRelatedInfoStandardBased = new List<WorkDataParamFileMonthlyDayRelatedInfo>();
        private readonly Dictionary<string, WorkDataMorMamInfo> _workDataMorMamInfos = new Dictionary<string, WorkDataMorMamInfo>();
        private readonly Dictionary<string, WorkDataOverInfo> _workDataOverInfos = new Dictionary<string, WorkDataOverInfo>();
        private readonly Dictionary<short, WorkDataGroupDayRelatedInfo> _workDataGroupDayRelatedInfosWaitingBased = new Dictionary<short, WorkDataGroupDayRelatedInfo>();
        private readonly Dictionary<short, WorkDataGroupDayRelatedInfo> _workDataGroupDayRelatedInfosStandardBased = new Dictionary<short, WorkDataGroupDayRelatedInfo>();
        private readonly Dictionary<string, GroupAssignment> _groupAssignments = new Dictionary<string, GroupAssignment>();
        private readonly Dictionary<string, CalendarStandardFormat> _calendarStandardFormats = new Dictionary<string, CalendarStandardFormat>();
        /// <summary>
        /// Maps "employee,day number" to the shift code loaded by
        /// GetEmployeeWaitingStateBasedElementsWhenNeeded; a missing key and a stored null both end
        /// as WaitingStateInvalid for that day.
        /// </summary>
        private readonly Dictionary<string, short?> _employeeGroupsInIntervalResults = new Dictionary<string, short?>();
        /// <summary>
        /// Clock records by three-part key, with _employeeEventOfDays indexing "employee,date" to
        /// the list of those keys, so one day's records are found without scanning all records.
        /// </summary>
        private readonly Dictionary<string, WorkDataDataFileInfo> _workDataDataFileInfos = new Dictionary<string, WorkDataDataFileInfo>();
        private readonly Dictionary<string, List<string>> _employeeEventOfDays = new Dictionary<string, List<string>>();
        private readonly List<short> _importantGroupCodes = new List<short>();
        /// <summary>
        /// One shift map per day type: GetWorkDataShiftDayRelatedInfo reads Morning for Normal,
        /// Evening for EvenningOnly, Night for NightOnly and Regular for Holiday days.
        /// </summary>
        private readonly Dictionary<int, WorkDataShiftDayRelatedInfo> _workDataShiftDayRelatedInfoStandardBasedMorning = new Dictionary<int, WorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, WorkDataShiftDayRelatedInfo> _workDataShiftDayRelatedInfoStandardBasedEvening = new Dictionary<int, WorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, WorkDataShiftDayRelatedInfo> _workDataShiftDayRelatedInfoStandardBasedNight = new Dictionary<int, WorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, WorkDataShiftDayRelatedInfo> _workDataShiftDayRelatedInfoStandardBasedRegular = new Dictionary<int, WorkDataShiftDayRelatedInfo>();


        /// <summary>
        /// Throws InputParameterValidationException when the start date is after the end date.
        /// Comparing .Date ignores the time of day, so equal dates are accepted and give a one-day
        /// range. A null sharedParameter throws ArgumentNullException, while employeeNumbers and
        /// config are stored without checks and first used during the build. A new data context is
        /// created here and released in Dispose.
        /// </summary>
        public DataOrganizer(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian, SharedParameters sharedParameter, DataOrganizerConfiguration config)
        {
            if (startDatePersian.Date > endDatePersian.Date)
            {
                throw new InputParameterValidationException(OperationResultStatus.INPUT_ERROR_STAT_DATE_MORE_THAN_END_DATE);
            }
            _employeekNumbersInConcern = employeeNumbers;
            _sharedParameters = sharedParameter ?? throw new ArgumentNullException("sharedParameter", "Shared parameter is required");
            _startDate = startDatePersian.Date;
            _endDate = endDatePersian.Date;
            _kdsOrganizerConfiguration = config;
            InitializeLocalContext();
        }

        /// <summary>
        /// Returns the array from the last successful build; when none is stored it returns a new
        /// empty array, so callers never receive null.
        /// </summary>
        public WorkDataEmployeeWorkInfo[] GetOrganizedData()
        {
            return _workDataEmployeeWorkInfo ?? new List<WorkDataEmployeeWorkInfo>().ToArray();
        }

        private void ResetOrganizedData()
        {
            _workDataEmployeeWorkInfo = null;
        }


        /// <summary>
        /// Disposes any existing context before creating a new one, so calling it again swaps the
        /// context without keeping the old one open.
        /// </summary>
        private void InitializeLocalContext()
        {
            _context?.Dispose();
            _context = new DalnoroEntities();
        }

        /// <summary>
        /// Loads every lookup collection through components sharing _context, then builds one
        /// WorkDataEmployeeWorkInfo per valid employee with one daily entry per day from _startDate
        /// to _endDate. Loader order matters: date info must exist before
        /// GetOrganizedBranchConfigValues reads it, and param files and branch configs must exist
        /// before the loop calls First on them. First throws InvalidOperationException when no row
        /// matches.
        /// </summary>
        private void BuildDataOrganizer()
        {
            try
            {
                List<WorkDataEmployeeWorkInfo> resultData = new List<WorkDataEmployeeWorkInfo>();
                // The ten components share the same _context and are disposed in reverse order
                // when the block ends, before the finally block clears the collections.
                using (CalendarComponent calendarComponent = new CalendarComponent(_context, _sharedParameters))
                using (MorMamComponent morMamComponent = new MorMamComponent(_context, _sharedParameters))
                using (OversComponent oversComponent = new OversComponent(_context, _sharedParameters))
                using (GroupComponent groupComponent = new GroupComponent(_context, _sharedParameters))
                using (EmployeeComponent employeeComponent = new EmployeeComponent(_context, _sharedParameters))
                using (ParamFileComponent paramFileComponent = new ParamFileComponent(_context, _sharedParameters))
                using (ShiftComponent shiftComponent = new ShiftComponent(_context, _sharedParameters))
                using (DataFileComponent dataFileComponent = new DataFileComponent(_context, _sharedParameters))
                using (HospitalProductivityComponent hospitalProductivityComponent = new HospitalProductivityComponent(_context, _sharedParameters))
                using (AccountComponent accountComponent = new AccountComponent(_context, _sharedParameters))
                {
                    GetBasicConcernInformation(employeeComponent, paramFileComponent);
                    // Needs _uniqueBranchCodes and _workDataBranchConfigs already filled; it calls
                    // First on the branch configs and throws InvalidOperationException for a
                    // branch without one.
                    InitializeConcernDataOrganizerCollection();
                    GetHospitalProductivityBasedOnBranchCodes(employeeComponent, hospitalProductivityComponent);
                    // Must follow InitializeConcernDataOrganizerCollection because it reads
                    // per-branch dates through GetDateInformationRelatedToBranch, which throws
                    // KeyNotFoundException for a branch not yet added.
                    GetOrganizedBranchConfigValues(paramFileComponent);
                    GetGroupCodesInConcern(groupComponent, employeeComponent);
                    GetCalendarsInConcern(calendarComponent);
                    GetEmployeeWaitingStateBasedElementsWhenNeeded(employeeComponent);
                    GetMorMamsInConcern(morMamComponent);
                    GetOversInConcern(oversComponent);
                    GetDataFilesInConcern(dataFileComponent);
                    GetGroupInformationOfEmployees(shiftComponent);
                    List<EmpYearSpecStandardFormat> empYearSpecStandardFormat = new List<EmpYearSpecStandardFormat>();
                    // Year specs are fetched once for all valid employees and filtered per
                    // employee inside the loop, instead of issuing one query per employee.
                    if (_kdsOrganizerConfiguration.ShouldRetriveWorkStructureInformation)
                    {
                        empYearSpecStandardFormat = employeeComponent.GetStandardYearSpecs(_uniqueEmployeeNumbersValid, _startDate, _endDate).ToList();
                    }
                    // The user cache supplies SystemId and the OnlyUda flag, which decide below
                    // whether and how each day's work period is checked.
                    UserCache currentUserCache = accountComponent.GetUserCache();
                    // today is read once per build, so every employee's current period is measured
                    // against the same moment.
                    PersianDateTime today = PersianDateTime.Now;
                    // Array length for every employee's DailyInformation; the day loop writes one
                    // slot per day, including days later rejected by the period checks.
                    int dayCount = GetEmployeeStartDayNumber();

                    foreach (int employeeNumberinConcern in _uniqueEmployeeNumbersValid)
                    {
                        // Throws KeyNotFoundException if the employee number has no entry in
                        // _workDataEmployeeInfos; the branch date lookup by the employee's
                        // BranchCode throws the same way.
                        WorkDataEmployeeInfo employeeInfo = GetEmployeeInformation(employeeNumberinConcern);
                        WorkDataEmployeeWorkInfo workInfo = new WorkDataEmployeeWorkInfo()
                        {
                            BasicEmployeeInformation = employeeInfo,
                            EmployeeOtherInformation = GetAdditionalEmployeeInformation(employeeNumberinConcern),
                            DailyInformation = new WorkDataDayRelatedInfo[dayCount],
                            DateInformation = GetDateInformationRelatedToBranch(employeeInfo.BranchCode)
                        };
                        // Productivity is attached only to non-deleted hospital staff with an
                        // assigned branch. It is looked up by AssignedBranchCode, not BranchCode,
                        // and throws KeyNotFoundException when that branch is missing from
                        // _hospitalProductivities.
                        if (workInfo.BasicEmployeeInformation.WorkProgramType == WorkProgramTypeEnumeration.HospitalStaff)
                        {
                            if (!employeeInfo.IsDeleted)
                            {
                                if (employeeInfo.AssignedBranchCode.HasValue)
                                {
                                    employeeInfo.HospitalProductivity = GetHospitalProductivityBasedOnBranchCode(employeeInfo.AssignedBranchCode.Value);
                                }
                            }
                        }
                        workInfo.WorkMonthlkyInformation = _workDataParamFileMonthlies.Where(c => c.BranchCode == employeeInfo.BranchCode).ToArray();
                        workInfo.WorkMonthlkyInformationYear = _workDataParamFileYearlies.Where(c => c.BranchCode == employeeInfo.BranchCode).ToArray();
                        // Month and year rows are matched on the year and month of
                        // WorkPeriodStartDate, which InitializeConcernDataOrganizerCollection
                        // derives from the branch start time and _endDate. First throws
                        // InvalidOperationException when no row for that period was loaded.
                        workInfo.MonthWorkInformation = _workDataParamFileMonthlies.First(c => c.BranchCode == employeeInfo.BranchCode
                            && c.YearValue == workInfo.DateInformation.WorkPeriodStartDate.Year
                            && c.MonthValue == workInfo.DateInformation.WorkPeriodStartDate.Month);
                        workInfo.YearWorkInformation = _workDataParamFileYearlies.First(c => c.BranchCode == employeeInfo.BranchCode
                            && c.YearValue == workInfo.DateInformation.WorkPeriodStartDate.Year);
                        // Every employee's branch needs a config row here; the same branch config
                        // also drives the period checks for each of that employee's days.
                        workInfo.BranchConfiguration = _workDataBranchConfigs.First(c => c.BranchCode == employeeInfo.BranchCode);
                        if (_kdsOrganizerConfiguration.ShouldRetriveWorkStructureInformation)
                        {
                            workInfo.EmpYearSpecStandardFormats = empYearSpecStandardFormat.Where(c => c.EmployeeNumber == employeeInfo.EmployeeNumber).ToList();
                        }

                        // Period start for today, computed once per employee because it depends on
                        // the employee's branch configuration; each day's own period start is
                        // compared against it below.
                        PersianDateTime currentPeriodStartDate = PersianDateTimeExtractionHelper.GetPeriodStartDate(workInfo.BranchConfiguration.WorkInformationStartDateTime, today);
                        int dayIndex = 0;
                        // Steps one day at a time from _startDate to _endDate inclusive, with
                        // dayIndex moving in step, so a range of 3 days fills slots 0, 1 and 2.
                        for (PersianDateTime i = _startDate; i <= _endDate; i = i.AddDays(1))
                        {
                            int absoluteDateNumber = i.ToShortDateInt();
                            // The day type drives every later choice between waiting-based and
                            // standard-based data and of shift map. It comes from the year row's
                            // weekly holidays, its half holiday and its official holiday calendar.
                            DayTypeEnumeration dayTypeEnumeration = PersianDateTimeExtractionHelper.GetDayType(
                                workInfo.YearWorkInformation.WeeklyHolidayFirst,
                                workInfo.YearWorkInformation.WeeklyHolidaySecond,
                                i,
                                workInfo.YearWorkInformation.WeeklyHalfHoliday,
                                workInfo.YearWorkInformation.OfficialHolidayCalendarCode);
                            // The calendar lookup throws KeyNotFoundException if this branch and
                            // day were not stored, though GetCalendarsInConcern already throws for
                            // any gap in the range.
                            WorkDataDayRelatedInfo DailyData = new WorkDataDayRelatedInfo()
                            {
                                WorkDate = i,
                                DayTypeEnumeration = dayTypeEnumeration,
                                CalendarDescription = GetCalendarStandardFormat(employeeInfo.BranchCode, absoluteDateNumber).Description,
                                WorkDataParamFileMonthlyDayRelatedInfo = GetDayRelatedInfoOnConfiguration(employeeInfo.BranchCode, dayTypeEnumeration),
                                EmployeeDayRelatedInformation = GetEmployeeDayRelatedElementInitialData(employeeInfo.EmployeeNumber, dayTypeEnumeration)
                            };
                            // The entry is stored and the index advanced before the period checks.
                            // A day skipped by continue keeps its slot with only the status and
                            // basic fields set, and its attendance, over and shift details stay
                            // unset.
                            workInfo.DailyInformation[dayIndex] = DailyData;
                            dayIndex++;

                            // The period check runs only when the configuration asks for it and
                            // the user is not an administrator. The user must also not be exempted
                            // through IgnoreWorkPeriodValidation, not be in the
                            // HospitalStaffRelated system and lack the OnlyUda flag.
                            if (_kdsOrganizerConfiguration.ShouldValidateWorkPeriods)
                            {
                                if (!_sharedParameters.IsAdministrator)
                                {
                                    if (!_sharedParameters.IgnoreWorkPeriodValidation)
                                    {
                                        if ((int)currentUserCache.SystemId != (int)SystemIdEnumeration.HospitalStaffRelated)
                                        {
                                            if (!currentUserCache.OnlyUda.HasFlag(OnlyUdaEnumeration.OnlyUda))
                                            {
                                                PersianDateTime dayPeriodStartDate = PersianDateTimeExtractionHelper.GetPeriodStartDate(workInfo.BranchConfiguration.WorkInformationStartDateTime, i);
                                                // Hospital users are limited by
                                                // HospitalAllowedPastPeriods and get
                                                // EmployeeWorkingIsInvalid, while others are limited
                                                // by AllowedPastPeriods and get
                                                // WorkPeriodOutOfRange. With an allowance of 2, a
                                                // period difference of 2 passes, and a difference of
                                                // 3 marks the day and skips the rest of its
                                                // processing.
                                                if ((int)currentUserCache.SystemId == (int)SystemIdEnumeration.Hospital)
                                                {
                                                    if (workInfo.BranchConfiguration.HospitalAllowedPastPeriods < PersianDateTimeExtractionHelper.GetPeriodDifference(dayPeriodStartDate, currentPeriodStartDate))
                                                    {
                                                        DailyData.OverallProcessStatus = DataOrganizerProcessStatus.EmployeeWorkingIsInvalid;
                                                        continue;
                                                    }
                                                }
                                                else if (workInfo.BranchConfiguration.AllowedPastPeriods < PersianDateTimeExtractionHelper.GetPeriodDifference(dayPeriodStartDate, currentPeriodStartDate))
                                                {
                                                    DailyData.OverallProcessStatus = DataOrganizerProcessStatus.WorkPeriodOutOfRange;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Each of these three lookups returns null when its feature flag is
                            // off. The data-file lookup returns an empty array when the flag is on
                            // but the day has no records.
                            DailyData.MorMamInformation = GetMorMamInformation(employeeInfo.EmployeeNumber, absoluteDateNumber);
                            DailyData.WorkDataDataFileInfos = GetEmployeeDataFileInfo(employeeInfo.EmployeeNumber, absoluteDateNumber);
                            DailyData.OverInformation = GetOverInformation(employeeInfo.EmployeeNumber, absoluteDateNumber);
                            // Flags days before the employment start or after a set employment
                            // end. With start number 100 and no end, day 99 is outside and days
                            // 100 onward are inside. A flagged day is still processed further.
                            if (absoluteDateNumber < employeeInfo.EmploymentStartDateNumber
                                || (employeeInfo.EmploymentEndDateNumber.HasValue && absoluteDateNumber > employeeInfo.EmploymentEndDateNumber.Value))
                            {
                                DailyData.IsOutOfWorkBoundary = true;
                            }

                            // Deleted employees keep their attendance data but get no work-program
                            // evaluation, so their days carry no waiting state, group or shift and
                            // no related invalid status.
                            if (!employeeInfo.IsDeleted)
                            {
                                // Shift and rotational-shift employees take the day's value from
                                // the waiting-state map, and every other program type uses group
                                // assignments. In both branches, a value defined in
                                // HolidayStatusProgramEnumeration becomes a day status, and any
                                // other value is treated as a shift code.
                                if (employeeInfo.WorkProgramType == WorkProgramTypeEnumeration.Shift || employeeInfo.WorkProgramType == WorkProgramTypeEnumeration.RotationalShift)
                                {
                                    // Entries exist only for employees in
                                    // _uniqueEmployeeNumbersInValid; for any other employee the
                                    // lookup gives null and the day becomes WaitingStateInvalid.
                                    short? waitingState = GetWaitingDateRelatedWaitingStates(employeeInfo.EmployeeNumber, absoluteDateNumber);
                                    if (!waitingState.HasValue)
                                    {
                                        DailyData.OverallProcessStatus = DataOrganizerProcessStatus.WaitingStateInvalid;
                                    }
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), waitingState.Value))
                                    {
                                        // The cast goes through int, so the numeric value carries
                                        // across unchanged and its meaning depends on both
                                        // enumerations using the same numbers.
                                        DailyData.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)waitingState.Value;
                                    }
                                    else
                                    {
                                        DailyData.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.WorkShift;
                                        // Null when the day type has no shift map or the map has
                                        // no entry for this code, which marks the day
                                        // ShiftInformationInvalid.
                                        WorkDataShiftDayRelatedInfo shiftInformation = GetWorkDataShiftDayRelatedInfo(waitingState.Value, dayTypeEnumeration);
                                        if (shiftInformation == null)
                                        {
                                            DailyData.OverallProcessStatus = DataOrganizerProcessStatus.ShiftInformationInvalid;
                                        }
                                        else
                                        {
                                            DailyData.WorkDataShiftDayRelatedInfo = shiftInformation;
                                        }
                                    }
                                }
                                else
                                {
                                    // Returns null when no assignment exists for this
                                    // employee and day.
                                    GroupAssignment groupAssignment = GetGroupAssignment(employeeInfo.EmployeeNumber, absoluteDateNumber);
                                    if (groupAssignment == null)
                                    {
                                        DailyData.OverallProcessStatus = DataOrganizerProcessStatus.GroupInformationInvalid;
                                    }
                                    else
                                    {
                                        // Group details are set even when the day assignment turns
                                        // out invalid. GetOrganizedGroups throws
                                        // KeyNotFoundException if the group number is missing from
                                        // the chosen day-type map.
                                        DailyData.GroupInformation = GetOrganizedGroups(groupAssignment.GroupNumber, dayTypeEnumeration);
                                        if (!groupAssignment.DayAssignedValue.HasValue)
                                        {
                                            DailyData.OverallProcessStatus = DataOrganizerProcessStatus.DayAssignmentInvalid;
                                        }
                                        else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), groupAssignment.DayAssignedValue.Value))
                                        {
                                            DailyData.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)groupAssignment.DayAssignedValue.Value;
                                        }
                                        else
                                        {
                                            DailyData.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.WorkShift;
                                            WorkDataShiftDayRelatedInfo shiftInformation = GetWorkDataShiftDayRelatedInfo(groupAssignment.DayAssignedValue.Value, dayTypeEnumeration);
                                            if (shiftInformation == null)
                                            {
                                                DailyData.OverallProcessStatus = DataOrganizerProcessStatus.ShiftInformationInvalid;
                                            }
                                            else
                                            {
                                                DailyData.WorkDataShiftDayRelatedInfo = shiftInformation;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        resultData.Add(workInfo);
                    }
                    // Stored only after every employee completes, so a build that throws leaves
                    // the previous result in place.
                    _workDataEmployeeWorkInfo = resultData.ToArray();
                }
            }
            finally
            {
                // Runs on success and on failure, so lookup data from one build is not kept in
                // memory; the built result in _workDataEmployeeWorkInfo is left as it is.
                ReinitializeCollections();
            }
        }

        /// <summary>
        /// Empties the per-build lookup collections listed below so the next build starts with them
        /// empty; Dispose calls it as well.
        /// </summary>
        private void ReinitializeCollections()
        {
            _uniqueEmployeeNumbersValid.Clear();
            _uniqueBarnchCodeInConsern.Clear();
            _uniqueEmployeeNumbersInValid.Clear();
            _workDataEmployeeInfos.Clear();
            _uniqueBranchCodes.Clear();
            _workDataEmployeeDayRelatedInfosWaitingBased.Clear();
            _workDataEmployeeDayRelatedInfosStandardBased.Clear();
            _hospitalProductivities.Clear();
            _workDataParamFileMonthlies.Clear();
            _workDataParamFileYearlies.Clear();
            _workDataParamFileMonthlyDayRelatedInfoWaitingBased.Clear();
            _workDataParamFileMonthlyDayRelatedInfoStandardBased.Clear();
            _workDataMorMamInfos.Clear();
            _workDataOverInfos.Clear();
            _calendarStandardFormats.Clear();
            _employeeGroupsInIntervalResults.Clear();
            _workDataDataFileInfos.Clear();
            _employeeEventOfDays.Clear();
            _workDataShiftDayRelatedInfoStandardBasedMorning.Clear();
            _workDataShiftDayRelatedInfoStandardBasedEvening.Clear();
            _workDataShiftDayRelatedInfoStandardBasedNight.Clear();
            _workDataShiftDayRelatedInfoStandardBasedRegular.Clear();
            _importantGroupCodes.Clear();
            _workDataGroupDayRelatedInfosWaitingBased.Clear();
            _workDataGroupDayRelatedInfosStandardBased.Clear();
            _groupAssignments.Clear();
        }

        private int GetEmployeeStartDayNumber()
        {
            // Days between start and end as reported by GetDateDifference, plus one for the
            // inclusive end; this value sizes the
            // daily array, so it must cover every day the loop in BuildDataOrganizer writes.
            return _startDate.GetDateDifference(_endDate) + 1;
        }

        /// <summary>
        /// Builds one WorkDataDateInfo per branch from the range and that branch's
        /// WorkInformationStartDateTime. It holds the day offsets of _startDate and _endDate from
        /// the branch start and the period start derived from _endDate. Dictionary.Add throws
        /// ArgumentException if a branch is already present.
        /// </summary>
        private void InitializeConcernDataOrganizerCollection()
        {
            foreach (int branchCode in _uniqueBranchCodes)
            {
                WorkDataBranchConfig branchConfig = _workDataBranchConfigs.First(c => c.BranchCode == branchCode);
                WorkDataDateInfo dateInfo = new WorkDataDateInfo()
                {
                    StartDate = _startDate,
                    EndDate = _endDate,
                    EndDateNumber = PersianDateTimeExtractionHelper.GetDayDifference(branchConfig.WorkInformationStartDateTime, _endDate),
                    WorkPeriodStartDate = PersianDateTimeExtractionHelper.GetPeriodStartDate(branchConfig.WorkInformationStartDateTime, _endDate),
                    StartDateNumber = PersianDateTimeExtractionHelper.GetDayDifference(branchConfig.WorkInformationStartDateTime, _startDate)
                };
                _workDataDateInfos.Add(branchCode, dateInfo);
            }
        }

        private WorkDataDateInfo GetDateInformationRelatedToBranch(int branchCode)
        {
            return _workDataDateInfos[branchCode];
        }

        private WorkDataEmployeeInfo GetEmployeeInformation(int employeeNumber)
        {
            return _workDataEmployeeInfos[employeeNumber];
        }

        /// <summary>
        /// Returns null when other information is switched off; otherwise throws
        /// KeyNotFoundException for an employee without an entry.
        /// </summary>
        private WorkDataEmployeeOtherInfo GetAdditionalEmployeeInformation(int employeeNumber)
        {
            if ((_kdsOrganizerConfiguration.ShouldRetriveEmployeeOtherInformation == false)) { return null; }
            return _workDataEmployeeOtherInfos[employeeNumber];
        }

        /// <summary>
        /// Normal and Holiday days read the waiting-based entry, and all other day types read the
        /// standard-based one; either lookup throws KeyNotFoundException when the employee is
        /// missing.
        /// </summary>
        private WorkDataEmployeeDayRelatedInfo GetEmployeeDayRelatedElementInitialData(int employeeNumber, DayTypeEnumeration dayTypeEnumeration)
        {
            if (dayTypeEnumeration == DayTypeEnumeration.Normal || dayTypeEnumeration == DayTypeEnumeration.Holiday)
            {
                return _workDataEmployeeDayRelatedInfosWaitingBased[employeeNumber];
            }
            return _workDataEmployeeDayRelatedInfosStandardBased[employeeNumber];
        }

        private HospitalProductivity GetHospitalProductivityBasedOnBranchCode(int branchCode)
        {
            return _hospitalProductivities[branchCode];
        }

        /// <summary>
        /// Per branch, loads the yearly and monthly parameter rows for the range and checks that
        /// every month from the start month to the end month has both. It then converts and stores
        /// them. A range from month 11 of one year to month 2 of the next checks four months across
        /// both years. The first gap throws InputParameterValidationException naming the branch and
        /// period.
        /// </summary>
        private void GetOrganizedBranchConfigValues(ParamFileComponent paramFileComponent)
        {
            foreach (int brancCode in _uniqueBranchCodes)
            {
                WorkDataDateInfo dateInfo = GetDateInformationRelatedToBranch(brancCode);
                List<ParamFileYearly> _paramFileYearlies = paramFileComponent.GetOrCreateYearlyRange(brancCode, dateInfo.StartDate.Year, dateInfo.EndDate.Year);
                List<ParamFileMonthly> _paramFileMonthlies = paramFileComponent.ListByBranchAndPersianMonthRange(brancCode, dateInfo.StartDate.Year, dateInfo.StartDate.Month, dateInfo.EndDate.Year, dateInfo.EndDate.Month);
                PersianDateTime currentDate = dateInfo.StartDate;
                // Compares year first and then month, so the walk stops after the end month even
                // when the range crosses a year boundary.
                while (currentDate.Year < dateInfo.EndDate.Year || (currentDate.Year == dateInfo.EndDate.Year && currentDate.Month <= dateInfo.EndDate.Month))
                {
                    if (!_paramFileYearlies.Any(c => c.BranchCode == brancCode && c.YearValue == currentDate.Year))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FAIL_OPERATION_STAT_REALATIVE_OVERALL_PARAM_FILE_YEARLY,
                            string.Format(OperationResultMessages.DataNotFoundFormat, string.Format("BranchCode = {0}, Year = {1}", brancCode, currentDate.Year)));
                    }
                    if (!_paramFileMonthlies.Any(c => c.BranchCode == brancCode && c.YearValue == currentDate.Year && c.MonthValue == currentDate.Month))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FAIL_OPERATION_STAT_REALATIVE_OVERALL_PARAM_FILE_MONTHLY,
                            string.Format(OperationResultMessages.DataNotFoundFormat, string.Format("BranchCode = {0}, Year = {1}, Month = {2}", brancCode, currentDate.Year, currentDate.Month)));
                    }
                    currentDate = currentDate.AddMonths(1);
                }
                // Rows are appended per branch, so these lists hold all branches together and
                // every reader filters by BranchCode.
                _workDataParamFileYearlies.AddRange(DalnoroReflectionHelper.OverWriteAllValues<ParamFileYearly, WorkDataParamFileYearly>(_paramFileYearlies));
                _workDataParamFileMonthlies.AddRange(DalnoroReflectionHelper.OverWriteAllValues<ParamFileMonthly, WorkDataParamFileMonthly>(_paramFileMonthlies));
                // For each monthly row, two duty-time records are derived, one from the waiting
                // duty hours and minutes and one from the standard ones. They are kept in separate
                // lists that GetDayRelatedInfoOnConfiguration chooses between by day type.
                foreach (var abc in _paramFileMonthlies)
                {
                    WorkDataParamFileMonthly element = _workDataParamFileMonthlies.FirstOrDefault(c => c.BranchCode == abc.BranchCode && c.MonthValue == abc.MonthValue && c.YearValue == abc.YearValue);
                    if (element != null)
                    {
                        _workDataParamFileMonthlyDayRelatedInfoWaitingBased.Add(new WorkDataParamFileMonthlyDayRelatedInfo()
                        {
                            MonthValue = element.MonthValue,
                            YearValue = element.YearValue,
                            BranchCode = element.BranchCode,
                            DutyHours = abc.WaitingDutyHours,
                            DutyMinutes = abc.WaitingDutyMinutes
                        });
                        _workDataParamFileMonthlyDayRelatedInfoStandardBased.Add(new WorkDataParamFileMonthlyDayRelatedInfo()
                        {
                            MonthValue = element.MonthValue,
                            YearValue = element.YearValue,
                            BranchCode = element.BranchCode,
                            DutyHours = abc.StandardDutyHours,
                            DutyMinutes = abc.StandardDutyMinutes
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Picks the row for the branch and the month of _endDate whatever day is being built, so
        /// every day of a range gets the same duty-time row for its day type; returns null when no
        /// row matches.
        /// </summary>
        private WorkDataParamFileMonthlyDayRelatedInfo GetDayRelatedInfoOnConfiguration(int branchCode, DayTypeEnumeration dayTypeEnumeration)
        {
            if (dayTypeEnumeration == DayTypeEnumeration.Normal || dayTypeEnumeration == DayTypeEnumeration.Holiday)
            {
                return _workDataParamFileMonthlyDayRelatedInfoWaitingBased.FirstOrDefault(c => c.BranchCode == branchCode && c.MonthValue == _endDate.Month && c.YearValue == _endDate.Year);
            }
            return _workDataParamFileMonthlyDayRelatedInfoStandardBased.FirstOrDefault(c => c.BranchCode == branchCode && c.MonthValue == _endDate.Month && c.YearValue == _endDate.Year);
        }

        /// <summary>
        /// Null when the feature is off or when no record exists for this employee and day key.
        /// </summary>
        private WorkDataMorMamInfo GetMorMamInformation(int employeeNumber, int absoluteDayNumber)
        {
            if ((_kdsOrganizerConfiguration.ShouldRetriveMorMamInformation == false)) { return null; }
            _workDataMorMamInfos.TryGetValue(MorMamKeyFormat.FormatWith(employeeNumber, absoluteDayNumber), out WorkDataMorMamInfo result);
            return result;
        }

        /// <summary>
        /// Loads overs for the raw employee list only when valid overs are requested. Each over is
        /// keyed by employee number and OverNumber, and a repeated pair makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private void GetOversInConcern(OversComponent oversComponent)
        {
            if (_kdsOrganizerConfiguration.ShouldRetriveValidOvers)
            {
                foreach (WorkDataOverInfo d in DalnoroReflectionHelper.OverWriteAllValues<Over, WorkDataOverInfo>(oversComponent.GetOversList(_employeekNumbersInConcern, _startDate, _endDate).ToList()))
                {
                    _workDataOverInfos.Add(OverKeyFormat.FormatWith(d.EmployeeNumber, d.OverNumber), d);
                }
            }
        }

        private WorkDataOverInfo GetOverInformation(int employeeNumber, int absoluteDayNumber)
        {
            if ((_kdsOrganizerConfiguration.ShouldRetriveValidOvers == false)) { return null; }
            _workDataOverInfos.TryGetValue(OverKeyFormat.FormatWith(employeeNumber, absoluteDayNumber), out WorkDataOverInfo result);
            return result;
        }

        /// <summary>
        /// Keyed by employee number and day number; returns null when absent, which the loop
        /// reports as GroupInformationInvalid.
        /// </summary>
        private GroupAssignment GetGroupAssignment(int employeeNumber, int absoluteDayNumber)
        {
            _groupAssignments.TryGetValue(GroupAssignmentKeyFormat.FormatWith(employeeNumber, absoluteDayNumber), out GroupAssignment result);
            return result;
        }

        private WorkDataGroupDayRelatedInfo GetOrganizedGroups(short groupNumber, DayTypeEnumeration dayTypeEnumeration)
        {
            return dayTypeEnumeration == DayTypeEnumeration.Normal || dayTypeEnumeration == DayTypeEnumeration.Holiday
                    ? _workDataGroupDayRelatedInfosWaitingBased[groupNumber]
                    : _workDataGroupDayRelatedInfosStandardBased[groupNumber];
        }

        /// <summary>
        /// Requires a calendar row for every pair of branch and day in the range and throws
        /// InputParameterValidationException at the first missing pair, so
        /// GetCalendarStandardFormat cannot miss within the range. Each lookup scans the whole
        /// fetched list, so cost grows with days times branches times rows.
        /// </summary>
        private void GetCalendarsInConcern(CalendarComponent calendarComponent)
        {
            List<CalendarStandardFormat> _temp = calendarComponent.GetStandardFormatsForBranches(_uniqueBranchCodes, _startDate, _endDate);
            PersianDateTime tempDate = _startDate;
            while (tempDate <= _endDate)
            {
                foreach (var item in _uniqueBranchCodes)
                {
                    var calendarStandardFormat = _temp.FirstOrDefault(c => c.BranchCode == item && c.SolarDate == tempDate);
                    if (calendarStandardFormat == null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FAIL_OPERATION_STAT_GLOBAL_CALENDARFILE_ISINVALID,
                            string.Format(OperationResultMessages.DataNotFoundFormat, string.Format("BranchCode = {0}, Date = {1}", item, tempDate.ToShortDateInt())));
                    }
                    // A branch code listed twice in _uniqueBranchCodes would make this Add throw
                    // ArgumentException.
                    _calendarStandardFormats.Add(CalendarKeyFormat.FormatWith(item, tempDate.ToShortDateInt()), calendarStandardFormat);
                }
                tempDate = tempDate.AddDays(1);
            }
        }

        private CalendarStandardFormat GetCalendarStandardFormat(int branchCode, int absoluteDayNumber)
        {
            // Throws KeyNotFoundException for a branch or day outside what GetCalendarsInConcern
            // stored.
            return _calendarStandardFormats[CalendarKeyFormat.FormatWith(branchCode, absoluteDayNumber)];
        }


        /// <summary>
        /// Runs only when _uniqueEmployeeNumbersInValid is non-empty. It fetches shift standard
        /// formats for those employees, adds their distinct shift codes to _importantGroupCodes and
        /// maps each employee and day to its shift code. Two rows for the same employee and day
        /// make Add throw ArgumentException.
        /// </summary>
        private void GetEmployeeWaitingStateBasedElementsWhenNeeded(EmployeeComponent employeeComponent)
        {
            if (_uniqueEmployeeNumbersInValid.Any())
            {
                List<EmpShiftStandardFormat> shiftRelatedDataBasedOnEmpIds = employeeComponent.GetStandardFormatShifts(_uniqueEmployeeNumbersInValid, _startDate, _endDate);
                _importantGroupCodes.AddRange(shiftRelatedDataBasedOnEmpIds.Select(c => c.ShiftCode).Distinct().ToList());
                foreach (EmpShiftStandardFormat c in shiftRelatedDataBasedOnEmpIds)
                {
                    _employeeGroupsInIntervalResults.Add(WaitingStateKeyFormat.FormatWith(c.EmployeeNumber, c.PersianDateTime.ToShortDateInt()), c.ShiftCode);
                }
            }
        }

        private short? GetWaitingDateRelatedWaitingStates(int employeeNumber, int absoluteDayNumber)
        {
            _employeeGroupsInIntervalResults.TryGetValue(WaitingStateKeyFormat.FormatWith(employeeNumber, absoluteDayNumber), out short? result);
            return result;
        }

        /// <summary>
        /// Loads clock records for the raw employee list when data files are requested. Each record
        /// is stored under employee, date and sequence, and its key is appended to the per-day
        /// index, whose list is created on that day's first record. A repeated employee, date and
        /// sequence makes Add throw ArgumentException.
        /// </summary>
        private void GetDataFilesInConcern(DataFileComponent dataFileComponent)
        {
            if (_kdsOrganizerConfiguration.ShouldRetriveDataFiles)
            {
                foreach (DataFile item in dataFileComponent.GetDataFilesByDateRange(_employeekNumbersInConcern, _startDate, _endDate))
                {
                    // Keys are built from EventDate while lookups use the number from
                    // ToShortDateInt, so records are found only when both format to the same text.
                    string keyStringForData = DataFileKeyFormat.FormatWith(item.EmployeeNumber, item.EventDate, item.InOutSequence);
                    string eventOfTheDay = EventOfDayKeyFormat.FormatWith(item.EmployeeNumber, item.EventDate);
                    var result = new WorkDataDataFileInfo()
                    {
                        Id = item.Id,
                        EmployeeNumber = item.EmployeeNumber,
                        EventDate = item.EventDate,
                        InOutSequence = item.InOutSequence,
                        EventTime = item.EventTime,
                        EnterExitType = item.EnterExitType,
                        DeviceCode = item.DeviceCode,
                        TechnicalResource = item.TechnicalResource,
                        WorkTimeHours = item.WorkTimeHours,
                        WorkTimeMinutes = item.WorkTimeMinutes,
                        WorkTimeSeconds = item.WorkTimeSeconds,
                        IsRegisteredByOthers = item.RegistrarAccountId != 0L && item.RegistrarAccountId != item.GetOwnerAccountId()
                    };
                    _workDataDataFileInfos.Add(keyStringForData, result);
                    if ((_employeeEventOfDays.ContainsKey(eventOfTheDay)))
                    {
                        _employeeEventOfDays[eventOfTheDay].Add(keyStringForData);
                    }
                    else
                    {
                        _employeeEventOfDays.Add(eventOfTheDay, new List<string>() { keyStringForData });
                    }
                }
            }
        }

        /// <summary>
        /// Tells "off" from "empty": null when data files are not requested, and an empty array
        /// when they are but the day has none. Records are sorted by InOutSequence because the
        /// index keeps them in load order.
        /// </summary>
        private WorkDataDataFileInfo[] GetEmployeeDataFileInfo(int employeeNumber, int absoluteDateNumber)
        {
            if (_kdsOrganizerConfiguration.ShouldRetriveDataFiles == false)
            {
                return null;
            }
            string keyData = DataFileLookupKeyFormat.FormatWith(employeeNumber, absoluteDateNumber);
            _employeeEventOfDays.TryGetValue(keyData, out List<string> dataKeys);
            List<WorkDataDataFileInfo> result = new List<WorkDataDataFileInfo>();
            if (dataKeys != null)
            {
                foreach (string dataKey in dataKeys)
                {
                    result.Add(_workDataDataFileInfos[dataKey]);
                }
            }
            return result.OrderBy(c => c.InOutSequence).ToArray();
        }

        /// <summary>
        /// Maps the day type to one of the four shift maps and looks up the code. Day types outside
        /// the four cases, or a code missing from the chosen map, return null.
        /// </summary>
        private WorkDataShiftDayRelatedInfo GetWorkDataShiftDayRelatedInfo(short shitCode, DayTypeEnumeration dayTypeEnumeration)
        {
            WorkDataShiftDayRelatedInfo result = null;
            switch (dayTypeEnumeration)
            {
                case DayTypeEnumeration.Normal:
                    _workDataShiftDayRelatedInfoStandardBasedMorning.TryGetValue(shitCode, out result);
                    break;
                case DayTypeEnumeration.EvenningOnly:
                    _workDataShiftDayRelatedInfoStandardBasedEvening.TryGetValue(shitCode, out result);
                    break;
                case DayTypeEnumeration.NightOnly:
                    _workDataShiftDayRelatedInfoStandardBasedNight.TryGetValue(shitCode, out result);
                    break;
                case DayTypeEnumeration.Holiday:
                    _workDataShiftDayRelatedInfoStandardBasedRegular.TryGetValue(shitCode, out result);
                    break;
                default:
                    break;
            }
            return result;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls return at once through disposedValue. When disposing, it clears the lookup
        /// collections, drops the built result and disposes the context, after which
        /// GetOrganizedData returns an empty array.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposedValue)
            {
                return;
            }
            if (disposing)
            {
                ReinitializeCollections();
                ResetOrganizedData();
                _context.Dispose();
                _context = null;
                _workDataEmployeeWorkInfo = null;
            }
            disposedValue = true;
        }

        /// <summary>
        /// One employee's assignment for one day: the group whose day-type details are attached,
        /// and the day value. A null day value means no valid assignment, a value defined in
        /// HolidayStatusProgramEnumeration is a day status, and any other value is a shift code.
        /// </summary>
        private sealed class GroupAssignment
        {
            public short GroupNumber { get; set; }
            public short? DayAssignedValue { get; set; }
        }
    }
}
