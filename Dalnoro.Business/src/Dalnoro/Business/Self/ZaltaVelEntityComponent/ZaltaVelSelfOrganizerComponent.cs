/*
 * Answers shift, presence and permission questions for employees at a given moment, mostly by
 * passing their numbers into the day-organizer classes over a two-day window (the requested day
 * and the day before) and reading back the resolved day. GetEmployeesAtDateTime and
 * GetPresentEmployeeNumbers are the shared engines. Each public method opens its own employee,
 * shift, group, file or parameter components in using blocks, calls an engine, then maps the
 * outcome to an integer code, an enum or a DTO. GetDailyPermitAndShiftInfo falls back to
 * GetShiftAtSpecificDateTimeWithoutException for time slots the organizer data does not place
 * inside a shift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Common.Predicate;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Dto;
using MD.PersianDateTime;
using Singletons;
using EmployeeAtDateTimeInfo = Dalnoro.Business.Self.EntityComponent.SelfDataOrganizerComponent.EmployeeAtDateTimeInfo;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public class ZaltaVelSelfOrganizerComponent : SelfBaseComponent
    {
        /// <summary>
        /// Set by the first Dispose call so that later calls return early and reach the base
        /// disposal only once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// All three arguments go to the base class. Database, DalnoroEntities and SharedParameter
        /// are then passed to every helper component and organizer created below.
        /// </summary>
        public ZaltaVelSelfOrganizerComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) :
            base(database, dalnoroEntities, sharedParameter)
        {
        }

        /// <summary>
        /// Returns the input items whose employee currently resolves to a shift code of zero or
        /// less, and sets IsInFileTypeList on each one. A null or empty input yields an empty list.
        /// </summary>
        public List<DtoCheckSelfDataFile> BatchCheckForShift(List<DtoCheckSelfDataFile> entities)
        {
            var result = new List<DtoCheckSelfDataFile>();
            if (entities.IsCollectionNullOrEmpty()) return result;

            foreach (var item in entities)
            {
                try
                {
                    // forceLoadCurrentState is true, so GetShiftAtSpecificDateTime evaluates the
                    // current moment and ignores the FileDateFrom value passed here.
                    // throwException is false, so a missing or failing day comes back as 0 and the
                    // item is kept.
                    var actionFileType = GetShiftAtSpecificDateTime(item.EmployeeNumber, item.FileDateFrom.PersianDateTime(), true, false);
                    // Any positive code skips the item: a shift number, a non-default work status,
                    // or 10000 for a mission.
                    if (actionFileType > 0)
                        continue;
                    item.IsInFileTypeList = true;
                    result.Add(item);
                }
                catch (Exception ex)
                {
                    // An exception from one item is logged and that item is left out of the
                    // result. The remaining items are still processed.
                    RegisterException(ex, "Batch Check For Shift");
                }
            }
            return result;
        }


        /// <summary>
        /// Keeps the input records whose exact FileDateFrom appears an even number of times among
        /// the employee's stored data files. Each kept record is flagged with IsInFileTypeList.
        /// Employees without a valid employee record, and every employee when no parameter file
        /// exists, contribute nothing.
        /// </summary>
        public List<DtoCheckSelfDataFile> CheckHozourByDataFileCount(List<DtoCheckSelfDataFile> entities)
        {
            var result = new List<DtoCheckSelfDataFile>();
            if (entities.IsCollectionNullOrEmpty()) return result;

            using (var param = new ZaltaVelSelfParamFileComponent(Database, DalnoroEntities, SharedParameter))
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            using (var fileC = new ZaltaVelSelfDataFileComponent(Database, DalnoroEntities, SharedParameter))
            {
                // Employee numbers are de-duplicated so that the valid-employee lookup and the
                // file query run once per employee.
                var empIds = entities.Select(e => e.EmployeeNumber).Distinct().ToList();
                var emps = emp.GetValidEmployeesByEmployeeNumbers(empIds);
                foreach (var empId in empIds)
                {
                    // The parameter file is read again on each pass. A null value skips this
                    // employee.
                    var paramFile = param.GetParamFile();
                    var empData = emps.FirstOrDefault(e => e.Emp_No == empId);
                    if (paramFile == null || empData == null)
                        continue;
                    var datafiles = entities.Where(e => e.EmployeeNumber == empId).ToList();
                    var minDate = datafiles.Min(d => d.FileDateFrom);
                    // The query window starts at the beginning of the month that contains the
                    // earliest input date, as computed from the parameter file's MonthEndDate, and
                    // ends at the latest input date.
                    var fromDate = paramFile.MonthEndDate.StartOfMonth(minDate.PersianDateTime());

                    var toDate = datafiles.Max(d => d.FileDateFrom).PersianDateTime();
                    var files = fileC.QueryDataFileInfosForPeriod(new List<int>() { empId }, fromDate, toDate);
                    foreach (var file in datafiles)
                    {
                        // This is parity on exact timestamp matches. Zero or two stored entries at
                        // that moment keep the record, while one or three skip it. For example,
                        // stored times [08:00, 08:00, 17:00] keep an input at 08:00 and skip one
                        // at 17:00.
                        if (files.Count(f => f.FileDateFrom == file.FileDateFrom) % 2 != 0)
                        {
                            continue;
                        }

                        file.IsInFileTypeList = true;
                        result.Add(file);
                    }
                }
            }


            return result;
        }

        public int GetShiftAtSpecificDateTime(int employeeNumber, PersianDateTime? datePersian)
        {
            return GetShiftAtSpecificDateTime(employeeNumber, datePersian, false, false);
        }

        /// <summary>
        /// For each requested time slot of one employee, returns the slot echoed back with card
        /// numbers and the shift it falls in. Both values are derived from organizer day data when
        /// the slot overlaps that day's standard shift window, and otherwise from a point lookup.
        /// The input list must not be empty, because Min and Max throw on an empty sequence.
        /// </summary>
        public List<DtoSelfShiftAndMorInDateInfoResult> GetDailyPermitAndShiftInfo(
    int empNo, List<DtoSelfCheckShiftAndMorInDate> checkShiftAndMorInDates)
        {
            var min = checkShiftAndMorInDates.Min(s => s.CheckDate).PersianDateTime();
            var max = checkShiftAndMorInDates.Max(s => s.CheckDate).PersianDateTime();

            // The organizer is queried once for the whole span from the earliest to the latest
            // CheckDate. First assumes it returns an entry for the single employee requested.
            var organizerData = GetDataOrganizerEmployeeWorkData(new List<int> { empNo }, min, max)
                .First();

            // When day data is absent and the organizer reported status errors, each slot is
            // returned with only its input fields filled and no card or shift.
            if (organizerData.EmployeeDayInfos == null)
                if (organizerData.OperationResultStatus.IsCollectionNotNullOrEmpty())
                {
                    return checkShiftAndMorInDates.Select(c => new DtoSelfShiftAndMorInDateInfoResult()
                    {
                        CheckDate = c.CheckDate,
                        StartTime = c.StartTime,
                        EndTime = c.EndTime,
                        OutMinutesRemaining = c.OutMinutesRemaining
                    }).ToList();
                }

            // Every card is loaded once and matched in memory per slot by the employee number of
            // that day's organizer entry.
            var cards = new List<Card>();
            using (var cardComponent = new CardComponent(DalnoroEntities, SharedParameter))
            {
                cards.AddRange(cardComponent.Get());
            }

            var result = new List<DtoSelfShiftAndMorInDateInfoResult>();
            // Slots are grouped by CheckDate, so the organizer day for a date is looked up once
            // per date rather than once per slot.
            foreach (var item in checkShiftAndMorInDates.GroupBy(c => c.CheckDate))
            {
                var i = item.Key;
                var organizerEmpInfo = organizerData.EmployeeDayInfos
                    .FirstOrDefault(o => o.Date.ToPersianDateInt() == i);
                foreach (var checkInDate in item)
                {
                    var resultItem = new DtoSelfShiftAndMorInDateInfoResult();
                    resultItem.CheckDate = checkInDate.CheckDate;
                    resultItem.StartTime = checkInDate.StartTime;
                    resultItem.EndTime = checkInDate.EndTime;
                    resultItem.OutMinutesRemaining = checkInDate.OutMinutesRemaining;
                    // With no organizer entry for the date, the predicate is false for every card,
                    // so the card numbers stay unset.
                    var card = cards.FirstOrDefault(c => organizerEmpInfo != null && c.Emp_No == organizerEmpInfo.Emp_No);
                    if (card != null)
                    {
                        resultItem.CardNumber = card.Card_No;
                        resultItem.CardNumberReal = card.Card_Num;
                    }

                    DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime shiftInfo;
                    if (organizerEmpInfo?.ShiftInfo != null)
                    {
                        var dayShift = organizerEmpInfo.ShiftInfo;
                        // The && pairs bind before ||, so the slot qualifies when its start or its
                        // end lies inside the standard window, inclusive at both ends. For
                        // example, a window of 480–960 with a slot of 900–1000 qualifies through
                        // its start.
                        if (dayShift.WorkStartTimeStandard <= checkInDate.StartTime &&
                            checkInDate.StartTime <= dayShift.WorkEndTimeStandard ||
                            dayShift.WorkStartTimeStandard <= checkInDate.EndTime &&
                            checkInDate.EndTime <= dayShift.WorkEndTimeStandard)
                        {
                            // Copies the organizer shift into one DTO. That DTO is used as both
                            // CurrentShiftInfo and ShiftInfo.
                            var dtoShiftInfo = new DtoSelfDataOrganizerShiftInfo()
                            {
                                ShiftID = dayShift.ShiftID,
                                Name = dayShift.Name,
                                WorkStartTimeStandard = dayShift.WorkStartTimeStandard,
                                WorkEndTimeStandard = dayShift.WorkEndTimeStandard,
                                LongName = dayShift.LongName,
                                ShiftCoefficient = dayShift.ShiftCoefficient,
                                BreakTime = dayShift.BreakTime,
                                WorkingTime = dayShift.WorkingTime,
                                ShiftGoodsEnterTimePermitted = dayShift.ShiftGoodsEnterTimePermitted,
                                ShiftGoodsOutTimePermitted = dayShift.ShiftGoodsOutTimePermitted,
                                ShiftMaxInErrorTime = dayShift.ShiftMaxInErrorTime,
                                ShiftMinInErrorTime = dayShift.ShiftMinInErrorTime,
                                ShiftMaxOutErrorTime = dayShift.ShiftMaxOutErrorTime
                            };
                            resultItem.ShiftInfo = new DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime()
                            {
                                ShiftId = dayShift.ShiftID,
                                CurrentShiftInfo = dtoShiftInfo,
                                ShiftInfo = dtoShiftInfo
                            };
                        }
                    }

                    // Reached when there is no organizer shift for the date or the slot lies
                    // wholly outside the window.
                    if (resultItem.ShiftInfo == null)
                    {
                        // StartTime is added as minutes to the start of CheckDate to give the
                        // moment to resolve. For example, 510 gives 08:30 on that date.
                        shiftInfo = GetShiftAtSpecificDateTimeWithoutException(empNo,
                               checkInDate.CheckDate.PersianDateTime().Add(TimeSpan.FromMinutes(checkInDate.StartTime)));

                        // A positive WorkingTime counts as a real shift. Otherwise the slot's end
                        // moment is tried.
                        if (shiftInfo.WorkingTime > 0)
                            resultItem.ShiftInfo = shiftInfo;
                        else
                        {
                            var shiftInfoOut = GetShiftAtSpecificDateTimeWithoutException(empNo,
                                checkInDate.CheckDate.PersianDateTime().Add(TimeSpan.FromMinutes(checkInDate.EndTime)));
                            if (shiftInfoOut.WorkingTime > 0)
                                resultItem.ShiftInfo = shiftInfoOut;
                        }

                        // If neither moment produced working time, the start-moment result is kept
                        // anyway, so ShiftInfo is set after this point whenever the lookup did not
                        // throw.
                        if (resultItem.ShiftInfo == null)
                            resultItem.ShiftInfo = shiftInfo;
                    }

                    result.Add(resultItem);

                }
            }

            return result;
        }



        /// <summary>
        /// Builds a shift DTO for one employee at a moment, or at the current time when the date is
        /// null. ShiftInfo is taken from the group's or the personal schedule's shift for that
        /// date. CurrentShiftInfo, ShiftId and IsPreviousDayShift come from the organizer's
        /// resolved shift. An employee who does not pass the active, non-guest, non-zero-type
        /// filter causes an OperationResultException. When nothing resolves, a DTO with no shift
        /// data is returned.
        /// </summary>
        public DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime GetShiftAtSpecificDateTimeWithoutException(int employeeNumber, PersianDateTime? datePersian, int shiftTolerance = 0)
        {
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            using (var shiftC = new ZaltaVelSelfShiftComponent(Database, DalnoroEntities, SharedParameter))
            using (var groupC = new SelfGroupComponent(Database, DalnoroEntities, SharedParameter))
            {
                Expression<Func<SelfEmployee, bool>> filter =
                    row => row.Emp_No == employeeNumber && row.Sys_Active && !row.IsMehman && row.Emp_Type != 0;

                var employee = emp.QuerySelfEmployeesExpanded(filter, null).FirstOrDefault();
                if (employee == null)
                {
                    throw new OperationResultException(OperationResultStatus.SelfEmployeeNotFound);
                }

                // Emp_Type is read from the organizer employee info here, not from the queried
                // row, to choose between the group path and the personal-schedule path below.
                var employeeInfo = emp.GetDataOrganizerEmployeeInfos(new List<int>() { employee.Emp_No }).First();
                var employees = new List<int>() { employeeNumber };
                var date = datePersian.HasValue ? datePersian.GetValueOrDefault() : DateTimeExtensions.PersianNow();

                // loadCurrentState is true only when no date was supplied. exactTime is true, and
                // shiftTolerance is passed through to the organizer's point lookup.
                var results = GetEmployeesAtDateTime(employees, date, !datePersian.HasValue, true, true, true, emp, shiftTolerance);

                var result = new DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime();
                if (results.IsCollectionNullOrEmpty())
                {
                    return result;
                }

                var empInfo = results.First();
                // An employee on a mission gets the empty DTO, without schedule lookups.
                if (empInfo.OnMission)
                {
                    return result;
                }

                // Normal employees take their shift from the group assigned on that date, using
                // the first standard format of the group's GrpShiftCoef. Other types use their own
                // shift schedule for the date.
                if ((int)employeeInfo.Emp_Type == (int)EmployeeTypeEnumeration.Normal)
                {
                    var empgroup = emp.GetEmployeeGroupsInInterval(employees, date.ToShortDateInt(), date.ToShortDateInt()).FirstOrDefault();
                    if (empgroup == null)
                    {
                        return result;
                    }

                    var grpGroups = groupC.GetShiftStandardFormatsByPeriod(
                        new List<short>() { empgroup.GrpShiftCoef }, date, date);
                    if (grpGroups.IsCollectionNullOrEmpty()) return result;

                    // Grp_Sort_ID of the first standard format is used as the shift number for the
                    // day.
                    var grpFirstshiftGroup = (short)grpGroups.First().Grp_Sort_ID;
                    // Codes from GruoeShift to Wall are not rows in the shift table, so only the
                    // ID is stored and the name is filled in below.
                    if (grpFirstshiftGroup >= (short)GroupTypeEnumeration.GruoeShift
                        && grpFirstshiftGroup <= (short)GroupTypeEnumeration.Wall)
                    {
                        // newResult refers to the same object as result, so assigning its
                        // ShiftInfo sets result.ShiftInfo.
                        var newResult = result;
                        var resultShift = new DtoSelfDataOrganizerShiftInfo();
                        resultShift.ShiftID = grpFirstshiftGroup;
                        newResult.ShiftInfo = resultShift;
                    }
                    else
                    {
                        var shiftFilter = new ServicePredicateBuilder<SelfShift>();
                        shiftFilter.AddCriteria(new Criteria<SelfShift>().And(x => x.Shift_No, OperatorEnum.Equal, grpFirstshiftGroup));
                        // The shift row supplies times, error margins and permissions. A second
                        // lookup by number supplies LongName from its Name. If no row matches,
                        // ShiftInfo stays null.
                        var dataFileShift = shiftC.GetShift(shiftFilter).FirstOrDefault();

                        if (dataFileShift != null)
                        {
                            var shifts1 = shiftC.GetShift(new List<short>() { grpFirstshiftGroup });
                            var shifts2 = shifts1.First();
                            var newResult = result;
                            var resultShift = new DtoSelfDataOrganizerShiftInfo();
                            resultShift.ShiftID = dataFileShift.Shift_No;
                            resultShift.WorkEndTimeStandard = dataFileShift.Out_Time;
                            resultShift.WorkStartTimeStandard = dataFileShift.In_Time;
                            resultShift.LongName = shifts2.Name;
                            resultShift.Name = dataFileShift.Shift_Name;
                            resultShift.ShiftCoefficient = dataFileShift.Shift_Co_Value;
                            resultShift.BreakTime = dataFileShift.BreakTime;
                            resultShift.WorkingTime = dataFileShift.WorkingTime;
                            resultShift.ShiftGoodsEnterTimePermitted = dataFileShift.Goods_Enter_Time_permitted;
                            resultShift.ShiftGoodsOutTimePermitted = dataFileShift.Goods_Out_Time_permitted;
                            resultShift.ShiftMaxInErrorTime = dataFileShift.MaxInErrTime;
                            resultShift.ShiftMinInErrorTime = dataFileShift.MinInErrTime;
                            resultShift.ShiftMaxOutErrorTime = dataFileShift.MaxOutErrTime;
                            newResult.ShiftInfo = resultShift;
                        }
                    }
                }
                else
                {
                    // Only the first schedule entry returned for the date is used.
                    var shifts1 = emp.GetEmpShiftsInPersianInterval(employees, date, date);
                    if (shifts1.IsCollectionNullOrEmpty())
                    {
                        return result;
                    }

                    var shiftCode = shifts1.First().Shift;
                    // The same range test as the group path: these codes get an ID only and are
                    // named below.
                    if (shiftCode >= (short)GroupTypeEnumeration.GruoeShift && shiftCode <= (short)GroupTypeEnumeration.Wall)
                    {
                        var newResult = result;
                        var resultShift = new DtoSelfDataOrganizerShiftInfo();
                        resultShift.ShiftID = shiftCode;
                        newResult.ShiftInfo = resultShift;
                    }
                    else
                    {
                        var shiftFilter = new ServicePredicateBuilder<SelfShift>();
                        shiftFilter.AddCriteria(new Criteria<SelfShift>().And(x => x.Shift_No, OperatorEnum.Equal, shiftCode));
                        var dataFileShift = shiftC.GetShift(shiftFilter).FirstOrDefault();


                        if (dataFileShift != null)
                        {
                            var shifts2 = shiftC.GetShift(new List<short>() { shiftCode });
                            var shifts3 = shifts2.First();
                            var newResult = result;
                            var resultShift = new DtoSelfDataOrganizerShiftInfo();
                            resultShift.ShiftID = dataFileShift.Shift_No;
                            resultShift.WorkEndTimeStandard = dataFileShift.Out_Time;
                            resultShift.WorkStartTimeStandard = dataFileShift.In_Time;
                            resultShift.LongName = shifts3.Name;
                            resultShift.Name = dataFileShift.Shift_Name;
                            resultShift.ShiftCoefficient = dataFileShift.Shift_Co_Value;
                            resultShift.BreakTime = dataFileShift.BreakTime;
                            resultShift.WorkingTime = dataFileShift.WorkingTime;
                            resultShift.ShiftGoodsEnterTimePermitted = dataFileShift.Goods_Enter_Time_permitted;
                            resultShift.ShiftGoodsOutTimePermitted = dataFileShift.Goods_Out_Time_permitted;
                            resultShift.ShiftMaxInErrorTime = dataFileShift.MaxInErrTime;
                            resultShift.ShiftMinInErrorTime = dataFileShift.MinInErrTime;
                            resultShift.ShiftMaxOutErrorTime = dataFileShift.MaxOutErrTime;
                            newResult.ShiftInfo = resultShift;
                        }
                    }
                }

                // Turns a day code into a display name by its offset from GruoeShift. Offsets 0 to
                // 3 each get a fixed name. Any other offset in the range keeps its name unchanged,
                // which is null on the ID-only paths above.
                if (result.ShiftInfo != null
                    && result.ShiftInfo.ShiftID >= (short)GroupTypeEnumeration.GruoeShift
                    && result.ShiftInfo.ShiftID <= (short)GroupTypeEnumeration.Wall)
                {
                    switch (result.ShiftInfo.ShiftID - (short)GroupTypeEnumeration.GruoeShift)
                    {
                        case 0:
                            result.ShiftInfo.Name = "تعطیل رسمی";
                            break;
                        case 1:
                            result.ShiftInfo.Name = "تعطیل";
                            break;
                        case 2:
                            result.ShiftInfo.Name = "تعطیل خاص";
                            break;
                        case 3:
                            result.ShiftInfo.Name = "تعطیل شیفت";
                            break;
                    }
                }

                // A cut-off employee, or one whose resolved day has no organizer shift, returns
                // here with only ShiftInfo possibly set.
                if (empInfo.IsCut || empInfo.Shift == null)
                {
                    return result;
                }

                result.CurrentShiftInfo = GetShiftInfo(shiftC, empInfo.Shift);
                result.ShiftId = result.CurrentShiftInfo.ShiftID;
                var empInfoDate = empInfo.Date;
                // True when the organizer placed the moment in a shift belonging to an earlier
                // day. For example, a request at 02:00 that falls inside a shift started the
                // evening before resolves to the prior date.
                result.IsPreviousDayShift = empInfoDate.ToShortDateInt() < date.ToShortDateInt();

                return result;
            }
        }

        /// <summary>
        /// بدست آوردن اینکه در زمان مورد نظر کارمند با شماره پرسنلی حاضر است یا خیر
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="datePersian"></param>
        /// <returns></returns>
        public bool IsPersonnelPresent(int employeeNumber, PersianDateTime? datePersian)
        {
            // The lookup is by employee number alone, with no active, cut or type filter. The
            // presence check below still routes the employee by type.
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            {
                Expression<Func<SelfEmployee, bool>> filter =
                    (x) => (x.Emp_No == employeeNumber);
                SelfEmployee employee;
                employee = emp.QuerySelfEmployeesExpanded(filter, null).FirstOrDefault();

                if (employee == null)
                {
                    /*EmployeeNotFound*/
                    return false;
                }

                // Without a date, presence is checked at the current moment with current state
                // loaded. With a date, it is checked at that moment without current state.
                if (!datePersian.HasValue)
                {
                    var employees = new List<SelfEmployee>();
                    employees.Add(employee);
                    return GetPresentEmployeeNumbers(employees, DateTimeExtensions.PersianNow(), true).Any();
                }

                var employees2 = new List<SelfEmployee>();
                employees2.Add(employee);
                return GetPresentEmployeeNumbers(employees2, datePersian.Value, false).Any();
            }
        }

        /// <summary>
        /// Returns the numbers of employees present at the given moment. With a date, every
        /// employee row is checked. Without one, only employees that are not cut are checked, at
        /// the current moment with current state loaded.
        /// </summary>
        public List<int> GetPresentPersonnel(PersianDateTime? datePersian)
        {
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            {
                if (datePersian.HasValue)
                {
                    var allEmployees = emp.QuerySelfEmployeesExpanded(row => true, null).ToList();
                    return GetPresentEmployeeNumbers(allEmployees, datePersian.Value, false);
                }

                var employees = emp.QuerySelfEmployeesExpanded(row => !row.IsCut, null).ToList();
                return GetPresentEmployeeNumbers(employees, DateTimeExtensions.PersianNow(), true);
            }
        }

        /// <summary>
        /// بدست آوردن لیست کارمندانی که مجاز به حضور در شیفت مشخصی هستند
        /// </summary>
        /// <param name="datePersian"></param>
        /// <param name="term"></param>
        /// <returns></returns>
        public List<int> GetAllowedPersonnelByShift(PersianDateTime? datePersian, int term)
        {
            var result = new List<int>();

            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            {
                // Only active, non-cut, non-guest employees with a non-zero type are candidates.
                Expression<Func<SelfEmployee, bool>> filter =
                    (x) => (!x.IsCut && x.Sys_Active && !x.IsMehman && x.Emp_Type != 0);
                var selfEmployees = emp.QuerySelfEmployeesExpanded(filter, null);
                var employees = selfEmployees.Select(row => row.Emp_No).ToList();

                List<EmployeeAtDateTimeInfo> empDayInfo;
                if (!datePersian.HasValue)
                {
                    empDayInfo = GetEmployeesAtDateTime(employees, DateTimeExtensions.PersianNow(), true, true, true, true, emp)
                        .FindAll(item => item.Shift != null && item.Shift.Shift == term);
                }
                else
                {
                    empDayInfo = GetEmployeesAtDateTime(employees, datePersian.Value, true, true, true, true, emp);
                }

                foreach (var item in empDayInfo)
                {
                    // An employee is added only if the day had no status errors, there is no
                    // mission, the work status is the enum default, and the organizer shift number
                    // equals term.
                    if (item.OperationResultStatus == null || !item.OperationResultStatus.Any())
                    {
                        if (!item.OnMission)
                        {
                            if (item.WorkStatus == default(DayStatusEmployeeWorkProgramEnumeration))
                            {
                                if (item.Shift != null && item.Shift.Shift == term)
                                {
                                    result.Add(item.Emp_No);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// بدست آوردن اینکه در زمان مورد نظر کارمند با شماره پرسنلی مجاز به حضور یا عدم حضور در شیفت شیفت مشخصی است
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="datePersian"></param>
        /// <param name="term"></param>
        /// <returns></returns>
        public PersonelByShiftResult IsPersonnelAllowedByShift(int employeeNumber, PersianDateTime? datePersian, int term)
        {
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            {
                Expression<Func<SelfEmployee, bool>> filter =
                    (row) => (!row.IsCut && row.Sys_Active && row.Emp_No == employeeNumber);
                var employee = emp.QuerySelfEmployeesExpanded(filter, null).FirstOrDefault();
                if (employee == null)
                    return PersonelByShiftResult.NotFound;

                if (employee.Emp_Type == 0 || employee.IsMehman)
                    return PersonelByShiftResult.NotFilter;


                EmployeeAtDateTimeInfo dayInfo;
                if (!datePersian.HasValue)
                {
                    // Entries that carry status errors are filtered out here, so the later error
                    // test in the condition only matters for a non-null entry that passed this
                    // filter.
                    dayInfo = GetEmployeesAtDateTime(new List<int>() { employeeNumber }, DateTimeExtensions.PersianNow()
                        , true, true, true, true, emp)
                        .FirstOrDefault(a => a.OperationResultStatus.IsNullOrEmpty());
                }
                else
                {
                    dayInfo = GetEmployeesAtDateTime(new List<int>() { employeeNumber }, datePersian.Value
                        , true, true, true, true, emp)
                        .FirstOrDefault(a => a.OperationResultStatus.IsNullOrEmpty());
                }

                if (dayInfo == null || (dayInfo.OperationResultStatus != null && dayInfo.OperationResultStatus.Any()) || dayInfo.OnMission)
                {
                    return PersonelByShiftResult.NotFoundInShift;
                }

                if (dayInfo.WorkStatus != default(DayStatusEmployeeWorkProgramEnumeration))
                {
                    return PersonelByShiftResult.HaveCustomShift;
                }

                return dayInfo.Shift != null && dayInfo.Shift.Shift == term ? PersonelByShiftResult.Allowed : PersonelByShiftResult.NotAllowed;
            }
        }

        /// <summary>
        /// بدست آوردن شیفت فرد در زمان مشخص
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="datePersian"></param>
        /// <param name="forceLoadCurrentState"></param>
        /// <param name="throwException"></param>
        /// <returns></returns>
        public int GetShiftAtSpecificDateTime(int employeeNumber, PersianDateTime? datePersian, bool forceLoadCurrentState, bool throwException)
        {
            using (var emp = new ZaltaVelSelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            {
                var employee =
                    emp.GetValidEmployeesByEmployeeNumbers(new List<int> { employeeNumber })
                        .First();
                if (employee.Emp_Type == 0 || employee.IsMehman)
                {
                    return (int)DayStatusEmployeeWorkProgramEnumeration.NotValidEmployee;
                }

                EmployeeAtDateTimeInfo dayInfo;

                // forceLoadCurrentState overrides any supplied date and evaluates the current
                // moment.
                if (forceLoadCurrentState || datePersian == null)
                {
                    dayInfo = GetEmployeesAtDateTime(new List<int>() { employeeNumber }, DateTimeExtensions.PersianNow(),
                        true, true, true, true, emp)
                        .FirstOrDefault(a => a.OperationResultStatus.IsNullOrEmpty());
                }
                else
                {
                    dayInfo = GetEmployeesAtDateTime(new List<int>() { employeeNumber }, datePersian.Value, true, true,
                        true, true, emp)
                        .FirstOrDefault(a => a.OperationResultStatus.IsNullOrEmpty());
                }

                if (dayInfo == null)
                {
                    if (throwException)
                    {
                        throw new OperationResultException(OperationResultStatus
                            .AttendanceOrAbsentanceDoesntDefineForCurrentDate);
                    }

                    return 0;
                }

                if (dayInfo.OperationResultStatus.IsCollectionNotNullOrEmpty())
                {
                    if (throwException)
                    {
                        throw new OperationResultException(dayInfo.OperationResultStatus.ToArray());
                    }

                    return 0;
                }

                if (dayInfo.OnMission)
                {
                    return 10000;
                }

                if (dayInfo.WorkStatus != default(DayStatusEmployeeWorkProgramEnumeration))
                {
                    return (int)dayInfo.WorkStatus;
                }

                // Cut takes precedence over the shift number and yields 0.
                return dayInfo.IsCut ? 0 : dayInfo.Shift.Shift;
            }
        }

        /// <summary>
        /// Returns the numbers of employees present at datePersian. Employees with a non-zero type
        /// who are not guests go through SelfDataOrganizer3. All others go through
        /// HourlyWorkDataOrganizer2. The two lists are disjoint, so no number is added twice from
        /// one input row.
        /// </summary>
        private List<int> GetPresentEmployeeNumbers(List<SelfEmployee> employees, PersianDateTime datePersian, bool loadCurrentState)
        {
            var result = new List<int>();
            // The window starts a day early so that a shift that began the previous day and is
            // still running at the requested moment is included.
            var fromDate = datePersian.Date.AddDays(-1);
            var toDate = datePersian.Date;

            var eligibleEmployeeNumbers = employees
                .Where(e => e.Emp_Type != 0 && !e.IsMehman)
                .Select(e => e.Emp_No)
                .ToList();
            // These are the employees excluded from the first list, namely type 0 or guests, which
            // are handled by the hourly organizer.
            var rosterEmployeeNumbers = employees
                .Where(e => !eligibleEmployeeNumbers.Contains(e.Emp_No))
                .Select(e => e.Emp_No)
                .ToList();

            if (eligibleEmployeeNumbers.IsCollectionNotNullOrEmpty())
            {
                var configuration = new SelfDataOrganizerConfiguration(loadCurrentState, 0, 0, false, false, false, false, false);
                using (var organizer = new SelfDataOrganizer3(DalnoroEntities, Database, SharedParameter, configuration,
                    eligibleEmployeeNumbers, fromDate, toDate))
                {
                    var workData = organizer.GetEmployeeWorkData();
                    foreach (var item in workData)
                    {
                        // Entries with errors are skipped silently rather than reported.
                        if (!item.HasError)
                        {
                            if (item.GetPresenceAtDateTime(datePersian).IsPresent)
                            {
                                result.Add(item.Emp_No);
                            }
                        }
                    }
                }
            }

            if (rosterEmployeeNumbers.IsCollectionNullOrEmpty())
            {
                return result;
            }

            // An empty remainder returns above, before the hourly organizer is built.
            var hourlyConfiguration = new SelfDataOrganizerHourlyConfiguration(loadCurrentState, 0, 0, false, false, false, false);
            using (var hourlyOrganizer = new HourlyWorkDataOrganizer2(DalnoroEntities, Database, SharedParameter, hourlyConfiguration,
                rosterEmployeeNumbers, fromDate, toDate))
            {
                var hourlyWorkData = hourlyOrganizer.GetHourlyWorkData();
                foreach (var item in hourlyWorkData)
                {
                    if (!item.HasError)
                    {
                        if (item.GetPresenceAtDateTime(datePersian).IsPresent)
                        {
                            result.Add(item.Emp_No);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves each employee's day at datePersian through SelfDataOrganizer3 over the previous
        /// day and the requested day. Returns at most one entry per employee. A null or empty input
        /// returns an empty list.
        /// </summary>
        private List<EmployeeAtDateTimeInfo> GetEmployeesAtDateTime(List<int> employeeNumbers, PersianDateTime datePersian,
            bool loadCurrentState, bool loadEmployees, bool includeDetails, bool exactTime, ZaltaVelSelfEmployeeComponent emp,
            int shiftTolerance = 0)
        {
            var result = new List<EmployeeAtDateTimeInfo>();
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return result;
            }

            if (loadEmployees)
            {
                // The returned employees are not used here. The call is made only when
                // loadEmployees is true.
                emp.GetValidEmployeesByEmployeeNumbers(employeeNumbers);
            }

            var fromDate = datePersian.Date.AddDays(-1);
            var toDate = datePersian.Date;
            // includeDetails and loadCurrentState are the only caller-controlled switches in this
            // configuration. exactTime and shiftTolerance go to the point lookup instead.
            var configuration = new SelfDataOrganizerConfiguration(loadCurrentState, 0, 0, false, false, false, includeDetails, false);
            using (var organizer = new SelfDataOrganizer3(DalnoroEntities, Database, SharedParameter, configuration,
                employeeNumbers, fromDate, toDate))
            {
                var workData = organizer.GetEmployeeWorkData();
                foreach (var item in workData)
                {
                    var info = new EmployeeAtDateTimeInfo();
                    info.Emp_No = item.Emp_No;
                    info.Name = item.Name;
                    info.Family = item.Family;

                    // Employee-level and day-level statuses are merged into one list. Any status
                    // at all makes the employee a single entry with no shift and no day
                    // processing.
                    if (item.HasOperationResultStatus)
                    {
                        info.OperationResultStatus.AddRange(item.OperationResultStatus);
                    }

                    if (item.HasDayErrors)
                    {
                        info.OperationResultStatus.AddRange(item.DayErrors.SelectMany(e => e.OperationResultStatus));
                    }

                    if (info.OperationResultStatus.IsCollectionNotNullOrEmpty())
                    {
                        info.Shift = null;
                        result.Add(info);
                    }
                    else
                    {
                        // The organizer resolves which day the moment belongs to once per
                        // employee. That date is compared with each loaded day below.
                        var atDateTime = item.GetEmployeeWorkDataAtDateTime(datePersian, exactTime, shiftTolerance);
                        var dayCount = item.DayCount;
                        // One entry is created per loaded day, normally two for this two-day
                        // window. Only the matching day is filled in.
                        for (int i = 0; i < dayCount; i++)
                        {
                            var dayInfo = new EmployeeAtDateTimeInfo();
                            dayInfo.Emp_No = item.Emp_No;
                            dayInfo.Name = item.Name;
                            dayInfo.Family = item.Family;

                            var dayData = item.GetDayRelatedData(i);
                            // Only the day whose date equals the date the organizer resolved for
                            // the requested moment gets shift details and the mission flag. This
                            // can be the previous day when the moment falls inside a shift that
                            // started the day before.
                            if (dayData.Date != atDateTime.Date)
                            {
                                dayInfo.Shift = null;
                                result.Add(dayInfo);
                            }
                            else
                            {
                                dayInfo.Date = atDateTime.Date;
                                // A missing WorkStatus becomes the enum default, which the public
                                // methods read as an ordinary working day.
                                dayInfo.WorkStatus = atDateTime.WorkStatus.GetValueOrDefault();
                                dayInfo.IsCut = atDateTime.IsCut;
                                dayInfo.OnMission = atDateTime.OnMission;
                                dayInfo.Shift = dayData.Shift;
                                result.Add(dayInfo);
                            }
                        }
                    }
                }
            }

            // Date is assigned only for the matched day, so entries that still hold
            // PersianDateTime.MinValue are removed. DistinctBy then keeps the first remaining
            // entry for each employee.
            return result
                .FindAll(d => d.Date != PersianDateTime.MinValue)
                .DistinctBy(d => d.Emp_No)
                .ToList();
        }

        /// <summary>
        /// Builds the shift DTO mostly from the organizer shift. Only Name comes from the shift
        /// table, looked up by the same shift number, and First throws if that number has no row.
        /// </summary>
        private static DtoSelfDataOrganizerShiftInfo GetShiftInfo(ZaltaVelSelfShiftComponent shiftC, SelfDataOrganizerShift shift)
        {
            var shiftFilter = new ServicePredicateBuilder<SelfShift>();
            shiftFilter.AddCriteria(new Criteria<SelfShift>().And(x => x.Shift_No, OperatorEnum.Equal, shift.Shift));

            var resultShift = new DtoSelfDataOrganizerShiftInfo();
            resultShift.ShiftID = shift.Shift;
            resultShift.WorkEndTimeStandard = Convert.ToInt32(shift.EndTime);
            resultShift.WorkStartTimeStandard = Convert.ToInt32(shift.StartTime);
            resultShift.LongName = shift.LongName;
            resultShift.Name = shiftC.GetShift(shiftFilter).First().Shift_Name;
            resultShift.ShiftCoefficient = shift.ShiftCoefficient;
            resultShift.BreakTime = shift.BreakTime;
            resultShift.WorkingTime = shift.WorkingTime;
            resultShift.ShiftGoodsEnterTimePermitted = shift.GoodsEnterTimePermitted;
            resultShift.ShiftGoodsOutTimePermitted = shift.GoodsOutTimePermitted;
            resultShift.ShiftMaxInErrorTime = shift.MaxInErrorTime;
            resultShift.ShiftMinInErrorTime = shift.MinInErrorTime;
            resultShift.ShiftMaxOutErrorTime = shift.MaxOutErrorTime;
            return resultShift;
        }

        /// <summary>
        /// The flag is set before base disposal, so a repeated call returns at once and never
        /// disposes the base a second time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            base.Dispose(disposing);
        }
    }
}
