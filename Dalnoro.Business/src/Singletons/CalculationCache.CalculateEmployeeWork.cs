/*
 * Builds one work record per employee branch assignment for the current calculation period and
 * publishes them together as the employeeWorkData array. Components sharing dbContext and
 * sharedParameters first fill the class's cache state through a fixed series of loader calls. Then
 * each branch assignment is turned into a record holding the employee, branch, calendar, parameter
 * files and kardex values, plus three day-by-day arrays: the period itself, an optional stretch
 * before it and an optional stretch after it. Each day gets its shift or group program resolved or
 * an error code set. RegisterCaches runs last, even if the build throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Builds employeeWorkData: one placeholder result per employee id that has no branch
        /// assignment, then one full day-by-day record per branch assignment. RegisterCaches in
        /// the finally block runs whether or not the build throws.
        /// </summary>
        private void CalculateEmployeeWork()
        {
            try
            {
                // Results collect here and reach employeeWorkData only at the end, so an exception
                // anywhere in the build leaves that field as it was before this call.
                List<CalculationEmployeeWorkData> resultList = new List<CalculationEmployeeWorkData>();

                //ایجاد نمونه از کامپوننت های لازم
                using (CalendarComponent calendarComponent = new CalendarComponent(dbContext, sharedParameters))
                using (MorMamComponent morMamComponent = new MorMamComponent(dbContext, sharedParameters))
                using (EmpTypeComponent empTypeComponent = new EmpTypeComponent(dbContext, sharedParameters))
                using (OversComponent oversComponent = new OversComponent(dbContext, sharedParameters))
                using (GroupComponent groupComponent = new GroupComponent(dbContext, sharedParameters))
                using (EmployeeComponent employeeComponent = new EmployeeComponent(dbContext, sharedParameters))
                using (ParamFileComponent paramFileComponent = new ParamFileComponent(dbContext, sharedParameters))
                using (ShiftComponent shiftComponent = new ShiftComponent(dbContext, sharedParameters))
                using (DataFileComponent dataFileComponent = new DataFileComponent(dbContext, sharedParameters))
                using (HospitalProductivityComponent hospitalProductivityComponent = new HospitalProductivityComponent(dbContext, sharedParameters))
                using (HandworkComponent handworkComponent = new HandworkComponent(dbContext, sharedParameters))
                using (ServiceComponent RefahyServiceComponnet = new ServiceComponent(dbContext, sharedParameters))
                {
                    // Every loader and sync call finishes before either loop starts. The loops
                    // then read through lookup helpers such as GetDateInfo, GetEmployee,
                    // GetCacheEntry and GetShiftId. Check any change to this order against the
                    // cache state each call fills. RefahyServiceComponnet is used only by
                    // CalculateReachTimes.
                    LoadEmpParams(employeeComponent, paramFileComponent);
                    BuildDateInfos();
                    CalculateReachTimes(employeeComponent, hospitalProductivityComponent, RefahyServiceComponnet);
                    LoadEmpTypes(empTypeComponent);
                    LoadParamFiles(paramFileComponent);
                    LoadHandworks(handworkComponent);
                    GetGroupsData(groupComponent, employeeComponent);
                    FillCalendarFormats(calendarComponent);
                    SyncEmployeeShifts(employeeComponent);
                    SyncMorMamInfo(morMamComponent);
                    ProcessMorMams(morMamComponent);
                    ProcessOvers(oversComponent);
                    ProcessOverTime(oversComponent);
                    ProcessDataFiles(dataFileComponent);
                    ProcessRemainKardex(morMamComponent);
                    GetMorMamData(morMamComponent);
                    LoadEmployeeYearSpecs(employeeComponent);
                    GetShiftData(shiftComponent);

                    // Every id in employeeIds2 with no branch entry below gets a result carrying
                    // an error code up front, so that employee still appears in the output. An
                    // employee who has a branch gets only the entries added by the branch loop.
                    foreach (int employeeId in employeeIds2)
                    {
                        // Any rescans employeeBranches2 for each id, so the cost grows with ids
                        // times branch entries.
                        if (employeeBranches2.Any(b => b.EmployeeId == employeeId))
                            continue;
                        // The error code is read from embedded data and cast, and the placeholder
                        // has no day data.
                        var tempResult = new CalculationEmployeeWorkData((CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108060));
                        tempResult.EmployeeId = employeeId;
                        resultList.Add(tempResult);
                    }

                    // An employee with several branch entries gets one record per entry, and each
                    // record is built independently.
                    foreach (EmployeeBranchInfo employeeBranch in employeeBranches2)
                    {
                        // The two matchers carry the current branch entry and employee so their
                        // methods can serve as predicates for Exists and First below.
                        EmployeeBranchMatcher branchMatcher = new EmployeeBranchMatcher();
                        branchMatcher.Employee = employeeBranch;
                        BranchConfigMatcher configMatcher = new BranchConfigMatcher();

                        // A branch entry matched in DuplicateHandworkIds gets only an error-coded
                        // result. None of the date, config or day-level work below is done for it.
                        if (DuplicateHandworkIds.Exists(branchMatcher.IsEmployeeBranch))
                        {
                            var tempResult = new CalculationEmployeeWorkData((CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108064));
                            tempResult.EmployeeId = branchMatcher.Employee.EmployeeId;
                            resultList.Add(tempResult);
                            continue;
                        }

                        // DateId on the branch entry selects the period's dates: YearStartDate,
                        // StartDate and EndDate.
                        CalculationDateInfo calculationDateInfo = GetDateInfo(branchMatcher.Employee.DateId);
                        int employeeId = branchMatcher.Employee.EmployeeId;
                        configMatcher.Employee = GetEmployee(employeeId);
                        var employee = configMatcher.Employee;

                        int workDaysCount;
                        int daysBeforeCount;
                        int daysAfterCount;
                        // These four start as Now only so they are definitely assigned. They get
                        // real bounds only in the non-yearly branch, and only when the matching
                        // configured period passes its test.
                        PersianDateTime beforeStart = PersianDateTime.Now;
                        PersianDateTime beforeEnd = PersianDateTime.Now;
                        PersianDateTime afterStart = PersianDateTime.Now;
                        PersianDateTime afterEnd = PersianDateTime.Now;

                        if (configuration.IsYearlyCalculation)
                        {
                            // Yearly mode counts from the year start rather than the period start.
                            // The before and after counts come from embedded data and are never
                            // recomputed here.
                            workDaysCount = GetDayCount(calculationDateInfo.YearStartDate, calculationDateInfo.EndDate);
                            daysBeforeCount = EmbeddedDataReader.ReadInt32(108068);
                            daysAfterCount = EmbeddedDataReader.ReadInt32(108072);
                        }
                        else
                        {
                            workDaysCount = GetDayCount(calculationDateInfo.StartDate, calculationDateInfo.EndDate);
                            daysBeforeCount = EmbeddedDataReader.ReadInt32(108076);
                            daysAfterCount = EmbeddedDataReader.ReadInt32(108080);

                            if (configuration.DaysBeforePeriod > EmbeddedDataReader.ReadInt32(108084))
                            {
                                // The before window runs from StartDate shifted by
                                // DaysBeforePeriod times a factor read from embedded data, to
                                // StartDate shifted by a separate read offset. Its count is then
                                // recomputed with GetDayCount so the before array matches the
                                // window.
                                beforeStart = calculationDateInfo.StartDate.AddDays(configuration.DaysBeforePeriod * EmbeddedDataReader.ReadInt32(108088)).Date;
                                beforeEnd = calculationDateInfo.StartDate.AddDays(EmbeddedDataReader.ReadInt32(108092)).Date;
                                daysBeforeCount = GetDayCount(beforeStart, beforeEnd);
                            }

                            if (configuration.DaysAfterPeriod > EmbeddedDataReader.ReadInt32(108096))
                            {
                                // The after window ends exactly DaysAfterPeriod days past EndDate.
                                // Its start is EndDate shifted by a read offset.
                                afterStart = calculationDateInfo.EndDate.AddDays(EmbeddedDataReader.ReadInt32(108100)).Date;
                                afterEnd = calculationDateInfo.EndDate.AddDays(configuration.DaysAfterPeriod).Date;
                                daysAfterCount = GetDayCount(afterStart, afterEnd);
                            }
                        }

                        // First throws InvalidOperationException when nothing matches. This also
                        // applies to the monthly and yearly parameter file lookups in the
                        // initializer. A missing config aborts the whole build rather than just
                        // this employee, and employeeWorkData stays unassigned.
                        BranchConfigInfo branchData = branchConfigs.First(configMatcher.IsBranchConfigMatch);
                        // Two statuses come from the same date info: one gated by the branch's
                        // strict flag and one by its enabled flag. Each decides below whether
                        // per-employee infos are selected.
                        MorMam1To30Status strictMorMamStatus = ResolveMorMamStatusStrict(calculationDateInfo, branchData.IsStrictMorMam);
                        MorMam1To30Status morMamStatus = ResolveMorMamStatus(calculationDateInfo, branchData.IsMorMamEnabled);

                        // The three counts passed here size the record's interval, before and
                        // after day data. The Set*DayData calls below write into it by index.
                        CalculationEmployeeWorkData workData = new CalculationEmployeeWorkData(daysBeforeCount, workDaysCount, daysAfterCount)
                        {
                            EmployeeId = employeeId,
                            Employee = employee,
                            Calendar = CloneDateInfo(employee.CalendarId),
                            BranchConfig = branchData,
                            MonthlyParamFile = monthlyParamFiles.First(configMatcher.IsMonthlyParamFile),
                            YearlyParamFile = YearlyParams.First(configMatcher.IsYearlyParamFile),
                            Config = CurrentConfig,
                            Handwork = GetHandwork(employeeId),
                            PrimaryKardexValue = GetPrimaryKardexValue(employeeId),
                            SecondaryKardexValue = GetSecondaryKardexValue(employeeId),
                            QuaternaryKardexValue = GetQuaternaryKardexValue(employeeId),
                            SeenCount = GetSeenCount(employeeId),
                            TertiaryKardexValue = GetTertiaryKardexValue(employeeId),
                            QuinaryKardexValue = GetQuinaryKardexValue(employeeId),
                            StrictMorMamStatus = strictMorMamStatus,
                            MorMamStatus = morMamStatus,
                            PendingMorMamInfos = (int)strictMorMamStatus == EmbeddedDataReader.ReadInt32(108104)
                                ? SelectPendingMorMamInfos(employeeId, strictMorMamStatus)
                                : CalculationMorMamInfoArrayHolder.MorMamInfos,
                            ActiveMorMamInfos = (int)morMamStatus == EmbeddedDataReader.ReadInt32(108108)
                                ? SelectActiveMorMamInfos(employeeId, morMamStatus)
                                : CalculationMorMamInfoArrayHolder.MorMamInfos
                        };

                        // EmpType is filled after construction from the employee's EmpTypeId.
                        workData.Employee.EmpType = GetEmpType(employee.EmpTypeId);

                        // cycleDays keeps its embedded default unless the shift-type test below
                        // replaces it. Either way it is later copied into each day's employee info
                        // for a matching shift type.
                        int cycleDays = EmbeddedDataReader.ReadInt32(108112);
                        if ((int)workData.Employee.ShiftType == EmbeddedDataReader.ReadInt32(108116))
                        {
                            DayState groupState = GetEmployeeGroup(employeeId);
                            HospitalProductivityEnumeration groupingType = workData.HospitalProductivity.GroupingType;

                            // The grouping type picks how the cycle length is derived. Either the
                            // group's DayCount is used as is, or CalculateDayBreakdown combines
                            // work days, rest days, start offset, cycle start date and the
                            // employee's start date. That second path also sets CycleOffset. Any
                            // other grouping type keeps the default.
                            if ((int)groupingType == EmbeddedDataReader.ReadInt32(108120))
                            {
                                cycleDays = groupState.DayCount;
                            }
                            else if ((int)groupingType == EmbeddedDataReader.ReadInt32(108124))
                            {
                                EmployeeComponent.DayBreakdown dayBreakdown = EmployeeComponent.CalculateDayBreakdown(
                                    groupState.WorkDays,
                                    groupState.RestDays,
                                    groupState.StartOffset,
                                    workData.ShiftCycle.CycleStartDate,
                                    workData.Employee.StartDate);
                                cycleDays = dayBreakdown.TotalDays;
                                workData.Employee.CycleOffset = dayBreakdown.Offset;
                            }

                            workData.Employee.CycleMode = (short)EmbeddedDataReader.ReadInt32(108128);
                            // CycleDays and RemainingCycleDays start equal, so the remaining count
                            // begins at the full cycle length.
                            workData.Employee.CycleDays = cycleDays;
                            workData.Employee.RemainingCycleDays = cycleDays;
                        }

                        workData.YearSpecs = GetYearSpecsByEmployee(employeeId);

                        // The daily limit comes from the branch's
                        // HospitalTemplateOvertimeMaximumWorkingHourInDay. The group, location,
                        // workplace and post come from the employee.
                        EsthDayTimeData esthDayData = new EsthDayTimeData();
                        esthDayData.BranchId = workData.BranchConfig.BranchId;
                        esthDayData.SumOfDailyEsthTime = workData.BranchConfig.HospitalTemplateOvertimeMaximumWorkingHourInDay;
                        esthDayData.ShiftType = workData.Employee.ShiftType;
                        esthDayData.IsEnabled = EmbeddedDataReader.ReadInt32(108132) != 0;
                        esthDayData.GroupId = workData.Employee.GroupId;
                        esthDayData.OfficeLocation = workData.Employee.OfficeLocation;
                        esthDayData.WorkPlaceId = workData.Employee.WorkPlaceId;
                        esthDayData.PostId = workData.Employee.PostId;

                        // Start, end, minimum and maximum times are copied only for one shift
                        // type. There must also be a cache entry on the period's last day and
                        // group day info for the embedded day type. Otherwise those fields keep
                        // the defaults of a new EsthDayTimeData.
                        if ((int)workData.Employee.ShiftType == EmbeddedDataReader.ReadInt32(108136))
                        {
                            CacheEntry lastDayEntry = GetCacheEntry(employeeId, calculationDateInfo.EndDate.ToShortDateInt());
                            if (lastDayEntry != null)
                            {
                                CalculationGroupDayRelatedInfo groupDayInfo = GetGroupDayInfo(lastDayEntry.GroupId, (DayTypeEnumeration)EmbeddedDataReader.ReadInt32(108140));
                                if (groupDayInfo != null)
                                {
                                    esthDayData.StartTime = groupDayInfo.StartTime;
                                    esthDayData.EndTime = groupDayInfo.EndTime;
                                    esthDayData.MinimumWorkTime = groupDayInfo.MinimumWorkTime;
                                    esthDayData.MaximumWorkTime = groupDayInfo.MaximumWorkTime;
                                }
                            }
                        }

                        // The wrapper is built only after all fields, including the optional
                        // times, have been set.
                        workData.EsthDayTimeData = new CalculationEsthDayTimeData(esthDayData);

                        int dayIndex = EmbeddedDataReader.ReadInt32(108144);
                        PersianDateTime firstDate;
                        PersianDateTime lastDate;
                        if (configuration.IsYearlyCalculation)
                        {
                            firstDate = calculationDateInfo.YearStartDate;
                            lastDate = calculationDateInfo.EndDate;
                        }
                        else
                        {
                            firstDate = calculationDateInfo.StartDate;
                            lastDate = calculationDateInfo.EndDate;
                        }

                        // The test is <=, so lastDate is included. When firstDate equals lastDate,
                        // the body runs once.
                        for (PersianDateTime date = firstDate; date <= lastDate; date = date.AddDays(EmbeddedDataReader.ReadInt32(108196)))
                        {
                            int dateInt = date.ToShortDateInt();
                            // The day type combines the calendar's holidays and weekly off days
                            // with the branch-specific ones. The same call is used in all three
                            // loops.
                            DayTypeEnumeration dateDayType = GetDayType(workData.Calendar.Holidays, workData.Calendar.GregorianWeeklyNoKarDays, date,
                                workData.Calendar.BranchHolidays, workData.Calendar.BranchGregorianWeeklyNoKarDays);

                            CalculationDayRelatedDataInInterval esth1 = new CalculationDayRelatedDataInInterval();
                            esth1.Date = date;
                            esth1.DayType = dateDayType;
                            // Only in-period days carry MorMam, data file, over and productivity
                            // info. Before days get none of these, and after days get only data
                            // files.
                            esth1.CalendarFormat = GetCalendarFormat(employee.CalendarId, dateInt).Format;
                            esth1.MonthlyDayInfo = FindMonthlyDayInfo(employee.CalendarId, dateDayType);
                            esth1.MorMamInfo = GetMorMamInfo(employeeId, dateInt);
                            esth1.DataFiles = GetDataFilesBetween(employeeId, dateInt);
                            esth1.OverInfo = FindOverInfo(employeeId, dateInt);
                            esth1.ProductivityInfo = GetProductivityInfo(employeeId, dateInt, workData.HospitalProductivity.ProductivityId);

                            // The entry is stored and dayIndex advanced before any flag is set or
                            // any day is skipped. Every date in the range therefore takes one
                            // slot, including dates outside employment.
                            workData.SetDayData(esth1, dayIndex);
                            dayIndex += EmbeddedDataReader.ReadInt32(108148);

                            // Employee day info is looked up by day type alone, and CycleDays is
                            // overwritten only for one shift type.
                            CalculationEmployeeDayRelatedInfo empDayData = GetEmployeeDayInfo(employeeId, dateDayType);
                            if ((int)workData.Employee.ShiftType == EmbeddedDataReader.ReadInt32(108152))
                                empDayData.CycleDays = cycleDays;
                            esth1.EmployeeDayInfo = empDayData;

                            // Days before StartDate or after ExitDate get a flag and skip shift
                            // resolution. A null ExitDate puts no upper limit on employment.
                            if (date < employee.StartDate || (employee.ExitDate.HasValue && date > employee.ExitDate.Value))
                            {
                                esth1.CalculationFlag = (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(108156);
                                continue;
                            }

                            // Two shift types read the shift id for the date directly. Every other
                            // type goes through the cache entry and its group.
                            if ((int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108160) || (int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108164))
                            {
                                // A missing id gets an error code. An id that is a defined
                                // HolidayStatusProgramEnumeration value is itself used as the day
                                // program. Any other id gets a fixed program and needs shift day
                                // info for this day type, with a different error code when none is
                                // found.
                                short? shiftId = GetShiftId(employeeId, dateInt);
                                if (!shiftId.HasValue)
                                    esth1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108168);
                                else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), shiftId.Value))
                                    esth1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)shiftId.Value;
                                else
                                {
                                    esth1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108172);
                                    CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(shiftId.Value, dateDayType);
                                    if (tempShiftDayData == null)
                                        esth1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108176);
                                    else
                                        esth1.ShiftInfo = tempShiftDayData;
                                }
                            }
                            else
                            {
                                CacheEntry dayEntry = GetCacheEntry(employeeId, dateInt);
                                if (dayEntry == null)
                                    esth1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108180);
                                else
                                {
                                    // GroupDayInfo is set from the entry's group before the shift
                                    // id is checked, so it stays on the day even when shift
                                    // resolution then records an error.
                                    esth1.GroupDayInfo = GetGroupDayInfo(dayEntry.GroupId, dateDayType);
                                    if (!dayEntry.ShiftId.HasValue)
                                        esth1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108184);
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), dayEntry.ShiftId.Value))
                                        esth1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)dayEntry.ShiftId.Value;
                                    else
                                    {
                                        esth1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108188);
                                        CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(dayEntry.ShiftId.Value, dateDayType);
                                        if (tempShiftDayData == null)
                                            esth1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108192);
                                        else
                                            esth1.ShiftInfo = tempShiftDayData;
                                    }
                                }
                            }
                        }

                        // The before array is filled only when the configured period and the count
                        // both pass their tests. dayIndex restarts because this array has its own
                        // slots.
                        if (configuration.DaysBeforePeriod > EmbeddedDataReader.ReadInt32(108200) && daysBeforeCount > EmbeddedDataReader.ReadInt32(108204))
                        {
                            dayIndex = EmbeddedDataReader.ReadInt32(108208);
                            // Before days carry only date, day type, calendar format and the shift
                            // or group result. They get no MorMam, data file, over or productivity
                            // lookups.
                            for (PersianDateTime date = beforeStart; date <= beforeEnd; date = date.AddDays(EmbeddedDataReader.ReadInt32(108256)))
                            {
                                DayTypeEnumeration dateDayType = GetDayType(workData.Calendar.Holidays, workData.Calendar.GregorianWeeklyNoKarDays, date,
                                    workData.Calendar.BranchHolidays, workData.Calendar.BranchGregorianWeeklyNoKarDays);
                                int dateInt = date.ToShortDateInt();

                                CalculationDayRelatedDataBeforeInterval esthBefore1 = new CalculationDayRelatedDataBeforeInterval();
                                esthBefore1.Date = date;
                                esthBefore1.DayType = dateDayType;
                                esthBefore1.CalendarFormat = GetCalendarFormat(employee.CalendarId, dateInt).Format;

                                // As in the period loop, the slot is taken and the index advanced
                                // before the employment-range skip.
                                workData.SetBeforeDayData(esthBefore1, dayIndex);
                                dayIndex += EmbeddedDataReader.ReadInt32(108212);

                                if (date < employee.StartDate || (employee.ExitDate.HasValue && date > employee.ExitDate.Value))
                                {
                                    esthBefore1.CalculationFlag = (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(108216);
                                    continue;
                                }

                                // Same shift-id resolution as the in-period days, each outcome
                                // writing to the before entry with its own embedded codes.
                                if ((int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108220) || (int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108224))
                                {
                                    short? shiftId = GetShiftId(employeeId, dateInt);
                                    if (!shiftId.HasValue)
                                        esthBefore1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108228);
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), shiftId.Value))
                                        esthBefore1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)shiftId.Value;
                                    else
                                    {
                                        esthBefore1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108232);
                                        CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(shiftId.Value, dateDayType);
                                        if (tempShiftDayData == null)
                                            esthBefore1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108236);
                                        else
                                            esthBefore1.ShiftInfo = tempShiftDayData;
                                    }
                                }
                                else
                                {
                                    CacheEntry dayEntry = GetCacheEntry(employeeId, dateInt);
                                    if (dayEntry == null)
                                        esthBefore1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108240);
                                    else
                                    {
                                        // The group day info is attached before the shift id is
                                        // checked, as in the period loop.
                                        esthBefore1.GroupDayInfo = GetGroupDayInfo(dayEntry.GroupId, dateDayType);
                                        if (!dayEntry.ShiftId.HasValue)
                                            esthBefore1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108244);
                                        else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), dayEntry.ShiftId.Value))
                                            esthBefore1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)dayEntry.ShiftId.Value;
                                        else
                                        {
                                            esthBefore1.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108248);
                                            CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(dayEntry.ShiftId.Value, dateDayType);
                                            if (tempShiftDayData == null)
                                                esthBefore1.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108252);
                                            else
                                                esthBefore1.ShiftInfo = tempShiftDayData;
                                        }
                                    }
                                }
                            }
                        }

                        // The after array follows the same guard pattern, with its own index
                        // restart and embedded codes.
                        if (configuration.DaysAfterPeriod > EmbeddedDataReader.ReadInt32(108260) && daysAfterCount > EmbeddedDataReader.ReadInt32(108264))
                        {
                            dayIndex = EmbeddedDataReader.ReadInt32(108268);
                            for (PersianDateTime date = afterStart; date <= afterEnd; date = date.AddDays(EmbeddedDataReader.ReadInt32(108316)))
                            {
                                DayTypeEnumeration dateDayType = GetDayType(workData.Calendar.Holidays, workData.Calendar.GregorianWeeklyNoKarDays, date,
                                    workData.Calendar.BranchHolidays, workData.Calendar.BranchGregorianWeeklyNoKarDays);
                                int dateInt = date.ToShortDateInt();

                                CalculationDayRelatedDataAfterInterval esthafter3 = new CalculationDayRelatedDataAfterInterval();
                                esthafter3.Date = date;
                                esthafter3.DayType = dateDayType;
                                esthafter3.CalendarFormat = GetCalendarFormat(employee.CalendarId, dateInt).Format;
                                // After days also carry data files, looked up with the same date
                                // key as dateInt.
                                esthafter3.DataFiles = GetDataFilesBetween(employeeId, date.ToShortDateInt());

                                // The slot is filled before the employment check, so skipped days
                                // still occupy their index.
                                workData.SetAfterDayData(esthafter3, dayIndex);
                                dayIndex += EmbeddedDataReader.ReadInt32(108272);

                                if (date < employee.StartDate || (employee.ExitDate.HasValue && date > employee.ExitDate.Value))
                                {
                                    esthafter3.CalculationFlag = (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(108276);
                                    continue;
                                }

                                // Same shift-id resolution as the other loops for the two directly
                                // resolved shift types.
                                if ((int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108280) || (int)employee.ShiftType == EmbeddedDataReader.ReadInt32(108284))
                                {
                                    short? shiftId = GetShiftId(employeeId, dateInt);
                                    if (!shiftId.HasValue)
                                        esthafter3.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108288);
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), shiftId.Value))
                                        esthafter3.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)shiftId.Value;
                                    else
                                    {
                                        esthafter3.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108292);
                                        CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(shiftId.Value, dateDayType);
                                        if (tempShiftDayData == null)
                                            esthafter3.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108296);
                                        else
                                            esthafter3.ShiftInfo = tempShiftDayData;
                                    }
                                }
                                else
                                {
                                    // This group path checks the cache entry and shift id in one
                                    // else-if chain and does not attach GroupDayInfo, so after
                                    // days carry only the shift outcome.
                                    CacheEntry dayEntry = GetCacheEntry(employeeId, dateInt);
                                    if (dayEntry == null)
                                        esthafter3.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108300);
                                    else if (!dayEntry.ShiftId.HasValue)
                                        esthafter3.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108304);
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), dayEntry.ShiftId.Value))
                                        esthafter3.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)(int)dayEntry.ShiftId.Value;
                                    else
                                    {
                                        esthafter3.DayWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(108308);
                                        CalculationShiftDayRelatedInfo tempShiftDayData = GetShiftDayInfo(dayEntry.ShiftId.Value, dateDayType);
                                        if (tempShiftDayData == null)
                                            esthafter3.CalculationProcessFlag = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(108312);
                                        else
                                            esthafter3.ShiftInfo = tempShiftDayData;
                                    }
                                }
                            }
                        }

                        // The full record is appended; no placeholder was added for this
                        // employee at the start.
                        resultList.Add(workData);
                    }

                    // The array is published only after every branch entry has been processed
                    // without throwing.
                    employeeWorkData = resultList.ToArray();
                }
            }
            finally
            {
                // This runs after the using blocks have disposed every component, on success and
                // on failure alike.
                RegisterCaches();
            }
        }
    }
}
