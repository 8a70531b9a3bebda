/*
 * Builds, for every employee of the requested branches, a day-by-day record of work data over a
 * history interval, with optional extra days before and after it. GetWorkData drives LoadFactors.
 * LoadFactors opens the data components and fills a chain of caches in a fixed order: branch
 * dates, employees, parameter files, group assignments, calendar days, employee shifts, MorMam
 * records, data files and shift definitions. It then walks each employee's days and reads only
 * from those caches. Lookups use dictionaries keyed by employee, branch or group number, or by
 * comma-joined composite strings, and several loaders depend on collections filled by earlier
 * ones. ClearCaches runs when the load ends, whether it succeeds or throws, while the resulting
 * array stays in _employeeWorks until Dispose.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Singletons
{
    internal sealed partial class SelfDataOrganizer2 : IDisposable
    {
        #region Fields

        /// <summary>
        /// Composite keys join two parts with a comma. Employee 1 on day 23 gives "1,23", which
        /// stays distinct from employee 12 on day 3, "12,3". Each lookup builds and reads its keys
        /// with the same constant.
        /// </summary>
        private const string GroupShiftKeyFormat = "{0},{1}";
        private const string GroupAssignmentKeyFormat = "{0},{1}";
        private const string CalendarKeyFormat = "{0},{1}";
        private const string EmployeeShiftKeyFormat = "{0},{1}";
        private const string MorMamKeyFormat = "{0},{1}";
        private const string DataFileKeyFormat = "{0},{1}";
        /// <summary>
        /// Three-part key of employee, day number and record time that identifies one data-file
        /// row. Rows that share all three parts collapse into the last one loaded.
        /// </summary>
        private const string DataFileUniqueKeyFormat = "{0},{1},{2}";

        /// <summary>
        /// Passed unchanged to every component created in LoadFactors; the constructor throws if it
        /// is null.
        /// </summary>
        private readonly SharedParameters sharedParameters;
        /// <summary>
        /// Entity contexts handed to the components on each run; Dispose here does not touch them.
        /// </summary>
        private readonly DalnoroEntities _dalnoroEntities;
        private readonly SelfEntities _selfEntities;

        /// <summary>
        /// Result of the last successful run. It is assigned only at the end of LoadFactors, so a
        /// run that throws leaves the previous value in place. ResetWorkData sets it back to null.
        /// </summary>
        private SelfDataOrganizerEmployeeWorkData[] _employeeWorks;

        private readonly SelfDataOrganizerConfiguration _configuration;

        /// <summary>
        /// Requested branch codes as given. The constructor accepts null, but GetWorkData rejects a
        /// null or empty list.
        /// </summary>
        private readonly List<Int32> _branchCodes;

        /// <summary>
        /// Interval bounds truncated to whole dates. They seed every branch's
        /// SelfDataOrganizerDateInfo and bound the MorMam cache.
        /// </summary>
        private readonly PersianDateTime _historyFrom;
        private readonly PersianDateTime _historyTo;

        /// <summary>
        /// Branch codes the loaders iterate. Each must have an entry in _branchConfigCacheList with
        /// the same NewBranchCode, or LoadDateInfoForEmployeeBranchCodeOnly throws from First.
        /// </summary>
        private List<Int32> _distinctBranchCode = new List<Int32>();

        /// <summary>
        /// Keyed by employee ID, so each employee maps to a single branch.
        /// LoadEmployeeForReqBranchCode reads it to pick IDs by branch and again to fetch each
        /// valid employee's entry.
        /// </summary>
        private readonly Dictionary<Int32, EmployeeBranchInfo> _employeeBranchInfoList = new Dictionary<Int32, EmployeeBranchInfo>();

        private readonly List<BranchConfigCache> _branchConfigCacheList = new List<BranchConfigCache>();

        /// <summary>
        /// Per-branch date bounds, filled once by LoadDateInfoForEmployeeBranchCodeOnly and read by
        /// almost every later step. Looking up a branch that is not present throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Int32, SelfDataOrganizerDateInfo> _dateInfoList = new Dictionary<Int32, SelfDataOrganizerDateInfo>();

        /// <summary>
        /// Employees whose loaded status is 0. Each gets an error-only work data entry and no day
        /// data.
        /// </summary>
        private readonly List<Int32> _invalidEmployeeIds = new List<Int32>();

        /// <summary>
        /// Employees with a non-zero status, in load order. Their entries appear in the result in
        /// this order, after the invalid ones.
        /// </summary>
        private readonly List<EmployeeBranchInfo> _employeesToProcess = new List<EmployeeBranchInfo>();
        /// <summary>
        /// Subsets of _employeesToProcess split by shift program type. Employee and
        /// EmployeeRotation programs go to _employeesForShift and all others to _employeesForGroup.
        /// Only these subsets are queried by the group and employee-shift loaders.
        /// </summary>
        private readonly List<EmployeeBranchInfo> _employeesForGroup = new List<EmployeeBranchInfo>();
        private readonly List<EmployeeBranchInfo> _employeesForShift = new List<EmployeeBranchInfo>();

        /// <summary>
        /// Employee info keyed by ID, filled only for employees with a non-zero status.
        /// </summary>
        private readonly Dictionary<Int32, SelfDataOrganizerEmployeeInfo> _employeesInfoList = new Dictionary<Int32, SelfDataOrganizerEmployeeInfo>();

        /// <summary>
        /// Filled only when LoadEmployeeSelfRelatedInfo is set. GetEmployeeExtendedInfo then
        /// expects an entry for every processed employee.
        /// </summary>
        private readonly Dictionary<Int32, SelfDataOrganizerEmployeeSelfRelatedInfo> _employeesExtendedInfoList = new Dictionary<Int32, SelfDataOrganizerEmployeeSelfRelatedInfo>();

        /// <summary>
        /// Parameter files added by LoadParamFiles, one monthly and one yearly per branch. The day
        /// building finds them with First by branch code.
        /// </summary>
        private readonly List<SelfDataOrganizerParamFileMonthly> _paramFileMonthlyList = new List<SelfDataOrganizerParamFileMonthly>();
        private readonly List<SelfDataOrganizerParamFileYearly> _paramFileYearlyList = new List<SelfDataOrganizerParamFileYearly>();

        /// <summary>
        /// Group definitions by group number. Entries are assigned rather than added, so a group
        /// used in several branches is stored once without throwing.
        /// </summary>
        private readonly Dictionary<Int16, SelfDataOrganizerGroup> _allGroups = new Dictionary<Int16, SelfDataOrganizerGroup>();

        /// <summary>
        /// One entry per group-program employee per day of the loaded span, keyed employee,day. A
        /// null value records that no membership covered that day.
        /// </summary>
        private readonly Dictionary<String, GroupAssignment> _groupAssignments = new Dictionary<String, GroupAssignment>();

        /// <summary>
        /// Calendar day per branch and day, keyed branch,day, filled only when LoadCalendar is set.
        /// </summary>
        private readonly Dictionary<String, CalendarStandardFormat> _calendarDayInIntervalList = new Dictionary<String, CalendarStandardFormat>();

        /// <summary>
        /// Shift code per employee and day for Employee and EmployeeRotation programs. Days with no
        /// row have no key at all.
        /// </summary>
        private readonly Dictionary<String, Int16?> _empShiftAssignedToEmployee = new Dictionary<String, Int16?>();

        /// <summary>
        /// MorMam record per employee and day. A record spanning several days is stored under each
        /// day's key as the same object.
        /// </summary>
        private readonly Dictionary<String, SelfDataOrganizerMorMamInfo> _morMamInfoList = new Dictionary<String, SelfDataOrganizerMorMamInfo>();

        /// <summary>
        /// Data-file rows by three-part unique key. GetDataFiles resolves them through the per-day
        /// key lists below.
        /// </summary>
        private readonly Dictionary<String, SelfDataOrganizerDataFileInfo> _dataFileInfoList = new Dictionary<String, SelfDataOrganizerDataFileInfo>();

        /// <summary>
        /// Maps an employee,day key to the unique keys of all rows for that day, without repeats.
        /// </summary>
        private readonly Dictionary<String, List<String>> _conflicDataFileKeys = new Dictionary<String, List<String>>();

        /// <summary>
        /// Shift codes collected from both group schedules and employee shifts, possibly repeated.
        /// LoadShiftListToCache removes repeats before it queries.
        /// </summary>
        private readonly List<Int16> _uniqueGrpShiftCodes = new List<Int16>();

        /// <summary>
        /// Shift definitions by shift code, one dictionary per day type. GetShift chooses among
        /// them by the day's type.
        /// </summary>
        private readonly Dictionary<Int32, SelfDataOrganizerShift> _shiftRegularDay = new Dictionary<Int32, SelfDataOrganizerShift>();

        private readonly Dictionary<Int32, SelfDataOrganizerShift> _shiftOffDay = new Dictionary<Int32, SelfDataOrganizerShift>();

        private readonly Dictionary<Int32, SelfDataOrganizerShift> _shiftOfficialHoliday = new Dictionary<Int32, SelfDataOrganizerShift>();

        private readonly Dictionary<Int32, SelfDataOrganizerShift> _shiftUnOfficialHoliday = new Dictionary<Int32, SelfDataOrganizerShift>();
        #endregion

        #region Constructor

        /// <summary>
        /// Validates the interval and stores the inputs; no data is read until GetWorkData. A
        /// from-date later than the to-date throws InputParameterValidationException, and a null
        /// SharedParameters throws ArgumentNullException.
        /// </summary>
        public SelfDataOrganizer2(DalnoroEntities localDalnoroEntities,
            SelfEntities localSelfEntities,
            SharedParameters localSharedParameters,
            SelfDataOrganizerConfiguration localConfiguration,
            List<Int32> branchCodes,
            PersianDateTime historyFrom,
            PersianDateTime historyTo)
        {
            // Only the date parts are compared, so two times on the same day pass in either order.
            if (historyFrom.Date > historyTo.Date)
            {
                throw new InputParameterValidationException(OperationResultStatus.HistoryFromOrHistoryToIsInvalid);
            }

            sharedParameters = localSharedParameters ?? throw new ArgumentNullException("sharedParameter", "Shared parameter is required");

            _dalnoroEntities = localDalnoroEntities;
            _selfEntities = localSelfEntities;

            _branchCodes = branchCodes;

            // Stored as whole dates. The MorMam loader clips records against these values and
            // stops its day loop at _historyTo.
            _historyFrom = historyFrom.Date;
            _historyTo = historyTo.Date;

            _configuration = localConfiguration;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runs the whole load and returns one entry per employee. Invalid employees come first
        /// with an error only, followed by a full entry for each other employee found in the
        /// requested branches. Each call queries the components again.
        /// </summary>
        public SelfDataOrganizerEmployeeWorkData[] GetWorkData()
        {
            // Checked here, not in the constructor, so an empty branch list fails only when
            // loading is requested.
            if (_branchCodes == null || !_branchCodes.Any())
            {
                throw new CalculationProcessException(OperationResultStatus.CanNotFindAnyBranchCode);
            }

            // LoadFactors is the only place that fills _employeeWorks.
            LoadFactors();

            // ClearCaches does not touch this field, so the array built in LoadFactors is still
            // here after its finally block has run.
            return _employeeWorks;
        }

        /// <summary>
        /// Drops the stored result and clears the caches. An array already returned to a caller
        /// stays usable, because only this field is set to null.
        /// </summary>
        public void Dispose()
        {
            DisposeCore(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Forgets the last result and empties every collection listed in ClearCaches.
        /// </summary>
        private void ResetWorkData()
        {
            _employeeWorks = null;
            ClearCaches();
        }

        /// <summary>
        /// With disposing false it returns at once; with true it runs ResetWorkData.
        /// </summary>
        protected void DisposeCore(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            ResetWorkData();
            _employeeWorks = null;
        }

        /// <summary>
        /// Empties the per-run collections. LoadFactors calls it in its finally block, so these
        /// start empty on the next call, even after an exception.
        /// </summary>
        private void ClearCaches()
        {
            _employeesToProcess.Clear();
            _employeeBranchInfoList.Clear();
            _employeesForGroup.Clear();
            _employeesForShift.Clear();
            _employeesInfoList.Clear();
            _employeesExtendedInfoList.Clear();
            _distinctBranchCode.Clear();
            _paramFileMonthlyList.Clear();
            _branchConfigCacheList.Clear();
            _morMamInfoList.Clear();
            _calendarDayInIntervalList.Clear();
            _empShiftAssignedToEmployee.Clear();
            _dataFileInfoList.Clear();
            _conflicDataFileKeys.Clear();
            _shiftRegularDay.Clear();
            _shiftOffDay.Clear();
            _shiftOfficialHoliday.Clear();
            _shiftUnOfficialHoliday.Clear();
            _uniqueGrpShiftCodes.Clear();
            _groupAssignments.Clear();
            _dateInfoList.Clear();
            _invalidEmployeeIds.Clear();
        }

        /// <summary>
        /// Opens every component for the length of the run, fills the caches in a fixed order, then
        /// builds one SelfDataOrganizerEmployeeWorkData per employee by walking its days. Order
        /// matters: dates need branch configuration, employees need dates, and the group and
        /// employee-shift loaders need the split employee lists. LoadShiftListToCache needs the
        /// codes both of those loaders collect. The finally block clears the caches even if a
        /// loader throws.
        /// </summary>
        private void LoadFactors()
        {
            try
            {
                // Results are collected locally and copied to _employeeWorks only at the end, so a
                // run that throws publishes no partial result.
                var localEmployeeWorkDataList = new List<SelfDataOrganizerEmployeeWorkData>();

                using (var dalnoroCalendarComponent = new CalendarComponent(_dalnoroEntities, sharedParameters))
                using (var selfMorMamComponent = new SelfMorMamComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                using (var selfEmployeeComponent = new SelfEmployeeComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                using (var selfParamFileComponent = new SelfParamFileComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                using (var selfGroupComponent = new SelfGroupComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                using (var selfShiftComponent = new SelfShiftComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                using (var selfDataFileComponent = new SelfDataFileComponent(_selfEntities, _dalnoroEntities, sharedParameters))
                {
                    // Runs first because the steps below iterate _distinctBranchCode and read
                    // _branchConfigCacheList and _employeeBranchInfoList.
                    FillBranchCodesCache(selfEmployeeComponent, selfParamFileComponent);

                    // Must precede every loader that calls GetDateInfoByBranchCode, which is all
                    // of the ones below.
                    LoadDateInfoForEmployeeBranchCodeOnly();

                    // Fills _employeesToProcess and splits it into group and shift employees,
                    // which the following loaders read.
                    LoadEmployeeForReqBranchCode(selfEmployeeComponent);

                    // Throws if any branch lacks a monthly or yearly parameter file for its
                    // period, which stops the run before any day is built.
                    LoadParamFiles(selfParamFileComponent);

                    // Must follow the employee split, which fills _employeesForGroup, and precede
                    // LoadShiftListToCache, which needs the shift codes collected here.
                    LoadGroupsToCache(selfGroupComponent, selfEmployeeComponent);

                    LoadCalendarToCache(dalnoroCalendarComponent);

                    // Follows the same ordering rule as the group loader: it needs
                    // _employeesForShift and adds its shift codes to _uniqueGrpShiftCodes.
                    LoadEmpShiftListToCache(selfEmployeeComponent);

                    LoadMorMamsToCache(selfMorMamComponent);

                    LoadDataFileListToCache(selfDataFileComponent);

                    // Runs last because it loads definitions for every shift code gathered by the
                    // group and employee-shift loaders.
                    LoadShiftListToCache(selfShiftComponent);

                    // Employees with status 0 get an entry that carries only EmployeeInfoIsInvalid
                    // and their ID.
                    foreach (var employeeId in _invalidEmployeeIds)
                    {
                        var invalidEmployeeWorkData = new SelfDataOrganizerEmployeeWorkData(CalculationProcessErrors.EmployeeInfoIsInvalid);
                        invalidEmployeeWorkData.EmployeeId = employeeId;
                        localEmployeeWorkDataList.Add(invalidEmployeeWorkData);
                    }

                    // Each valid employee takes the date bounds of its branch and three day counts
                    // that are passed to the work data constructor.
                    foreach (var employeeBranchInfo in _employeesToProcess)
                    {
                        var dateInfo = GetDateInfoByBranchCode(employeeBranchInfo.BranchCode);
                        var employeeInfo = GetEmployeeInfoInBranchCode(employeeBranchInfo.EmployeeId);

                        int inIntervalDayCount, beforeIntervalDayCount, afterIntervalDayCount;
                        PersianDateTime beforeFrom = PersianDateTime.Empty, beforeTo = PersianDateTime.Empty, afterFrom = PersianDateTime.Empty, afterTo = PersianDateTime.Empty;

                        // In exact mode the interval is DateFrom to DateTo, with no extra days.
                        // Otherwise it starts at the branch's offset date, and optional windows
                        // are added on each side.
                        if (_configuration.CalculateExactInterval)
                        {
                            inIntervalDayCount = SelfConverter.GetDaysCount(dateInfo.DateFrom, dateInfo.DateTo);
                            beforeIntervalDayCount = 0;
                            afterIntervalDayCount = 0;
                        }
                        else
                        {
                            inIntervalDayCount = SelfConverter.GetDaysCount(dateInfo.DateFromWithOffset, dateInfo.DateTo);
                            beforeIntervalDayCount = 0;
                            afterIntervalDayCount = 0;

                            // Example with DaysBeforeInterval 3: beforeFrom is DateFromWithOffset
                            // minus 3 days and beforeTo is the day before DateFromWithOffset, so
                            // the window holds the 3 days just before the interval. With 0 or less
                            // the window is skipped and both dates stay PersianDateTime.Empty.
                            if (_configuration.DaysBeforeInterval > 0)
                            {
                                beforeFrom = dateInfo.DateFromWithOffset.AddDays(_configuration.DaysBeforeInterval * -1).Date;
                                beforeTo = dateInfo.DateFromWithOffset.AddDays(-1).Date;
                                beforeIntervalDayCount = SelfConverter.GetDaysCount(beforeFrom, beforeTo);
                            }

                            // Example with DaysAfterInterval 2: the window runs from the day after
                            // DateTo to the second day after it.
                            if (_configuration.DaysAfterInterval > 0)
                            {
                                afterFrom = dateInfo.DateTo.AddDays(1).Date;
                                afterTo = dateInfo.DateTo.AddDays(_configuration.DaysAfterInterval).Date;
                                afterIntervalDayCount = SelfConverter.GetDaysCount(afterFrom, afterTo);
                            }
                        }

                        var employeeWorkData = new SelfDataOrganizerEmployeeWorkData(beforeIntervalDayCount, inIntervalDayCount, afterIntervalDayCount);
                        employeeWorkData.EmployeeId = employeeBranchInfo.EmployeeId;
                        employeeWorkData.BranchCode = employeeBranchInfo.BranchCode;
                        employeeWorkData.EmployeeInfo = employeeInfo;
                        // Null when LoadEmployeeSelfRelatedInfo is off.
                        employeeWorkData.EmployeeSelfRelatedInfo = GetEmployeeExtendedInfo(employeeBranchInfo.EmployeeId);
                        // A copy, so a change to one employee's DateInfo does not reach the cached
                        // branch entry or other employees in the same branch.
                        employeeWorkData.DateInfo = GetDateInfoCopyByBranchCode(employeeBranchInfo.BranchCode);
                        // For a branch in _distinctBranchCode, First finds a match, because
                        // LoadParamFiles has already thrown for any such branch that lacks either
                        // file.
                        employeeWorkData.ParamFileMonthly = _paramFileMonthlyList.First(item => item.BranchCode == employeeBranchInfo.BranchCode);
                        employeeWorkData.ParamFileYearly = _paramFileYearlyList.First(item => item.BranchCode == employeeBranchInfo.BranchCode);

                        #region Days in interval

                        // Slot number for the current day. It starts at 0 and grows by one per day
                        // walked.
                        var index = 0;

                        PersianDateTime intervalFrom, intervalTo;
                        if (_configuration.CalculateExactInterval)
                        {
                            intervalFrom = dateInfo.DateFrom;
                            intervalTo = dateInfo.DateTo;
                        }
                        else
                        {
                            intervalFrom = dateInfo.DateFromWithOffset;
                            intervalTo = dateInfo.DateTo;
                        }

                        // Inclusive walk with one iteration per day, so an interval whose start
                        // equals its end still yields one slot.
                        for (var dateAsIntervalPerDay = intervalFrom; dateAsIntervalPerDay <= intervalTo; dateAsIntervalPerDay = dateAsIntervalPerDay.AddDays(1))
                        {
                            var dayNumber = dateAsIntervalPerDay.ToShortDateInt();

                            // The day type comes from the monthly parameter file's month and
                            // exception ranges. It later decides which shift dictionary GetShift
                            // reads.
                            var dayType = SelfConverter.GetDayType(employeeWorkData.ParamFileMonthly.MonthStartDate,
                                employeeWorkData.ParamFileMonthly.MonthEndDate,
                                dateAsIntervalPerDay,
                                employeeWorkData.ParamFileMonthly.ExceptionStartDate,
                                employeeWorkData.ParamFileMonthly.ExceptionEndDate);

                            SelfDataOrganizerDayRelatedDataInInterval localDayInfo = new SelfDataOrganizerDayRelatedDataInInterval();

                            localDayInfo.Date = dateAsIntervalPerDay;
                            localDayInfo.DayType = dayType;
                            // With LoadCalendar set, this reads the cache, which
                            // LoadCalendarToCache has already checked for every day of the span.
                            // Without it, a Normal day is built on the spot.
                            localDayInfo.DayStatusCalen = GetCalendarDay(employeeBranchInfo.BranchCode, dayNumber).DayStatusCalen;
                            localDayInfo.MorMam = GetMorMam(employeeBranchInfo.EmployeeId, dayNumber);
                            // An empty array when the employee has no rows that day, null when
                            // data files are not loaded.
                            localDayInfo.HistoryOneDataFileList = GetDataFiles(employeeBranchInfo.EmployeeId, dayNumber);

                            // Stored before the checks below, so a day outside employment still
                            // takes its slot and keeps its date, type, calendar, MorMam and
                            // data-file values.
                            employeeWorkData.SetDayInInterval(localDayInfo, index);
                            index += 1;

                            // A day before EmploymentDate, or after TerminationDate when
                            // TerminationState has a value, is flagged and gets no shift or group
                            // data. Without a termination state, only the employment date limits
                            // the range.
                            if (dateAsIntervalPerDay < employeeInfo.EmploymentDate ||
                                (employeeInfo.TerminationState.HasValue && dateAsIntervalPerDay > employeeInfo.TerminationDate.Value))
                            {
                                localDayInfo.CalculationProcessFlag = CalculationProcessFlags.OutOfEmploymentPeriod;
                                continue;
                            }

                            // Employee and EmployeeRotation programs take the day's code from the
                            // employee's own assignments; every other program type uses the group
                            // schedule.
                            if (employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.Employee ||
                                employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.EmployeeRotation)
                            {
                                // Null both when no row exists for the day and when the stored
                                // code is null; either case records EmployeeShiftNotFound.
                                var employeeShiftCode = GetEmployeeShift(employeeBranchInfo.EmployeeId, dayNumber);
                                if (!employeeShiftCode.HasValue)
                                {
                                    localDayInfo.CalculationProcessError = CalculationProcessErrors.EmployeeShiftNotFound;
                                }
                                else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), employeeShiftCode.Value))
                                {
                                    // A code that is a defined member of
                                    // DayStatusEmployeeWorkProgramEnumeration becomes the day
                                    // status itself, with no shift lookup.
                                    localDayInfo.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftCode.Value;
                                }
                                else
                                {
                                    // Any other code is treated as a shift code. The status
                                    // becomes Shift and the definition is looked up for the day
                                    // type. If that type has no definition, ShiftNotFound is
                                    // recorded while the status stays Shift.
                                    localDayInfo.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                    var shift = GetShift(employeeShiftCode.Value, dayType);
                                    if (shift == null)
                                    {
                                        localDayInfo.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                    }
                                    else
                                    {
                                        localDayInfo.HistoryCurrentShift = shift;
                                    }
                                }
                            }
                            else
                            {
                                // The indexer throws KeyNotFoundException for a day outside the
                                // span LoadGroupsToCache covered. Inside it, a null value means no
                                // membership had started by this day.
                                var groupAssignment = GetGroupAssignment(employeeBranchInfo.EmployeeId, dayNumber);
                                if (groupAssignment == null)
                                {
                                    localDayInfo.CalculationProcessError = CalculationProcessErrors.GroupNotAssigned;
                                }
                                else
                                {
                                    // Group is set as soon as an assignment exists, even if the
                                    // day then fails with GroupShiftNotFound or ShiftNotFound.
                                    localDayInfo.Group = GetGroup(groupAssignment.GroupNumber);
                                    if (!groupAssignment.DayAssignedValue.HasValue)
                                    {
                                        // The employee has a group, but that group's schedule has
                                        // no row for this day.
                                        localDayInfo.CalculationProcessError = CalculationProcessErrors.GroupShiftNotFound;
                                    }
                                    else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), groupAssignment.DayAssignedValue.Value))
                                    {
                                        localDayInfo.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)groupAssignment.DayAssignedValue.Value;
                                    }
                                    else
                                    {
                                        localDayInfo.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                        var shift = GetShift(groupAssignment.DayAssignedValue.Value, dayType);
                                        if (shift == null)
                                        {
                                            localDayInfo.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                        }
                                        else
                                        {
                                            localDayInfo.HistoryCurrentShift = shift;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Days before interval

                        // Before-interval days repeat the in-interval logic with their own slot
                        // numbering from 0, with two differences. Their day type ignores the
                        // exception dates, and neither MorMam nor data files are attached.
                        if (!_configuration.CalculateExactInterval && _configuration.DaysBeforeInterval > 0)
                        {
                            index = 0;

                            for (var beforeDateAsIntervalPerDay = beforeFrom; beforeDateAsIntervalPerDay <= beforeTo; beforeDateAsIntervalPerDay = beforeDateAsIntervalPerDay.AddDays(1))
                            {
                                var dayTypeBeforeInterval = SelfConverter.GetDayType(employeeWorkData.ParamFileMonthly.MonthStartDate,
                                    employeeWorkData.ParamFileMonthly.MonthEndDate,
                                    beforeDateAsIntervalPerDay,
                                    null,
                                    null);

                                var beforeDayNumber = beforeDateAsIntervalPerDay.ToShortDateInt();

                                var dayInfoBeforeInterval = new SelfDataOrganizerDayRelatedDataBeforeInterval();

                                dayInfoBeforeInterval.Date = beforeDateAsIntervalPerDay;
                                dayInfoBeforeInterval.DayType = dayTypeBeforeInterval;
                                // Relies on the calendar cache reaching back DaysBeforeInterval
                                // days before DateFromWithOffset, which is where
                                // LoadCalendarToCache starts in this mode.
                                dayInfoBeforeInterval.DayStatusCalen = GetCalendarDay(employeeBranchInfo.BranchCode, beforeDayNumber).DayStatusCalen;

                                employeeWorkData.SetDayBeforeInterval(dayInfoBeforeInterval, index);
                                index += 1;

                                if (beforeDateAsIntervalPerDay < employeeInfo.EmploymentDate ||
                                    (employeeInfo.TerminationState.HasValue && beforeDateAsIntervalPerDay > employeeInfo.TerminationDate.Value))
                                {
                                    dayInfoBeforeInterval.CalculationProcessFlag = CalculationProcessFlags.OutOfEmploymentPeriod;
                                    continue;
                                }

                                if (employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.Employee ||
                                    employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.EmployeeRotation)
                                {
                                    var employeeShiftCode = GetEmployeeShift(employeeBranchInfo.EmployeeId, beforeDayNumber);
                                    if (!employeeShiftCode.HasValue)
                                    {
                                        dayInfoBeforeInterval.CalculationProcessError = CalculationProcessErrors.EmployeeShiftNotFound;
                                    }
                                    else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), employeeShiftCode.Value))
                                    {
                                        dayInfoBeforeInterval.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftCode.Value;
                                    }
                                    else
                                    {
                                        dayInfoBeforeInterval.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                        var shift = GetShift(employeeShiftCode.Value, dayTypeBeforeInterval);
                                        if (shift == null)
                                        {
                                            dayInfoBeforeInterval.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                        }
                                        else
                                        {
                                            dayInfoBeforeInterval.HistoryCurrentShift = shift;
                                        }
                                    }
                                }
                                else
                                {
                                    var groupAssignment = GetGroupAssignment(employeeBranchInfo.EmployeeId, beforeDayNumber);
                                    if (groupAssignment == null)
                                    {
                                        dayInfoBeforeInterval.CalculationProcessError = CalculationProcessErrors.GroupNotAssigned;
                                    }
                                    else
                                    {
                                        dayInfoBeforeInterval.Group = GetGroup(groupAssignment.GroupNumber);
                                        if (!groupAssignment.DayAssignedValue.HasValue)
                                        {
                                            dayInfoBeforeInterval.CalculationProcessError = CalculationProcessErrors.GroupShiftNotFound;
                                        }
                                        else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), groupAssignment.DayAssignedValue.Value))
                                        {
                                            dayInfoBeforeInterval.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)groupAssignment.DayAssignedValue.Value;
                                        }
                                        else
                                        {
                                            dayInfoBeforeInterval.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                            var shift = GetShift(groupAssignment.DayAssignedValue.Value, dayTypeBeforeInterval);
                                            if (shift == null)
                                            {
                                                dayInfoBeforeInterval.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                            }
                                            else
                                            {
                                                dayInfoBeforeInterval.HistoryCurrentShift = shift;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Days after interval

                        // After-interval days attach data files, which LoadDataFileListToCache
                        // loads up to DateTo plus DaysAfterInterval. They get no MorMam, whose
                        // cache ends at _historyTo.
                        if (!_configuration.CalculateExactInterval && _configuration.DaysAfterInterval > 0)
                        {
                            index = 0;

                            for (var afterDateAsIntervalPerDay = afterFrom; afterDateAsIntervalPerDay <= afterTo; afterDateAsIntervalPerDay = afterDateAsIntervalPerDay.AddDays(1))
                            {
                                var dayTypeAfterInterval = SelfConverter.GetDayType(employeeWorkData.ParamFileMonthly.MonthStartDate,
                                    employeeWorkData.ParamFileMonthly.MonthEndDate,
                                    afterDateAsIntervalPerDay,
                                    employeeWorkData.ParamFileMonthly.ExceptionStartDate,
                                    employeeWorkData.ParamFileMonthly.ExceptionEndDate);

                                var afterDayNumber = afterDateAsIntervalPerDay.ToShortDateInt();

                                var dayInfoAfterInterval = new SelfDataOrganizerDayRelatedDataAfterInterval();

                                dayInfoAfterInterval.Date = afterDateAsIntervalPerDay;
                                dayInfoAfterInterval.DayType = dayTypeAfterInterval;
                                dayInfoAfterInterval.DayStatusCalen = GetCalendarDay(employeeBranchInfo.BranchCode, afterDayNumber).DayStatusCalen;
                                dayInfoAfterInterval.HistoryOneDataFileList = GetDataFiles(employeeBranchInfo.EmployeeId, afterDayNumber);

                                employeeWorkData.SetDayAfterInterval(dayInfoAfterInterval, index);
                                index += 1;

                                if (afterDateAsIntervalPerDay < employeeInfo.EmploymentDate ||
                                    (employeeInfo.TerminationState.HasValue && afterDateAsIntervalPerDay > employeeInfo.TerminationDate.Value))
                                {
                                    dayInfoAfterInterval.CalculationProcessFlag = CalculationProcessFlags.OutOfEmploymentPeriod;
                                    continue;
                                }

                                if (employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.Employee ||
                                    employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.EmployeeRotation)
                                {
                                    var employeeShiftCode = GetEmployeeShift(employeeBranchInfo.EmployeeId, afterDayNumber);
                                    if (!employeeShiftCode.HasValue)
                                    {
                                        dayInfoAfterInterval.CalculationProcessError = CalculationProcessErrors.EmployeeShiftNotFound;
                                    }
                                    else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), employeeShiftCode.Value))
                                    {
                                        dayInfoAfterInterval.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftCode.Value;
                                    }
                                    else
                                    {
                                        dayInfoAfterInterval.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                        var shift = GetShift(employeeShiftCode.Value, dayTypeAfterInterval);
                                        if (shift == null)
                                        {
                                            dayInfoAfterInterval.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                        }
                                        else
                                        {
                                            dayInfoAfterInterval.HistoryCurrentShift = shift;
                                        }
                                    }
                                }
                                else
                                {
                                    // In this window a found assignment does not set Group on the
                                    // day; only the status, shift and errors are filled.
                                    var groupAssignment = GetGroupAssignment(employeeBranchInfo.EmployeeId, afterDayNumber);
                                    if (groupAssignment == null)
                                    {
                                        dayInfoAfterInterval.CalculationProcessError = CalculationProcessErrors.GroupNotAssigned;
                                    }
                                    else if (!groupAssignment.DayAssignedValue.HasValue)
                                    {
                                        dayInfoAfterInterval.CalculationProcessError = CalculationProcessErrors.GroupShiftNotFound;
                                    }
                                    else if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), groupAssignment.DayAssignedValue.Value))
                                    {
                                        dayInfoAfterInterval.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)groupAssignment.DayAssignedValue.Value;
                                    }
                                    else
                                    {
                                        dayInfoAfterInterval.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.Shift;
                                        var shift = GetShift(groupAssignment.DayAssignedValue.Value, dayTypeAfterInterval);
                                        if (shift == null)
                                        {
                                            dayInfoAfterInterval.CalculationProcessError = CalculationProcessErrors.ShiftNotFound;
                                        }
                                        else
                                        {
                                            dayInfoAfterInterval.HistoryCurrentShift = shift;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        // Added after all three windows, so each valid employee appears once with
                        // every slot filled.
                        localEmployeeWorkDataList.Add(item: employeeWorkData);
                    }

                    _employeeWorks = localEmployeeWorkDataList.ToArray();
                }
            }
            finally
            {
                // Runs whether the loaders succeed or throw, so the collections ClearCaches covers
                // do not carry over to the next call.
                ClearCaches();
            }
        }

        /// <summary>
        /// Builds one SelfDataOrganizerDateInfo per distinct branch from the shared history bounds
        /// and that branch's offset configuration. DateFrom and DateTo are the same for every
        /// branch. DateFromWithOffset, DateToWithOffset and PeriodDate depend on
        /// OffsetConfigurationValue, so branches with different offsets can see different intervals
        /// and periods.
        /// </summary>
        private void LoadDateInfoForEmployeeBranchCodeOnly()
        {
            foreach (var branchCode in _distinctBranchCode)
            {
                // First throws InvalidOperationException if no configuration entry has this
                // NewBranchCode.
                var branchConfigCacheInfo = _branchConfigCacheList.First(item => item.NewBranchCode == branchCode);

                var dateInfo = new SelfDataOrganizerDateInfo();

                dateInfo.DateFrom = _historyFrom;
                dateInfo.DateTo = _historyTo;

                dateInfo.DateToWithOffset = SelfConverter.GetDateWithOffset(branchConfigCacheInfo.OffsetConfigurationValue, _historyTo);
                // PeriodDate picks the employee info snapshot and the year and month of the
                // branch's parameter files.
                dateInfo.PeriodDate = SelfConverter.GetPeriodDate(branchConfigCacheInfo.OffsetConfigurationValue, _historyTo);
                dateInfo.DateFromWithOffset = SelfConverter.GetDateWithOffset(branchConfigCacheInfo.OffsetConfigurationValue, _historyFrom);

                // Add throws ArgumentException on a repeated branch code, so _distinctBranchCode
                // must hold each code once.
                _dateInfoList.Add(key: branchCode, value: dateInfo);
            }
        }

        /// <summary>
        /// Returns the shared cached entry; the entry handed to each employee's work data comes
        /// from GetDateInfoCopyByBranchCode instead.
        /// </summary>
        private SelfDataOrganizerDateInfo GetDateInfoByBranchCode(int branchCode)
        {
            return _dateInfoList[key: branchCode];
        }

        /// <summary>
        /// Field-by-field copy covering all five date values set in
        /// LoadDateInfoForEmployeeBranchCodeOnly.
        /// </summary>
        private SelfDataOrganizerDateInfo GetDateInfoCopyByBranchCode(int branchCode)
        {
            var dateInfo = _dateInfoList[key: branchCode];

            var dateInfoCopy = new SelfDataOrganizerDateInfo();
            dateInfoCopy.DateFrom = dateInfo.DateFrom;
            dateInfoCopy.DateTo = dateInfo.DateTo;
            dateInfoCopy.DateToWithOffset = dateInfo.DateToWithOffset;
            dateInfoCopy.PeriodDate = dateInfo.PeriodDate;
            dateInfoCopy.DateFromWithOffset = dateInfo.DateFromWithOffset;

            return dateInfoCopy;
        }

        /// <summary>
        /// For each branch, loads info for the employees mapped to it, either the latest record or
        /// the one valid at the branch's PeriodDate, and sorts them into invalid and processable
        /// employees. An employee whose ID returns no info is in neither list and gets no entry in
        /// the result.
        /// </summary>
        private void LoadEmployeeForReqBranchCode(SelfEmployeeComponent selfEmployeeComponent)
        {
            foreach (var branchCode in _distinctBranchCode)
            {
                var dateInfo = GetDateInfoByBranchCode(branchCode);

                // IDs are drawn from _employeeBranchInfoList, which is then indexed by the
                // returned IDs below.
                var employeeIds = _employeeBranchInfoList.Where(predicate: item => item.Value.BranchCode == branchCode)
                    .Select(selector: my => my.Value.EmployeeId).ToList();

                var employeeInfoList = _configuration.LoadLatestEmployeeInfo
                    ? selfEmployeeComponent.GetLatestEmployeesInfo(employeeIds)
                    : selfEmployeeComponent.GetEmployeesInfo(dateInfo.PeriodDate, employeeIds);

                if (_configuration.LoadEmployeeSelfRelatedInfo)
                {
                    // Add throws if the component returns two self-related rows for one employee.
                    foreach (var employeeSelfRelatedInfo in selfEmployeeComponent.GetEmployeesSelfRelatedInfo(employeeIds))
                    {
                        _employeesExtendedInfoList.Add(employeeSelfRelatedInfo.EmployeeId, employeeSelfRelatedInfo);
                    }
                }

                foreach (var employeeInfo in employeeInfoList)
                {
                    // Status 0 marks an employee as invalid; every other value is processed.
                    if (employeeInfo.EmployeeStatus == 0)
                    {
                        _invalidEmployeeIds.Add(employeeInfo.EmployeeId);
                    }
                }

                foreach (var employeeInfo in employeeInfoList)
                {
                    if (employeeInfo.EmployeeStatus != 0)
                    {
                        // Add throws if the returned info lists an employee twice, since the
                        // dictionary is keyed by ID.
                        _employeesInfoList.Add(employeeInfo.EmployeeId, employeeInfo);

                        // Throws KeyNotFoundException if the component returns an employee ID that
                        // is not in _employeeBranchInfoList.
                        var employeeBranchInfo = _employeeBranchInfoList[key: employeeInfo.EmployeeId];
                        _employeesToProcess.Add(employeeBranchInfo);

                        // An employee whose program type is neither Group nor
                        // Employee/EmployeeRotation is still processed. Day building sends it
                        // down the group path, so it is loaded into the group cache as well.
                        if (employeeInfo.ShiftProgramType != ShiftProgramTypeEnumeration.Employee &&
                            employeeInfo.ShiftProgramType != ShiftProgramTypeEnumeration.EmployeeRotation)
                        {
                            _employeesForGroup.Add(employeeBranchInfo);
                        }

                        // Exactly one of this and the previous condition holds, so each processed
                        // employee lands in exactly one of the two lists.
                        if (employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.Employee ||
                            employeeInfo.ShiftProgramType == ShiftProgramTypeEnumeration.EmployeeRotation)
                        {
                            _employeesForShift.Add(employeeBranchInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indexer lookup; an entry exists for every employee in _employeesToProcess, because the
        /// same loop fills both.
        /// </summary>
        private SelfDataOrganizerEmployeeInfo GetEmployeeInfoInBranchCode(int employeeId)
        {
            return _employeesInfoList[key: employeeId];
        }

        /// <summary>
        /// Returns null when self-related info is off. When it is on, the lookup throws
        /// KeyNotFoundException for an employee the component returned no row for.
        /// </summary>
        private SelfDataOrganizerEmployeeSelfRelatedInfo GetEmployeeExtendedInfo(int employeeId)
        {
            if (!_configuration.LoadEmployeeSelfRelatedInfo)
            {
                return null;
            }

            return _employeesExtendedInfoList[key: employeeId];
        }

        /// <summary>
        /// Loads the monthly file for the branch's PeriodDate year and month and the yearly file
        /// for that year. A missing file throws CalculationProcessException naming the branch and
        /// period, which aborts the whole run.
        /// </summary>
        private void LoadParamFiles(SelfParamFileComponent selfParamFileComponent)
        {
            foreach (var branchCode in _distinctBranchCode)
            {
                var dateInfo = GetDateInfoByBranchCode(branchCode);

                var paramFileMonthly = selfParamFileComponent.GetParamFileMonthly(branchCode, dateInfo.PeriodDate.Year, dateInfo.PeriodDate.Month);
                if (paramFileMonthly == null)
                {
                    throw new CalculationProcessException(OperationResultStatus.ParamFileMonthlyNotFound,
                        string.Format(CalculationMessages.DataNotFound,
                            string.Format("BranchCode = {0}, Year = {1}, Month = {2}", branchCode, dateInfo.PeriodDate.Year, dateInfo.PeriodDate.Month)));
                }

                _paramFileMonthlyList.Add(paramFileMonthly);

                var paramFileYearly = selfParamFileComponent.GetParamFileYearly(branchCode, dateInfo.PeriodDate.Year);
                if (paramFileYearly == null)
                {
                    throw new CalculationProcessException(OperationResultStatus.ParamFileYearlyNotFound,
                        string.Format(CalculationMessages.DataNotFound,
                            string.Format("BranchCode = {0}, Year = {1}", branchCode, dateInfo.PeriodDate.Year)));
                }

                _paramFileYearlyList.Add(paramFileYearly);
            }
        }

        /// <summary>
        /// For employees on group programs, works out which group each one belongs to on each day
        /// of the loaded span and what that group's schedule assigns that day. The span is DateFrom
        /// to DateTo in exact mode, otherwise DateFromWithOffset minus DaysBeforeInterval to DateTo
        /// plus DaysAfterInterval. That is the same span the day loops walk. Every day gets an
        /// entry, even a null one, so GetGroupAssignment can use the indexer.
        /// </summary>
        private void LoadGroupsToCache(SelfGroupComponent selfGroupComponent, SelfEmployeeComponent selfEmployeeComponent)
        {
            if (_employeesForGroup.Any())
            {
                var distinctBranchCodesForGrpShift = _employeesForGroup.Select(selector: my => my.BranchCode).Distinct().ToList();

                foreach (var branchCode in distinctBranchCodesForGrpShift)
                {
                    var employeeIds = _employeesForGroup.Where(predicate: item => item.BranchCode == branchCode)
                        .Select(selector: my => my.EmployeeId).ToList();

                    var dateInfo = GetDateInfoByBranchCode(branchCode);

                    PersianDateTime from, to;
                    if (_configuration.CalculateExactInterval)
                    {
                        from = dateInfo.DateFrom;
                        to = dateInfo.DateTo;
                    }
                    else
                    {
                        from = dateInfo.DateFromWithOffset.AddDays(_configuration.DaysBeforeInterval * -1);
                        to = dateInfo.DateTo.AddDays(_configuration.DaysAfterInterval);
                    }

                    // Membership rows for these employees over the span's day numbers. Each row
                    // carries a group number and the start day number used below.
                    var employeeGroupResult = selfEmployeeComponent.GetEmployeeGroupsInInterval(employeeIds, from.ToShortDateInt(), to.ToShortDateInt());

                    var groupNumbers = employeeGroupResult.Select(selector: my => my.GroupNumber).Distinct().ToList();

                    // Definitions for the groups found in the memberships. Assigning through the
                    // indexer lets a group already loaded for another branch be replaced instead
                    // of throwing.
                    foreach (var group in selfGroupComponent.GetGroups(groupNumbers))
                    {
                        _allGroups[group.GroupNumber] = group;
                    }

                    var grpShiftList = selfGroupComponent.GetShiftStandardFormats(groupNumbers, from, to);

                    // Schedule rows keyed group,day. Add throws if the schedule has two rows for
                    // one group on one day.
                    var grpShiftDictionary = new Dictionary<String, GrpShiftStandardFormat>();
                    foreach (var grpShift in grpShiftList)
                    {
                        grpShiftDictionary.Add(string.Format(GroupShiftKeyFormat, grpShift.GroupNumber, grpShift.Date.ToShortDateInt()), grpShift);
                    }

                    // Collected so that LoadShiftListToCache loads definitions for these codes.
                    _uniqueGrpShiftCodes.AddRange(grpShiftList.Select(selector: my => my.ShiftCode).Distinct().ToList());

                    foreach (var employeeId in employeeIds)
                    {
                        // Sorted newest start first, so FirstOrDefault below picks the latest
                        // membership that has already started.
                        var employeeGroupList = employeeGroupResult.Where(predicate: item => item.EmployeeId == employeeId)
                            .OrderByDescending(item => item.FromDateNumber)
                            .ToList();

                        for (var date = from; date <= to; date = date.AddDays(1))
                        {
                            var dayNumber = date.ToShortDateInt();
                            var key = string.Format(GroupAssignmentKeyFormat, employeeId, dayNumber);

                            // Example: with memberships starting at day numbers A and B, where A <
                            // B, days from A up to just before B resolve to the first group and
                            // days from B on resolve to the second. Days before A find nothing.
                            var employeeGroup = employeeGroupList.FirstOrDefault(item => item.FromDateNumber <= dayNumber);
                            if (employeeGroup == null)
                            {
                                // A null entry marks the day as unassigned; the day loops report
                                // it as GroupNotAssigned.
                                _groupAssignments.Add(key, null);
                            }
                            else
                            {
                                var groupAssignment = new GroupAssignment();
                                groupAssignment.GroupNumber = employeeGroup.GroupNumber;

                                GrpShiftStandardFormat grpShift;
                                // A missing schedule row leaves DayAssignedValue null, which the
                                // day loops report as GroupShiftNotFound.
                                grpShiftDictionary.TryGetValue(string.Format(GroupShiftKeyFormat, employeeGroup.GroupNumber, dayNumber), out grpShift);
                                if (grpShift != null)
                                {
                                    groupAssignment.DayAssignedValue = grpShift.ShiftCode;
                                }

                                _groupAssignments.Add(key, groupAssignment);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indexer lookup: throws for an employee or day the group loader did not cover, and
        /// returns null for a covered day without membership.
        /// </summary>
        private GroupAssignment GetGroupAssignment(int employeeId, int dayNumber)
        {
            return _groupAssignments[string.Format(GroupAssignmentKeyFormat, employeeId, dayNumber)];
        }

        /// <summary>
        /// Throws KeyNotFoundException if GetGroups returned no definition for this number.
        /// </summary>
        private SelfDataOrganizerGroup GetGroup(short groupNumber)
        {
            return _allGroups[groupNumber];
        }

        /// <summary>
        /// When LoadCalendar is set, caches one calendar day per branch and day over the same span
        /// as the group loader and requires every day to exist. A missing day throws
        /// CalendarNotFound with the branch and day number. Each query passes all distinct
        /// branches, and only rows for the current branch are picked from the result.
        /// </summary>
        private void LoadCalendarToCache(CalendarComponent dalnoroCalendarComponent)
        {
            if (_configuration.LoadCalendar)
            {
                foreach (var branchCode in _distinctBranchCode)
                {
                    var dateInfo = GetDateInfoByBranchCode(branchCode);

                    PersianDateTime from, to;
                    if (_configuration.CalculateExactInterval)
                    {
                        from = dateInfo.DateFrom;
                        to = dateInfo.DateTo;
                    }
                    else
                    {
                        from = dateInfo.DateFromWithOffset.AddDays(_configuration.DaysBeforeInterval * -1);
                        to = dateInfo.DateTo.AddDays(_configuration.DaysAfterInterval);
                    }

                    var calendarList = dalnoroCalendarComponent.GetStandardFormatsForBranches(_distinctBranchCode, from, to);

                    var date = from;
                    while (date <= to)
                    {
                        // Linear search per day that matches both the branch and the exact date.
                        var calendarDay = calendarList.FirstOrDefault(item => item.BranchCode == branchCode && item.Date == date);
                        if (calendarDay == null)
                        {
                            throw new CalculationProcessException(OperationResultStatus.CalendarNotFound,
                                string.Format(CalculationMessages.DataNotFound,
                                    string.Format("BranchCode = {0}, Date = {1}", branchCode, date.ToShortDateInt())));
                        }

                        // Indexer assignment, so a day already cached is replaced instead of
                        // throwing.
                        _calendarDayInIntervalList[string.Format(CalendarKeyFormat, branchCode, date.ToShortDateInt())] = calendarDay;

                        date = date.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cache when calendars were loaded. Otherwise it builds the day from its number,
        /// with its weekday and a Normal calendar status.
        /// </summary>
        private CalendarStandardFormat GetCalendarDay(int branchCode, int dayNumber)
        {
            if (_configuration.LoadCalendar)
            {
                return _calendarDayInIntervalList[string.Format(CalendarKeyFormat, branchCode, dayNumber)];
            }

            // Parses the integer day number back into a date so the weekday can be computed.
            var date = PersianDateTime.Parse(dayNumber);

            var calendarDay = new CalendarStandardFormat();
            calendarDay.BranchCode = branchCode;
            calendarDay.DayOfWeek = SelfConverter.GetDayOfWeek(date);
            calendarDay.Date = date;
            calendarDay.DayStatusCalen = DayStatusCalenEnumeration.Normal;

            return calendarDay;
        }

        /// <summary>
        /// For employees on Employee or EmployeeRotation programs, caches the shift code each one
        /// has on each day of the same span the group loader uses. The codes are also added to
        /// _uniqueGrpShiftCodes so their definitions get loaded.
        /// </summary>
        private void LoadEmpShiftListToCache(SelfEmployeeComponent selfEmployeeComponent)
        {
            if (_employeesForShift.Any())
            {
                var distinctBranchCodesForSHift = _employeesForShift.Select(selector: my => my.BranchCode).Distinct().ToList();

                foreach (var branchCode in distinctBranchCodesForSHift)
                {
                    var employeeIds = _employeesForShift.Where(predicate: item => item.BranchCode == branchCode)
                        .Select(selector: my => my.EmployeeId).ToList();

                    var dateInfo = GetDateInfoByBranchCode(branchCode);

                    PersianDateTime from, to;
                    if (_configuration.CalculateExactInterval)
                    {
                        from = dateInfo.DateFrom;
                        to = dateInfo.DateTo;
                    }
                    else
                    {
                        from = dateInfo.DateFromWithOffset.AddDays(_configuration.DaysBeforeInterval * -1);
                        to = dateInfo.DateTo.AddDays(_configuration.DaysAfterInterval);
                    }

                    var empShiftList = selfEmployeeComponent.GetEmpShiftStandardFormats(employeeIds, from, to);

                    _uniqueGrpShiftCodes.AddRange(empShiftList.Select(selector: my => my.ShiftCode).Distinct().ToList());

                    foreach (var empShift in empShiftList)
                    {
                        // Indexer assignment, so a later row for the same employee and day
                        // replaces an earlier one.
                        _empShiftAssignedToEmployee[string.Format(EmployeeShiftKeyFormat, empShift.EmployeeId, empShift.Date.ToShortDateInt())] = empShift.ShiftCode;
                    }
                }
            }
        }

        /// <summary>
        /// TryGetValue leaves null when the key is absent, so a missing day and a stored null both
        /// come back as null.
        /// </summary>
        private Int16? GetEmployeeShift(int employeeId, int dayNumber)
        {
            Int16? shiftCode;
            _empShiftAssignedToEmployee.TryGetValue(string.Format(EmployeeShiftKeyFormat, employeeId, dayNumber), out shiftCode);
            return shiftCode;
        }

        /// <summary>
        /// Spreads each MorMam record over every day it covers inside _historyFrom to _historyTo,
        /// keyed employee,day. Only in-interval days read these entries, and any day outside the
        /// history range has no entry.
        /// </summary>
        private void LoadMorMamsToCache(SelfMorMamComponent selfMorMamComponent)
        {
            if (_configuration.LoadMorMam)
            {
                if (_employeesToProcess.Any())
                {
                    var employeeIds = _employeesToProcess.Select(selector: my => my.EmployeeId).ToList();

                    foreach (var item in selfMorMamComponent.SearchMorMamInfo(employeeIds, _historyFrom, _historyTo, null).ToList())
                    {
                        var morMamInfo = new SelfDataOrganizerMorMamInfo();
                        morMamInfo.EmployeeId = item.EmployeeId;
                        morMamInfo.FromDateNumber = item.FromDateNumber;
                        morMamInfo.ToDateNumber = item.ToDateNumber;
                        morMamInfo.MorMamType = item.MorMamType;

                        // Example: a record running from three days before _historyFrom to two
                        // days after it is stored for _historyFrom and the next two days. A record
                        // ending after _historyTo stops at _historyTo.
                        var startDate = morMamInfo.FromDate;
                        if (morMamInfo.FromDate < _historyFrom)
                        {
                            startDate = _historyFrom;
                        }

                        for (var date = startDate; date <= morMamInfo.ToDate && date <= _historyTo; date = date.AddDays(1))
                        {
                            // When records overlap on a day, the one read later wins.
                            _morMamInfoList[string.Format(MorMamKeyFormat, morMamInfo.EmployeeId, date.ToShortDateInt())] = morMamInfo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null when MorMam loading is off or the employee has no record that day.
        /// </summary>
        private SelfDataOrganizerMorMamInfo GetMorMam(int employeeId, int dayNumber)
        {
            SelfDataOrganizerMorMamInfo morMamInfo = null;
            if (_configuration.LoadMorMam)
            {
                _morMamInfoList.TryGetValue(string.Format(MorMamKeyFormat, employeeId, dayNumber), out morMamInfo);
            }

            return morMamInfo;
        }

        /// <summary>
        /// When data files are enabled, loads each processed employee's rows per branch, from
        /// DateFrom to DateTo in exact mode and from DateFromWithOffset to DateTo plus
        /// DaysAfterInterval otherwise. No before-window is loaded, which matches the day loops
        /// attaching data files only to in-interval and after-interval days. Rows are indexed
        /// twice: by a unique employee,day,time key and by a per-day list of those keys.
        /// </summary>
        private void LoadDataFileListToCache(SelfDataFileComponent selfDataFileComponent)
        {
            if (_configuration.LoadDataFiles)
            {
                foreach (var branchCode in _distinctBranchCode)
                {
                    var dateInfo = GetDateInfoByBranchCode(branchCode);

                    PersianDateTime from, to;
                    if (_configuration.CalculateExactInterval)
                    {
                        from = dateInfo.DateFrom;
                        to = dateInfo.DateTo;
                    }
                    else
                    {
                        from = dateInfo.DateFromWithOffset;
                        to = dateInfo.DateTo.AddDays(_configuration.DaysAfterInterval);
                    }

                    var employeeIds = _employeesToProcess.Where(predicate: item => item.BranchCode == branchCode)
                        .Select(selector: my => my.EmployeeId).ToList();

                    // Skipped for a branch with no processed employees, so no query is made with
                    // an empty ID list.
                    if (employeeIds.Any())
                    {
                        foreach (var item in selfDataFileComponent.GetDataFilesByEmployeeNumbers(employeeIds, from, to))
                        {
                            var uniqueKey = string.Format(DataFileUniqueKeyFormat, item.EmployeeId, item.DateNumber, item.RecordTime);
                            var key = string.Format(DataFileKeyFormat, item.EmployeeId, item.DateNumber);

                            // A repeated unique key means the same slot: the later row replaces
                            // the earlier one, and the key list below is not extended.
                            _dataFileInfoList[uniqueKey] = item;

                            if (_conflicDataFileKeys.ContainsKey(key))
                            {
                                if (!_conflicDataFileKeys[key].Contains(uniqueKey))
                                {
                                    _conflicDataFileKeys[key].Add(uniqueKey);
                                }
                            }
                            else
                            {
                                var oneDataFileKeyList = new List<String>();
                                oneDataFileKeyList.Add(uniqueKey);
                                _conflicDataFileKeys.Add(key, oneDataFileKeyList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects all rows for the employee and day and sorts them by RowNumber. Returns an empty
        /// array when there are none and null when data files were not loaded, so callers must
        /// handle both.
        /// </summary>
        private SelfDataOrganizerDataFileInfo[] GetDataFiles(int employeeId, int dayNumber)
        {
            if (_configuration.LoadDataFiles)
            {
                var key = string.Format(DataFileKeyFormat, employeeId, dayNumber);

                List<String> dataFileKeys;
                _conflicDataFileKeys.TryGetValue(key, out dataFileKeys);

                var dataFileList = new List<SelfDataOrganizerDataFileInfo>();
                if (dataFileKeys != null)
                {
                    foreach (var dataFileKey in dataFileKeys)
                    {
                        dataFileList.Add(_dataFileInfoList[dataFileKey]);
                    }
                }

                return dataFileList.OrderBy(item => item.RowNumber).ToArray();
            }

            return null;
        }

        /// <summary>
        /// Loads definitions for every collected shift code once per day type, filling the four
        /// dictionaries GetShift reads. If no code was collected, each query receives an empty
        /// list.
        /// </summary>
        private void LoadShiftListToCache(SelfShiftComponent selfShiftComponent)
        {
            var uniqueShiftCodes = _uniqueGrpShiftCodes.Distinct().ToList();

            foreach (var item in selfShiftComponent
                .GetDayListByShiftDayTypeCodes(
                    shiftCodes: uniqueShiftCodes,
                    dayType: DayTypeEnumeration.RegularDay))
            {
                // Indexer assignment, so if a code comes back twice for one day type, the last row
                // wins.
                _shiftRegularDay[item.ShiftCode] = item;
            }

            foreach (var item in selfShiftComponent
                .GetDayListByShiftDayTypeCodes(
                    shiftCodes: uniqueShiftCodes,
                    dayType: DayTypeEnumeration.OffDay))
            {
                _shiftOffDay[item.ShiftCode] = item;
            }

            foreach (var item in selfShiftComponent
                .GetDayListByShiftDayTypeCodes(
                    shiftCodes: uniqueShiftCodes,
                    dayType: DayTypeEnumeration.OfficialHoliday))
            {
                _shiftOfficialHoliday[item.ShiftCode] = item;
            }

            foreach (var item in selfShiftComponent
                .GetDayListByShiftDayTypeCodes(
                    shiftCodes: uniqueShiftCodes,
                    dayType: DayTypeEnumeration.UnOfficialHoliday))
            {
                _shiftUnOfficialHoliday[item.ShiftCode] = item;
            }
        }

        /// <summary>
        /// Picks the dictionary for the day type. Returns null when the code has no definition
        /// there or when the day type is not one of the four handled, and callers record
        /// ShiftNotFound in both cases.
        /// </summary>
        private SelfDataOrganizerShift GetShift(short shiftCode, DayTypeEnumeration dayType)
        {
            SelfDataOrganizerShift shift = null;

            switch (dayType)
            {
                case DayTypeEnumeration.RegularDay:
                    _shiftRegularDay.TryGetValue(shiftCode, out shift);
                    break;
                case DayTypeEnumeration.OffDay:
                    _shiftOffDay.TryGetValue(shiftCode, out shift);
                    break;
                case DayTypeEnumeration.OfficialHoliday:
                    _shiftOfficialHoliday.TryGetValue(shiftCode, out shift);
                    break;
                case DayTypeEnumeration.UnOfficialHoliday:
                    _shiftUnOfficialHoliday.TryGetValue(shiftCode, out shift);
                    break;
            }

            return shift;
        }

        #endregion

        /// <summary>
        /// Resolved group and scheduled value for one employee on one day, built by
        /// LoadGroupsToCache.
        /// </summary>
        private sealed class GroupAssignment
        {
            public short GroupNumber { get; set; }

            /// <summary>
            /// The group schedule's value for the day, or null when the schedule had no row. The
            /// day loops read it either as a day status or as a shift code.
            /// </summary>
            public short? DayAssignedValue { get; set; }
        }
    }
}
