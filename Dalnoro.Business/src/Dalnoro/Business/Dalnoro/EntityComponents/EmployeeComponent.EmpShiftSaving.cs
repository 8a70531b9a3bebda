/*
 * Saves employee shift entries, copies one employee's month of shifts to other employees, and
 * turns Persian year/month ranges into shift lists. SaveEmpShift splits entries into per-employee,
 * per-year batches and sends each batch to an update or an insert, depending on whether rows
 * already exist. EmpShiftCopyForAnother reads the source employee's shifts for one Persian month,
 * retargets them to each selected employee and passes them through SaveEmpShift. The BuildShifts
 * overloads widen a year/month range to whole months and hand it to GetStandardShifts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;
using ServiceShared;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Entries are grouped by employee, then by that employee's distinct years. For example,
        /// entries for employee 5 in 1402 and 1403 and for employee 7 in 1402 give three batches.
        /// The input list is returned as given, not the lists produced by the update or save calls.
        /// </summary>
        public List<EmpShiftStandardFormat> SaveEmpShift(List<EmpShiftStandardFormat> allEmpShiftEntries)
        {
            // Null or empty input is returned unchanged and no query is run.
            if (allEmpShiftEntries.IsCollectionNullOrEmpty())
            {
                return allEmpShiftEntries;
            }
            foreach (int empNumber in allEmpShiftEntries.Select(c => c.EmpNumber).Distinct().ToList())
            {
                foreach (int empShiftYear in allEmpShiftEntries.Where(c => c.EmpNumber == empNumber).Select(c => c.EmpShiftYear).Distinct().ToList())
                {
                    // If any row already exists for this employee and year, the whole batch goes
                    // to UpdateEmployeeShifts; otherwise it is inserted through
                    // SaveEmployeeShifts.
                    if (QueryShifts(row => row.Emp_No == empNumber && row.Year == empShiftYear, StringListHolder.Items).Any())
                    {
                        List<EmpShiftStandardFormat> empShiftEntries =
                            UpdateEmployeeShifts(allEmpShiftEntries.Where(c => c.EmpNumber == empNumber && c.EmpShiftYear == empShiftYear).ToList(), true);
                    }
                    else
                    {
                        List<EmpShiftStandardFormat> empShiftEntries =
                            SaveEmployeeShifts(allEmpShiftEntries.Where(c => c.EmpNumber == empNumber && c.EmpShiftYear == empShiftYear).ToList());
                    }
                }
            }
            return allEmpShiftEntries;
        }


        /// <summary>
        /// Returns every employee the predicate matches. This includes employees skipped because
        /// they already had shifts in that month while overwrite was off.
        /// </summary>
        public List<EmployeeSummaryInformation> EmpShiftCopyForAnother(ServicePredicateBuilder<ViewEmployee> predicate,
            EmpShiftCopyFilter copyFilter)
        {
            // The source must be an active cached employee flagged unique; otherwise an exception
            // carrying the source number is thrown.
            if (FindActiveCachedEmployees(x => x.Emp_No == copyFilter.SourceEmployeeNumber && x.IsUniqueEnum == UniqueEnum.Unique).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.XDataIsNotAvailableInDb,
                    global::Dalnoro.ExternalResouces.Resources.Report_EmpShift_NoEmployeeIsAvailableInDb +
                    copyFilter.SourceEmployeeNumber.ToString());
            }

            #region cpoying last empshift of source employee

            PersianDateTime sourceLastYearMonthShift;
            // The year/month text is compressed before parsing, and the parsed value marks the
            // start of the copied range.
            PersianDateTime.TryCrateFromFormattedString(
                                                    copyFilter.SourceLastYearMonthShift.ConvertPersianYearMonthToComresedPersianYearMonth(), out sourceLastYearMonthShift);

            var sourceEmpEntries = new List<int> { copyFilter.SourceEmployeeNumber };
            // The range ends on the last day of the source month, as BuildShifts ends a month.
            var sourceLastYearMonthShiftEnd = new PersianDateTime(sourceLastYearMonthShift.Year, sourceLastYearMonthShift.Month,
                new PersianCalendar().GetDaysInMonth(sourceLastYearMonthShift.Year, sourceLastYearMonthShift.Month));

            List<EmpShiftStandardFormat> records = GetStandardShiftsInRange(sourceEmpEntries,
                                                                      sourceLastYearMonthShift,
                                                                      sourceLastYearMonthShiftEnd);

            // A source with no shifts in that month has nothing to copy, so the same not-available
            // error is raised.
            if (records.IsCollectionNullOrEmpty() || records.GroupBy(s => s.EmpNumber).ToList().Count < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.XDataIsNotAvailableInDb,
                    global::Dalnoro.ExternalResouces.Resources.Report_EmpShift_NoEmployeeIsAvailableInDb +
                    copyFilter.SourceEmployeeNumber.ToString());
            }

            #endregion


            predicate.IsNotNullAndNotEmpty();
            predicate.CorrectSpelling();

            Criteria<ViewEmployee> originalCriteria = predicate.Criteria;

            Criteria<ViewEmployee> criteria = originalCriteria.And(x => x.Emp_No, OperatorEnum.NotEqual, copyFilter.SourceEmployeeNumber);
            List<EmployeeSummaryInformation> lsResult =
                    GetPrimitiveEmployeeList(predicate).ToList();

            if (lsResult.IsCollectionNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.XDataIsNotAvailableInDb);
            }


            // The shifts the target employees already hold in the same month decide who is skipped
            // when overwrite is off.
            List<EmpShiftStandardFormat> allexistingEmpShift = GetStandardShiftsInRange(
                                                               lsResult.Select(x => x.Emp_No).ToList(),
                                                               sourceLastYearMonthShift,
                                                               sourceLastYearMonthShiftEnd);


            foreach (EmployeeSummaryInformation employee in lsResult)
            {
                if (copyFilter.IsExistingEmpShiftOverwrite || !allexistingEmpShift.Any(c => c.EmpNumber == employee.Emp_No))
                {
                    // The same record objects are retargeted in place for each employee before
                    // saving. After the loop they therefore carry the number of the last employee
                    // saved.
                    records.ForEach(c => c.EmpNumber = employee.Emp_No);
                    // SaveEmpShift then updates or inserts per year, depending on whether the
                    // target already has rows for that year.
                    List<EmpShiftStandardFormat> allEmpShiftList = SaveEmpShift(records);
                }
            }

            return lsResult;
        }

        /// <summary>
        /// The range runs from day 1 of the start month to the last day of the end month, both in
        /// the Persian calendar. For example, 1402/12 to 1403/1 covers both whole months, while
        /// 1403/2 to 1403/1 throws an invalid-range error.
        /// </summary>
        internal List<EmpShiftStandardFormat> BuildShifts(List<int> employeeNumbers, bool useCache, int fromYear, int fromMonth, int toYear, int toMonth)
        {
            if (toYear < fromYear || toYear == fromYear && toMonth < fromMonth)
            {
                throw new InputParameterValidationException(OperationResultStatus.XInvalidDateRange);
            }
            var fromDate = new PersianDateTime(fromYear, fromMonth, 1);
            DateTime toDate = new PersianDateTime(toYear, toMonth, new PersianCalendar().GetDaysInMonth(toYear, toMonth)).ToDateTime();
            return BuildShifts(employeeNumbers, useCache, fromDate.ToDateTime(), toDate);
        }

        /// <summary>
        /// A single month is treated as a range whose start and end are that same month.
        /// </summary>
        internal List<EmpShiftStandardFormat> BuildShifts(List<int> employeeNumbers, bool useCache, int year, int month)
        {
            return BuildShifts(employeeNumbers, useCache, year, month, year, month);
        }

        internal List<EmpShiftStandardFormat> BuildShifts(List<int> employeeNumbers, bool useCache, DateTime fromDate, DateTime toDate)
        {
            // The DateTime bounds are converted back to Persian dates for GetStandardShifts.
            return GetStandardShifts(employeeNumbers, useCache, new PersianDateTime(fromDate), new PersianDateTime(toDate));
        }
    }
}
