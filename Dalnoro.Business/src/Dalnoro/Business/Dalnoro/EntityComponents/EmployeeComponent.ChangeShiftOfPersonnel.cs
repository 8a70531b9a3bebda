/*
 * Swaps the work schedule of two employees for a date range that starts on shiftChangeDate.
 * Validation runs first. With checkSecurity, both given numbers must be active cached employees.
 * Without it, the first number is replaced by the current user's personnel number, and the second
 * must share that user's Sec_No. Both employees' state rows at the start date must have the same
 * IsUniqueEnumeration, which picks the path: for anything but DailyDateList, each employee gets a
 * new EmpGrp record holding the other's attendance group; for DailyDateList, the daily standard
 * shift types are exchanged date by date and a change-shift log entry is written.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// shiftChangeDate is an int date that PersianDateTime parses and ToShortDateInt produces.
        /// dayCount is the inclusive number of days, and it is kept only when checkSecurity is true
        /// and the schedule is DailyDateList.
        /// </summary>
        public void ChangeShiftOfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount, bool checkSecurity = true)
        {
            if (checkSecurity)
            {
                //------------------------------------چک کردن وجود پرسنل-----------------------
                if (FindActiveCachedEmployees(row => row.Emp_No == firstEmployeeNumber).FirstOrDefault() == null)
                {
                    // A missing first employee and a missing second employee are reported with
                    // different status codes, so callers can tell which number failed. The stack
                    // trace text is used as the format string, with the employee number as its
                    // argument.
                    throw new InputParameterValidationException(OperationResultStatus.EmployeeMinCodeCheck,
                        string.Format(StackTraceExtractor.GetStackTrace(), firstEmployeeNumber));                 
                }

                if (FindActiveCachedEmployees(row => row.Emp_No == secondEmployeeNumber).FirstOrDefault() == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.EmployeeCannotHaveSpecificFlexibleValue,
                        string.Format(StackTraceExtractor.GetStackTrace(), secondEmployeeNumber));                   
                }
                //------------------------------------------------------------------------------
            }
            else
            {
                // Without the security check, the caller's first number is discarded: the acting
                // employee is the logged-in user, read from the account component's user cache,
                // which is disposed once validation ends.
                var accountComponent = new AccountComponent(this.Box, this.OwnerBusinessUnit);

                using (accountComponent)
                {
                    var userCache = accountComponent.GetUserCache();

                    if (userCache.Status != OperationResultStatus.Successful)
                        throw new DalnoroException(userCache.Status,
                            string.Format(StackTraceExtractor.GetStackTrace(), userCache.Status));

                    // A user without a personnel number yields 0 here, which then fails the
                    // cached-employee lookup below unless a cached employee numbered 0 exists.
                    firstEmployeeNumber = userCache.PersonnelNo.GetValueOrDefault();

                    //local copy  for display  stack trace error
                    var internalEmpNoCopy = firstEmployeeNumber;

                    // This path looks up the user with FindCachedEmployees, not
                    // FindActiveCachedEmployees as the checked path does.
                    var currentEmployee = FindCachedEmployees(row => row.Emp_No == firstEmployeeNumber).FirstOrDefault();

                    if (currentEmployee == null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.EmployeeMinCodeCheck,
                            string.Format(StackTraceExtractor.GetStackTrace(), internalEmpNoCopy));
                    }

                    //local copy  for display  stack trace error
                    internalEmpNoCopy = secondEmployeeNumber;

                    // The partner must have the same Sec_No value as the user's own cached row,
                    // not merely exist.
                    if (FindCachedEmployees(
                            row =>
                            row.Emp_No == secondEmployeeNumber && row.Sec_No == currentEmployee.Sec_No)
                        .FirstOrDefault() ==
                        null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.EmployeeCannotHaveSpecificFlexibleValue,
                            string.Format(StackTraceExtractor.GetStackTrace(), internalEmpNoCopy));
                    }
                }
            }

            var tmpFromDate = new MD.PersianDateTime.PersianDateTime(shiftChangeDate);

            // A single query fetches the state rows valid at the start date for both employees. A
            // missing row for either one raises LogEmployeeNotFoundWithStartDate with that
            // employee's number.
            var employeeViewLogCheck = QueryEmployeesByLastStateId(tmpFromDate, row => row.Emp_No == firstEmployeeNumber || row.Emp_No == secondEmployeeNumber).ToList();


            var firstEmployeeViewLog = employeeViewLogCheck.FirstOrDefault(row => row.Emp_No == firstEmployeeNumber);

            if (firstEmployeeViewLog == null)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.LogEmployeeNotFoundWithStartDate, string.Format(StackTraceExtractor.GetStackTrace(), firstEmployeeNumber));
            }

            var secondEmployeeViewLog = employeeViewLogCheck.FirstOrDefault(row => row.Emp_No == secondEmployeeNumber);

            if (secondEmployeeViewLog == null)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.LogEmployeeNotFoundWithStartDate, string.Format(StackTraceExtractor.GetStackTrace(), secondEmployeeNumber));
            }

            var firstEmployeeViewLogIsUniqueEnumeration = (IsUniqueEnumeration)firstEmployeeViewLog.IsUniqueEnumeration;

            var secondEmployeeViewLogIsUniqueEnumeration = (IsUniqueEnumeration)secondEmployeeViewLog.IsUniqueEnumeration;

            // Both employees must be on the same kind of schedule, because the branch below is
            // chosen from the first employee's value alone and then applied to both.
            if (firstEmployeeViewLogIsUniqueEnumeration != secondEmployeeViewLogIsUniqueEnumeration)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.ChangeShift_NotEqualIsUniqueEnumeration);
            }


            // This range check runs before dayCount is overridden, so 0 or a negative value is
            // rejected even on paths that later use 1.
            if (dayCount < 1)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.ChangeShift_DayCountValueUnderMinimumAllowedValue);
            }


            // Multi-day swaps are allowed only for a security-checked DailyDateList schedule;
            // every other case swaps one day. For example, dayCount 5 with checkSecurity false
            // becomes 1. The end date computed next is start plus dayCount minus one days, so the
            // range is inclusive: dayCount 3 covers the start day and the two following days.
            if ((!checkSecurity) || (firstEmployeeViewLogIsUniqueEnumeration != IsUniqueEnumeration.DailyDateList))
                dayCount = 1;

            //نشان دهنده تاریخ شروع دوره موقت می باشد
            //در این متغیر تاریخ پایان دوره موقت محاسبه می شود
            var shiftChangeDateTo = new MD.PersianDateTime.PersianDateTime(shiftChangeDate).AddDays(dayCount-1);


            // Group-based schedules take this branch. Here dayCount is already 1, so the range
            // start and end are the same day.
            if (firstEmployeeViewLogIsUniqueEnumeration != IsUniqueEnumeration.DailyDateList)
            {
                var tmpEmpNoList1 = new List<int>();
                tmpEmpNoList1.Add(firstEmployeeNumber);
                // Only the first group row returned for the interval is used for each employee.
                var firstEmployeeRowGroups = GetEmployeeGroupsInInterval(tmpEmpNoList1, tmpFromDate.ToShortDateInt(), shiftChangeDateTo.ToShortDateInt())
                        .FirstOrDefault();

                if (firstEmployeeRowGroups == null)
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus
                            .ChangeShift_AttemptGetEmployeeWithGroupOfShiftOrAttendanceTypeButNullReturned);
                }


                var tmpEmpNoList2 = new List<int>();
                tmpEmpNoList2.Add(secondEmployeeNumber);
                var secondEmployeeRowGroups = GetEmployeeGroupsInInterval(tmpEmpNoList2, tmpFromDate.ToShortDateInt(), shiftChangeDateTo.ToShortDateInt())
                        .FirstOrDefault();

                if (secondEmployeeRowGroups == null)
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus
                            .ChangeShift_AttemptGetEmployeeWithGroupOfShiftOrAttendanceTypeButNullReturned);
                }

                // Swapping two identical attendance groups would change nothing, so it is rejected
                // before any record is written.
                if (firstEmployeeRowGroups.AttendGrpID == secondEmployeeRowGroups.AttendGrpID)
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.ChangeShift_ChangeInDifferentEmployeesWithTheSameGroups);
                }

                // Both new group records are handled under one scope, and Complete is reached only
                // if both GetEmployeeGroups calls return without throwing.
                using (TransactionScope transactionScope = new TransactionScope(Box.CurrentDataConnection))
                {
                    // Each new record starts on the change date, lasts dayCount days (1 on this
                    // path) and carries the other employee's AttendGrpID; that cross-assignment is
                    // the swap.
                    var insertedFirstEmpGrp = new EmpGrp();
                    insertedFirstEmpGrp.StartDate = shiftChangeDate;
                    insertedFirstEmpGrp.Duration = dayCount;
                    insertedFirstEmpGrp.Emp_No = firstEmployeeNumber;
                    insertedFirstEmpGrp.AttendGrpID = secondEmployeeRowGroups.AttendGrpID;

                    var insertedSecondEmpGrp = new EmpGrp();
                    insertedSecondEmpGrp.StartDate = shiftChangeDate;
                    insertedSecondEmpGrp.Duration = dayCount;
                    insertedSecondEmpGrp.Emp_No = secondEmployeeNumber;
                    insertedSecondEmpGrp.AttendGrpID = firstEmployeeRowGroups.AttendGrpID;

                    // With dayCount fixed at 1, the second argument is always true. The third is
                    // true unless shiftChangeDate is -1, and checkSecurity is passed on unchanged.
                    GetEmployeeGroups(insertedFirstEmpGrp, dayCount != 0, shiftChangeDate != -1, checkSecurity);

                    GetEmployeeGroups(insertedSecondEmpGrp, dayCount != 0, shiftChangeDate != -1, checkSecurity);

                    transactionScope.Complete();
                }
            }
            else
            {
                var empNoList = new List<int>();
                empNoList.Add(firstEmployeeNumber);
                empNoList.Add(secondEmployeeNumber);

                // Daily schedules are swapped row by row, using the standard shifts in the
                // inclusive range for both employees fetched in one call.
                var empShiftList = GetStandardShiftsInRange(empNoList, tmpFromDate, shiftChangeDateTo)
                    .ToList();

                var firstEmployeeShiftList =
                    empShiftList.Where(row => row.Emp_No == firstEmployeeNumber).ToList();

                // Each employee must have exactly one standard shift row per day in the range. For
                // example, dayCount 3 needs three rows for each employee, so that the per-date
                // pairing below covers every day.
                if (dayCount != firstEmployeeShiftList.Count())
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.ChangeShift_NotTheSameDayCountWithGetEmployeeShiftsStandardResult);
                }

                var secondEmployeeShiftList =
                    empShiftList.Where(row => row.Emp_No == secondEmployeeNumber).ToList();

                if (dayCount != secondEmployeeShiftList.Count())
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.ChangeShift_NotTheSameDayCountWithGetEmployeeShiftsStandardResult);
                }

                // For every date, the first employee's ShiftTypeID is exchanged with the second's
                // through a temporary. The row objects in both lists are changed in place, and
                // nothing is stored at this point.
                foreach (var firstEmployeeShift in firstEmployeeShiftList)
                {
                    var matchedShiftRowForChange =
                        secondEmployeeShiftList.FirstOrDefault(
                            row => row.irDate == firstEmployeeShift.irDate);

                    // Equal counts do not guarantee equal dates, so a date present only for the
                    // first employee aborts the whole swap before anything is stored.
                    if (matchedShiftRowForChange == null)
                    {
                        throw new InputParameterValidationException(
                            OperationResultStatus
                                .ChangeShift_AttemtToFindEmployeeWithTheSameDateButNothingReturenedFromDataBase);
                    }

                    var tmpShiftTypeID = firstEmployeeShift.ShiftTypeID;

                    firstEmployeeShift.ShiftTypeID =
                        matchedShiftRowForChange.ShiftTypeID;

                    matchedShiftRowForChange.ShiftTypeID = tmpShiftTypeID;
                }

                var logChangeShiftBusinessObject = new LogChangeShiftBusinessObject(this.Box, this.OwnerBusinessUnit);

                // Inside one scope, the swapped lists go through the rest-day and holiday
                // handling, and the swap is logged with both numbers, the day count and the start
                // date. The scope is completed only when all these calls return without throwing.
                using (TransactionScope transactionScope = new TransactionScope(this.Box.CurrentDataConnection))
                {
                    var firstEmployeeShiftListWithoutHoliday =
                    CheckAndSetShiftInRestDayAndHolidayEmployeeShiftStandardList(firstEmployeeShiftList, checkSecurity);

                    var secondEmployeeShiftListWithoutHoliday =
                        CheckAndSetShiftInRestDayAndHolidayEmployeeShiftStandardList(secondEmployeeShiftList, checkSecurity);

                    logChangeShiftBusinessObject.InsertChangeShiftCommandBusinessLog(
                        firstEmployeeNumber,
                        secondEmployeeNumber, dayCount, shiftChangeDate, String.Empty);
                    transactionScope.Complete();
                }
            }
        }
    }
}
