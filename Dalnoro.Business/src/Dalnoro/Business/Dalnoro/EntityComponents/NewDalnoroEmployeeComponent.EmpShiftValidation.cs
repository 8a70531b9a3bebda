/*
 * Checks monthly shift prescriptions, expands stored monthly shift rows into one record per day,
 * and applies a bulk yearly spec value to a filtered set of employees. ValidateEmployeeShifts
 * checks that the caller may touch each employee and that every non-holiday shift id exists.
 * ValidateShiftDayCounts checks that each employee-month covers every day of its Persian month.
 * ExpandShiftsByDay reads the per-day properties D1, D2 and so on of each NewEmpShift row.
 * BulkUpdateEmpYearSpec validates its inputs and then hands the matched employee ids to a logging
 * component's SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Data.Entity;
using Dalnoro.Common;
using LinqKit;
using System.Data;
using System.Web;
using Dalnoro.Business.Shared.Cache;
using System.Collections.Concurrent;
using OfficeOpenXml.FormulaParsing.Utilities;
using System.Globalization;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Checks run in a fixed order: employee access, then shift id range, then shift existence.
        /// The first failure throws InputParameterValidationException.
        /// </summary>
        private void ValidateEmployeeShifts(List<NewEmpShiftStandardFormat> listEmpShiftSTD)
        {
            var eshmpList = listEmpShiftSTD.Select(x => x.EmpID).Distinct().ToList();
            var resultList = GetEmployeeByIdList(eshmpList);
            // Callers other than IsEmployeeOtherAdmin users are refused if even one requested
            // employee is outside their bound level.
            if (!IsEmployeeOtherAdmin())
            {
                var isNotAccessToEmp = resultList.Any(x => !x.IsEmpInBoundLevel);
                if (isNotAccessToEmp)
                    throw new InputParameterValidationException(OperationResultStatus.NotAuthorized_NotAccessToOtherEmployeeShift);
            }

            // Duplicates are kept, so zero or a negative id on any row rejects the whole list.
            List<short> shiftIds = listEmpShiftSTD.Select(x => x.ShiftID).ToList();
            if (shiftIds.Any(x => x <= 0))
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidInputData);
            }

            var allowedShiftCodes = new List<short>();
            // Holiday status codes are not shift rows, so they are removed before the existence
            // lookup. Cast<short> unboxes the enum values, which only works if the enum's
            // underlying type is short.
            allowedShiftCodes.AddRange(Enum.GetValues(typeof(HolidayStatusProgramEnumeration)).Cast<short>());
            shiftIds.RemoveAll(x => allowedShiftCodes.Contains(x));

            var shiftComponent = new NewShiftComponent(this);
            PagingData<ShiftFilter, ShiftSortEnumeration> pagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var shiftFilter = new ShiftFilter();
            shiftFilter.ShiftIds = shiftIds;
            pagingData.Filter = shiftFilter;
            List<short> lstShiftId = shiftComponent.getShiftIds(pagingData);

            List<short> lstshiftIDsNotFound = new List<short>();
            // Each remaining id that getShiftIds did not return is collected. Because duplicates
            // were kept, an id missing on two rows is reported twice, e.g. "7,7".
            foreach (short shiftId in shiftIds)
            {
                if (lstShiftId.All(c => c != shiftId))
                {
                    lstshiftIDsNotFound.Add(shiftId);
                }
            }
            if (lstshiftIDsNotFound.Count > 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.Shift_Notfound_ShiftList, string.Join(",", lstshiftIDsNotFound));
            }
        }

        /// <summary>
        /// Groups rows by employee and then by YearMonth, and validates each group separately.
        /// </summary>
        private void ValidateShiftDayCounts(List<NewEmpShiftStandardFormat> listEmpShiftSTD)
        {
            List<long> EmpIds = listEmpShiftSTD.Select(x => x.EmpID).Distinct().ToList();
            foreach (var EmpId in EmpIds)
            {
                var listSTD = listEmpShiftSTD.Where(x => x.EmpID.Equals(EmpId)).ToList();
                var yearMonths = listSTD.Select(x => x.YearMonth).Distinct().ToList();
                foreach (var yearMonth in yearMonths)
                {
                    PersianDateTime monthEndDate = GetMonthEndDate(yearMonth);
                    // Distinct Day values must equal the month length, so a 31-day month needs 31
                    // different days. A repeated day counts only once.
                    var dises = listSTD.Where(x => x.YearMonth == yearMonth).Select(x => x.Day).Distinct().ToList();
                    if (monthEndDate.GetMonthDays != dises.Count)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ShiftManagement_InsufficientOrOutOfBoundShiftPrescription);
                    }

                    List<long> empIds = new List<long>();
                    empIds.Add(EmpId);

                    // Throws when more than one stored shift for this employee falls between the
                    // month's start and end dates.
                    if (GetShiftsInRange(empIds, GetMonthStartDate(yearMonth), GetMonthEndDate(yearMonth)).ToList().Count > 1)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.BulkShiftChange_MaximumAvailableBoundCount);
                    }
                }
            }
        }

        private static void ReviewShiftStandardFormats(List<NewEmpShiftStandardFormat> listEmpShiftSTD)
        {
        }

        /// <summary>
        /// تبدیل نوبت های کاری ماهانه پرسنل به لیست روزانه NewEmpShiftStandardFormat
        /// </summary>
        /// <param name="empShifts">لیست نوبت های کاری پرسنل</param>
        /// <param name="curDate">تاریخ شروع بازه</param>
        /// <param name="toDate">تاریخ پایان بازه</param>
        /// <returns></returns>
        private static List<NewEmpShiftStandardFormat> ExpandShiftsByDay(List<NewEmpShift> empShifts,
            PersianDateTime curDate, PersianDateTime toDate)
        {
            List<NewEmpShiftStandardFormat> shiftStandardFormatList = new List<NewEmpShiftStandardFormat>();
            // جدول نوبت کاری وجود داشته باشد
            if (empShifts != null)
            {
                if (empShifts.Count > 0)
                {
                    foreach (var empShift in empShifts)
                    {
                        // The full month is expanded by default. Only the months matching the
                        // range's start and end are clipped. For example, a range from 1402/05/10
                        // to 1402/06/15 yields days 10 to 31 of month 5 and days 1 to 15 of month
                        // 6. Rows are not filtered by the range, so other months are expanded in
                        // full.
                        int fromDay = 1;
                        int toDay = new PersianCalendar().GetDaysInMonth(empShift.Year, empShift.Month);
                        if (empShift.Year == curDate.Year)
                        {
                            if (empShift.Month == curDate.Month)
                            {
                                fromDay = curDate.Day;
                            }
                        }
                        if (empShift.Year == toDate.Year)
                        {
                            if (empShift.Month == toDate.Month)
                            {
                                toDay = toDate.Day;
                            }
                        }
                        for (int day = fromDay; day <= toDay; day = day + 1)
                        {
                            // Reflection reads the property named "D" plus the day, e.g. D5 for
                            // day 5. Convert.ToInt16 turns a null value into 0.
                            NewEmpShiftStandardFormat myModel = new NewEmpShiftStandardFormat()
                            {
                                EmpID = empShift.EmpID,
                                Date = new PersianDateTime(empShift.Year, empShift.Month, day),
                                ShiftID = Convert.ToInt16(typeof(NewEmpShift).GetProperty("D" + day.ToString()).GetValue(empShift))
                            };
                            shiftStandardFormatList.Add(myModel);
                        }
                    }
                }
            }
            // A null or empty input yields an empty list.
            return shiftStandardFormatList;
        }

        public bool BulkUpdateEmpYearSpec(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int specCode, int year,
            int month, int value)
        {
            int specId = specCode;
            // Only years after the current Persian year are accepted. In 1403, for example, 1403
            // is rejected and 1404 passes. The error carries the rejected year as
            // invariant-culture text.
            if (year <= PersianDateTime.Now.Year)
            {
                throw new InputParameterValidationException(OperationResultStatus.NewError,
                    year.ToString(CultureInfo.InvariantCulture));
            }
            if (!(month >= 1 && month <= 12))
            {
                throw new InputParameterValidationException(OperationResultStatus.NewError,
                    month.ToString(CultureInfo.InvariantCulture));
            }
            // Loads spec titles with default paging and takes the first one whose SpecCode equals
            // specCode. If none matches, the method throws.
            var spec = new NewMonthSpecTitleComponent(this).getNewMonthSpecTitles
                (new PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>()).FirstOrDefault(x => x.SpecCode == specId);

            if (spec == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NewError);
            }
            // The value is checked against the spec's own rules before any employee is looked up.
            ValidateMonthValue(spec, value);

            var empLst = GetEmployeeIdsBySearchInfo(searchInfo, true);

            // The matched employee ids, spec, period, value and the user's cost center are passed
            // here to be saved.
            new Business.EntityComponents.Dalnoro.DalnoroEmp.Logging.DalnoroEmpYearMonthSpecReportComponent(this)
                .SaveChanges(empLst, specId, year, month, value, spec.SpecCode,
                    GetUserCostCenterId(), "");


            // Success always returns true; every failure is reported by an exception instead.
            return true;
        }
    }
}
