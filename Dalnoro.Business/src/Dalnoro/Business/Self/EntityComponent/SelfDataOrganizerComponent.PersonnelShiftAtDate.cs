/*
 * Finds employees who have a shift at a given Persian date and time, or at the current moment when
 * none is given. It can return their shift details, count them, or report whether one employee is
 * present. The list and count methods narrow the caller's predicate with the same steps in the
 * same order: validate, the active and period-user filters, then a time filter built from
 * GetTimeInt. The list method then loads the matching employees and passes their numbers to
 * GetEmployeeAtDateTimeInfos. It maps each result back to its employee record and builds a DTO,
 * whose shape depends on the day status and result flags. IsPersonnelPresent skips the predicate
 * and uses GetEmployeeIdsForDateRange instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using System.Data.Common;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using System.Data.Entity;
using System.Linq.Expressions;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    { 


        public List<DtoSelfDataOrganizerEmployeeShiftInfo> GetPersonnelShiftAtDateAndTime(ServicePredicateBuilder<SelfEmployee> predicate, PersianDateTime? datePersian, bool onlyCompareByDate)
        {
            // The return values of these calls are not used, so the filters accumulate on the
            // builder that was passed in. The caller's predicate therefore carries them after this
            // method returns.
            ValidatePredicate<SelfEmployee>(predicate);
            WhereIsActive(predicate);
            WherePeriodUserIs(predicate);
            WherePeriodIsCurrentUser(predicate);


            // Only the integer from GetTimeInt feeds WhereHasShiftAtTime; the date itself is used
            // later, by GetEmployeeAtDateTimeInfos.
            int currentTime;


            // A null date means the current moment. PersianDateTime.Now is read here and read
            // again for GetEmployeeAtDateTimeInfos, so the two readings can differ slightly.
            if (datePersian == null)
            {
                var dateTime = PersianDateTime.Now;
                currentTime = GetTimeInt(dateTime);
            }
            else
            {
                var dateTime = datePersian.Value;
                currentTime = GetTimeInt(dateTime);
                
            }



            WhereHasShiftAtTime(predicate, currentTime);


            List<DtoSelfDataOrganizerEmployeeShiftInfo> returnValue = new List<DtoSelfDataOrganizerEmployeeShiftInfo>();
            using (SelfEmployeeComponent selfEmployeeComponent = CreateInstance<SelfEmployeeComponent>())
            using (SelfShiftComponent selfShiftComponent = CreateInstance<SelfShiftComponent>())
            {

                {
                    // The employee list is materialized once, so each later lookup by EMPLOYEE_NO
                    // searches memory instead of running the query again.
                    List<SelfEmployee> allSelfEmployee = selfEmployeeComponent.GetQueryCachedInfoComplete(predicate).ToList();
                    var allSelfEmployeeNumbers = allSelfEmployee.Select(r => r.EMPLOYEE_NO).ToList();

                    // When datePersian is null, Now is passed and the next argument is false, so
                    // the call can tell an explicit date from the current moment.
                    var organized =
                    GetEmployeeAtDateTimeInfos(allSelfEmployeeNumbers, datePersian ?? PersianDateTime.Now, datePersian != null, true, true, onlyCompareByDate, selfEmployeeComponent, 1);


                    foreach (var item in organized)
                    {
                        // First throws InvalidOperationException if an organized item's
                        // EmployeeNumber is not among the loaded employees.
                        var selfEmployeeResult = allSelfEmployee.First(r => r.EMPLOYEE_NO == item.EmployeeNumber);
                        DtoSelfDataOrganizerEmployeeShiftInfo dto = new DtoSelfDataOrganizerEmployeeShiftInfo();
                        dto.FirstName = selfEmployeeResult.FIRST_NAME;
                        dto.LastName = selfEmployeeResult.LAST_NAME;
                        dto.EmployeeNumber = selfEmployeeResult.EMPLOYEE_NO;
                        dto.PersonnelCode = selfEmployeeResult.PERSONNEL_CODE;
                        dto.DivisionCode = selfEmployeeResult.DIVISION_CODE;
                        dto.DepartmentCode = selfEmployeeResult.DEPARTMENT_CODE;
                        dto.DayStatus = item.DayStateResultStatus;
                        // Non-worked days still get a Shift object, but it carries only a number.
                        if (item.DayStateResultStatus != DayStatusEmployeeWorkProgramEnumeration.Worked)
                        {
                            var shift = new DtoSelfDataOrganizerShiftInfo();
                            // ShiftNo here holds the day-status enum's numeric value rather than a
                            // cached shift number, so readers must check DayStatus to tell the two
                            // cases apart.
                            shift.ShiftNo = (short)item.DayStateResultStatus;
                            dto.Shift = shift;
                            returnValue.Add(dto);
                        }
                        else
                            if (item.ResultStatus != null && item.ResultStatus.Any() || (item.ExculdeFromWorkTimeAssignType || (item.AllowedWithoutShift && item.Shift == null)))
                        {
                            returnValue.Add(dto);
                        }
                        else
                        {
                            // This branch is reached only when none of those conditions hold, and
                            // it expects item.Shift to be non-null.
                            var shift = new DtoSelfDataOrganizerShiftInfo();
                            shift.ShiftNo = item.Shift.Shift_No;
                            shift.ShiftEnterDate = item.Shift.ShiftEnterDate;
                            shift.ShiftExitDate = item.Shift.ShiftExitDate;
                            shift.ShiftDate = item.Shift.ShiftDate;
                            // The shift name is looked up in the shift cache by number, and First
                            // throws if no cached shift has that number.
                            shift.ShiftName = selfShiftComponent.GetShiftCaches(row => row.Shift_No == item.Shift.Shift_No).First().Shift_Name;
                            shift.ShiftStartDelayTime = item.Shift.ShiftStartDelayTime;
                            shift.ShiftEndDelayTime = item.Shift.ShiftEndDelayTime;
                            shift.ShiftStartEarlyTime = item.Shift.ShiftStartEarlyTime;
                            shift.ShiftEndEarlyTime = item.Shift.ShiftEndEarlyTime;
                            shift.ExcludeFromWorkTimeAssign = item.Shift.ExcludeFromWorkTimeAssignType;
                            shift.ExcludeFromWorkTimeAssignName = item.Shift.ExcludeFromWorkTimeAssignName;
                            shift.Tolerance = item.Shift.Tolerance;
                            shift.IsNightShift = item.Shift.IsNightShift;
                            dto.Shift = shift;

                            returnValue.Add(dto);
                        }

                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Applies the same filters as the list method, then returns the number of matching
        /// employees. It has no onlyCompareByDate parameter and does not call
        /// GetEmployeeAtDateTimeInfos.
        /// </summary>
        public int GetPersonnelShiftAtDateAndTimeCount(ServicePredicateBuilder<SelfEmployee> predicate, PersianDateTime? datePersian)
        {
            ValidatePredicate<SelfEmployee>(predicate);
            WhereIsActive(predicate);
            WherePeriodUserIs(predicate);
            WherePeriodIsCurrentUser(predicate);


            int currentTime;
            if (datePersian == null)
            {
                var dateTime = PersianDateTime.Now;
                currentTime = GetTimeInt(dateTime);

            }
            else
            {
                var dateTime = datePersian.Value;
                currentTime = GetTimeInt(dateTime);
            }
            WhereHasShiftAtTime(predicate, currentTime);

            using (SelfEmployeeComponent selfEmployeeComponent = CreateInstance<SelfEmployeeComponent>())
            {
                return selfEmployeeComponent.GetQueryCachedInfoComplete(predicate).Count();
            }
        }



        /// <summary>
        /// Applies none of the predicate filters. It reads one employee from the master cache and
        /// returns false if none is found. Otherwise it returns true when
        /// GetEmployeeIdsForDateRange yields any entry for that employee at the given date, or at
        /// the current moment when the date is null.
        /// </summary>
        public bool IsPersonnelPresent(int employeeNumber, PersianDateTime? datePersian)
        {
            using (SelfEmployeeComponent selfEmployeeComponent = CreateInstance<SelfEmployeeComponent>())
            {

                var employee = selfEmployeeComponent.GetQueryCachedInfoMaster(new List<int>() { employeeNumber}).FirstOrDefault();

                if (employee == null)
                {
                    return false;
                }
                if (datePersian == null)
                {
                    return  GetEmployeeIdsForDateRange(new List<EmployeeCache>() { employee },
                        PersianDateTime.Now,
                       true).Any();
                }
                else
                {
                    return  GetEmployeeIdsForDateRange(new List<EmployeeCache>() { employee },
                        datePersian.Value, true).Any();
                }
            }
        }
    }
}
