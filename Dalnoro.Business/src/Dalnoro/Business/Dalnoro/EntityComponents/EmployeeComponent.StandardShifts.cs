/*
 * Builds per-employee shift lists in a standard format over a date range, starting from a Persian
 * point month, plain DateTime values or Persian dates. The overloads turn every input form into a
 * PersianDateTime range, load the employees' daily EmpShift rows, and pass them to
 * ExpandToStandardFormat together with the same range. The point-month loaders also check that the
 * rows fit one employee's month, and one range overload also loads the shift definitions to pass
 * along. A separate helper counts employees with a given day status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Matching
        internal List<EmpShiftStandardFormat> GetStandardShifts(List<int> employeeIds, bool validate, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // The range must be strictly increasing: equal from and to dates are rejected the same
            // way as a reversed range.
            if (fromDate.IsGreaterThan(toDate) || fromDate.EqualsTo(toDate))
                throw new InputParameterValidationException(OperationResultStatus.InvalidFromDateFilter);

            // Daily rows are loaded first and then expanded for exactly the range that was
            // validated.
            var empShiftsDaily = this.GetShifts(employeeIds, validate, fromDate, toDate);
            return ExpandToStandardFormat(empShiftsDaily, fromDate, toDate, null);
        }

        internal List<EmpShiftStandardFormat> GetStandardShifts(List<int> employeeIds, bool validate, int pointMonth)
        {
            // The month bounds come from the point month, and the shifts are read through the
            // point-month GetShifts overload, so the 31-row check below applies.
            PersianDateTime fromDate = pointMonth.GetStartMonthDateFromPointMonth();
            PersianDateTime toDate = pointMonth.GetEndMonthDateFromPointMonth();

            return ExpandToStandardFormat(
                this.GetShifts(employeeIds, validate, pointMonth),
                fromDate, toDate, null);
        }

        internal List<EmpShift> GetShifts(List<int> employeeIds, bool validate, DateTime fromDate, DateTime toDate)
        {
            // Only converts the dates; validation happens in the PersianDateTime overload it
            // forwards to.
            return GetShifts(employeeIds, validate, new PersianDateTime(fromDate), new PersianDateTime(toDate));
        }

        internal List<EmpShift> GetShifts(List<int> employeeIds, bool validate, int pointMonth)
        {
            List<EmpShift> rez = GetShifts(employeeIds, validate, pointMonth.GetStartMonthDateFromPointMonth(), pointMonth.GetEndMonthDateFromPointMonth());

            if (CollectionHelper.IsCollectionNotNullOrEmpty(rez))
            {
                // A non-empty result must hold exactly 31 rows for a single employee. Two
                // employees with 31 rows each give 62 rows and two distinct ids, so the call
                // throws; an empty result passes unchecked.
                if (rez.Count() != 31 || rez.Select(x => x.EmployeeId).Distinct().Count() != 1)
                {
                    throw new InputParameterValidationException(OperationResultStatus.IncorrectContractEmpShift);
                }
            }

            return rez;
        }

        internal List<EmpShiftStandardFormat> GetStandardShiftsInRange(
          List<int> employeeIds,
          int startPointMonth,
          int startDayInStartMonth,
          int endPointMonth,
          int endDayInEndMonth)
        {
            // && binds tighter than ||, so the range is rejected when the end month comes first,
            // or when both months are the same and the end day is earlier. Equal month and day
            // pass here.
            if (endPointMonth < startPointMonth || endPointMonth == startPointMonth && endDayInEndMonth < startDayInStartMonth)
                throw new InputParameterValidationException(OperationResultStatus.FromDateIsGreaterThanENDDate);

            PersianDateTime startMonth = startPointMonth.GetStartMonthDateFromPointMonth();
            PersianDateTime endMonth = endPointMonth.GetStartMonthDateFromPointMonth();
            // Only year and month are taken from the month start, so the day number must be valid
            // for that month.
            PersianDateTime fromDate = new PersianDateTime(startMonth.Year, startMonth.Month, startDayInStartMonth);
            // The end is set to 23:59:59 so that the whole last day falls inside the range. This
            // also lets a single-day request pass the strict check further down.
            DateTime toDate = new PersianDateTime(endMonth.Year, endMonth.Month, endDayInEndMonth, 23, 59, 59).ToDateTime();

            return GetStandardShiftsInRange(employeeIds, fromDate.ToDateTime(), toDate);
        }

        internal List<EmpShiftStandardFormat> GetStandardShiftsInRange(List<int> employeeIds, int pointMonth, int dayInMonth)
        {
            // A single day becomes a range from that day's start to 23:59:59 of the same day. From
            // and to therefore differ, and the strict from/to check accepts it.
            return GetStandardShiftsInRange(employeeIds, pointMonth, dayInMonth, pointMonth, dayInMonth);
        }

        internal List<EmpShiftStandardFormat> GetStandardShiftsInRange(List<int> employeeIds, DateTime fromDate, DateTime toDate)
        {
            return GetStandardShiftsInRange(employeeIds, new PersianDateTime(fromDate), new PersianDateTime(toDate));
        }

        internal List<EmpShiftStandardFormat> GetStandardShiftsInRange(List<int> employeeIds, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // Same strict rule as in GetStandardShifts: equal bounds are an error.
            if (fromDate.IsGreaterThan(toDate) || fromDate.EqualsTo(toDate))
                throw new InputParameterValidationException(OperationResultStatus.InvalidFromDateFilter);

            var empShiftsDaily = this.GetShiftsForPeriod(employeeIds, fromDate, toDate);
            var context = this.Database;
            // The shift component shares this component's repository contexts and is disposed once
            // the expanded list has been built.
            using (var shiftComponent = new ShiftComponent(context.RepsitoryContext, context.RepsitoryReadContext))
            {
                // The predicate matches every shift, so all shift definitions are loaded and
                // handed to the expansion. Only this overload passes shift definitions; the others
                // pass null.
                var shifts = shiftComponent.FindShiftsGuarded(x => true, null);

                return ExpandToStandardFormat(empShiftsDaily, fromDate, toDate, shifts);
            }
        }

        internal List<EmpShiftStandardFormat> GetStandardShiftsInRange(List<int> employeeIds, int pointMonth)
        {
            PersianDateTime fromDate = pointMonth.GetStartMonthDateFromPointMonth();
            PersianDateTime toDate = pointMonth.GetEndMonthDateFromPointMonth();

            // Unlike the date-range overload, no shift definitions are passed here.
            return ExpandToStandardFormat(this.GetShiftsForPeriod(employeeIds, pointMonth), fromDate, toDate, null);
        }

        internal List<EmpShift> GetShiftsForPeriod(List<int> employeeIds, DateTime fromDate, DateTime toDate)
        {
            return GetShiftsForPeriod(employeeIds, new PersianDateTime(fromDate), new PersianDateTime(toDate));
        }

        internal List<EmpShift> GetShiftsForPeriod(List<int> employeeIds, int pointMonth)
        {
            List<EmpShift> rez = GetShiftsForPeriod(employeeIds, pointMonth.GetStartMonthDateFromPointMonth(), pointMonth.GetEndMonthDateFromPointMonth());

            if (CollectionHelper.IsCollectionNotNullOrEmpty(rez))
            {
                // The same 31-row, single-employee rule as in GetShifts(employeeIds, validate,
                // pointMonth).
                if (rez.Count() != 31 || rez.Select(x => x.EmployeeId).Distinct().Count() != 1)
                {
                    throw new InputParameterValidationException(OperationResultStatus.IncorrectContractEmpShift);
                }
            }

            return rez;
        }

        internal List<EmpShiftStandardFormat> GetStandardFormatShifts(
          List<int> employeeIds,
          PersianDateTime fromDate,
          PersianDateTime toDate)
        {
            // A null or empty id list returns an empty list without querying the database.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeIds))
                return new List<EmpShiftStandardFormat>();
            List<EmpShift> empShifts = new EmpShiftComponent(this.Database.RepsitoryContext, this.Database.RepsitoryReadContext)
              .ReadEmpShiftsByDateRange(employeeIds, fromDate, toDate);
            return ExpandToStandardFormat(empShifts, fromDate, toDate, null);
        }

        internal List<EmpShiftStandardFormat> GetStandardFormatShiftsByQuery(
          List<int> employeeIds,
          PersianDateTime fromDate,
          PersianDateTime toDate)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeIds))
                return new List<EmpShiftStandardFormat>();
            // Reads the same rows and expands them the same way as GetStandardFormatShifts.
            List<EmpShift> empShifts = new EmpShiftComponent(this.Database.RepsitoryContext, this.Database.RepsitoryReadContext)
              .ReadEmpShiftsByDateRange(employeeIds, fromDate, toDate);
            return ExpandToStandardFormat(empShifts, fromDate, toDate, null);
        }

        internal int GetDayStatus(List<int> employeeIds, PersianDateTime day, DayStatusEmployeeWorkProgramEnumeration dayStatus)
        {
            // Returns the count produced by ReadCountDayStatus for the given employees, day and
            // status.
            return new EmpShiftComponent(this.Database.RepsitoryContext, this.Database.RepsitoryReadContext).ReadCountDayStatus(employeeIds, day, dayStatus);
        }
        #endregion
    }
}
