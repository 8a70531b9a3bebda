/*
 * Computes, for each employee in a kardex result list, a count of Mor_Mam card records over a date
 * interval, weighted by matching shift standards, and stores it in the entry's MorMamValue. The
 * method reads Mor_Mam records for the MorMaamCard card number and one log-employee row per
 * employee and month. It also reads the employees' group memberships, the groups' standard shifts
 * and the employees' personal standard shifts, and groups each set by employee or group. For each
 * employee, every day's records are matched to the log row of the same year and month, and that
 * row's IsUnique mode decides whether group standards or personal standards are counted. Employees
 * with no records in the interval keep their existing MorMamValue.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        #region Private Methods

        /// <summary>
        /// Both dates are inclusive bounds; the kardex entries are changed in place and nothing is
        /// returned.
        /// </summary>
        private void CalculateMorMamForInterval(List<KardexIncreamentAndDcreamentResult> kardexIncreamentAndDcreamentResult, PersianDateTime logDateFrom, PersianDateTime logDateTo)
        {
            if (kardexIncreamentAndDcreamentResult.IsCollectionNullOrEmpty())
            {
                return;
            }

            // Entries without an employee are dropped here, so they are neither queried nor
            // updated.
            var empKardexIncreamentAndDcreamentResult = kardexIncreamentAndDcreamentResult.Where(t => t != null && t.EmpID != null).ToList();

            if (empKardexIncreamentAndDcreamentResult.IsCollectionNullOrEmpty())
            {
                return;
            }

            // Duplicate employee IDs are kept, so such an employee is processed twice and the same
            // value is written twice to the first matching entry.
            var empIdList = empKardexIncreamentAndDcreamentResult.Select(t => t.EmpID.Value).ToList();
            var morMamLocationIdList = new List<CardNumberEnumeration>();
            morMamLocationIdList.Add(CardNumberEnumeration.MorMaamCard);

            var morMamList = GetMorMamsByCardNumbers(empIdList, logDateFrom, logDateTo, morMamLocationIdList);

            var groupedMorMamList = morMamList.GroupBy(t => t.EmpID).ToList();

            using (var employeeGroupComponent = new EmployeeComponent(this.WorkingPerson, SharedParameter))
            using (var groupComponent = new GroupComponent(this.WorkingPerson, SharedParameter))
            {
                var logEmployeeList = new List<ViewLogEmployee>();

                // Log rows are fetched one day at a time, so a ten-day interval makes ten calls;
                // if logDateFrom is after logDateTo, no rows are loaded.
                for (var dateIndex = logDateFrom; dateIndex <= logDateTo; dateIndex = dateIndex.AddDays(1))
                {
                    logEmployeeList.AddRange(employeeGroupComponent.GetViewLogEmployeeByEmpIDsAndDate(empIdList, dateIndex).ToList());
                }

                // Sorting by date descending before DistinctBy keeps, per employee and month, the
                // row from the latest day in the interval; for rows on the 3rd and 20th of one
                // month, only the 20th remains.
                var groupedLogEmployeeList = logEmployeeList
                                   .OrderByDescending(t => t.OperateDateTime.Year)
                                   .ThenByDescending(t => t.OperateDateTime.Month)
                                   .ThenByDescending(t => t.OperateDateTime.Day)
                                   .DistinctBy(t => new { t.OperateDateTime.Year, t.OperateDateTime.Month, t.EmpID })
                                   .GroupBy(t => t.EmpID.Value).ToList();

                // Memberships and standards cover the whole interval and are grouped by employee
                // or group ID so the loop below can find them by key.
                var empGroups = employeeGroupComponent.GetEmployeeGroupsInInterval(empIdList, logDateFrom.ToShortDateInt(), logDateTo.ToShortDateInt()).GroupBy(t => t.EmpID).ToList();
                var groupedShifts = groupComponent.GetStandardShiftsForDates(logDateFrom, logDateTo).GroupBy(t => t.GrpID).ToList();
                var empShifts = employeeGroupComponent.GetStandardShiftsInRange(empIdList, logDateFrom, logDateTo).GroupBy(t => t.EmpID).ToList();

                foreach (var empId in empIdList)
                {
                    // The count starts at zero for each employee and is written back only if the
                    // employee has at least one Mor_Mam record.
                    var morMamValue = 0;

                    var empLogEmpClosedGroupedList =
                        groupedLogEmployeeList.FirstOrDefault(t => t.Key == empId);
                    var orderedLogEmpGroupByList =
                       (empLogEmpClosedGroupedList == null ? new List<ViewLogEmployee>() : empLogEmpClosedGroupedList.ToList()).OrderBy(t => t.OperateDateTime.Year).ThenBy(t => t.OperateDateTime.Month);

                    var empMorMamGroupedList = groupedMorMamList.FirstOrDefault(t => t.Key == empId);
                    // Records are split by LogDate, an integer whose year and month parts are
                    // matched against the log rows.
                    var orderedEmpMorMamGroupByList =
                        empMorMamGroupedList == null
                            ? new List<IGrouping<int, Mor_Mam>>()
                            : empMorMamGroupedList.GroupBy(t => t.LogDate);

                    if (orderedEmpMorMamGroupByList.IsCollectionNullOrEmpty())
                    {
                        continue;
                    }

                    IGrouping<int, EmpShiftStandardFormat> transationEmpShiftStandards;
                    foreach (var item in orderedEmpMorMamGroupByList)
                    {
                        // After the DistinctBy above there is at most one row per year and month,
                        // so this finds that month's row for the record date.
                        var logEmployee = orderedLogEmpGroupByList.LastOrDefault(t => t.OperateDateTime.Year == item.Key.YearPart() && t.OperateDateTime.Month == item.Key.MonthPart());

                        if (logEmployee == null)
                        {
                            continue;
                        }

                        // IsUnique values other than the four handled cases add nothing for this
                        // date.
                        switch (logEmployee.IsUnique)
                        {
                            case IsUniqueEnumeration.Transaction:
                                {
                                    var empGroup = empGroups.FirstOrDefault(t => t.Key == empId);
                                    var empOrderedGroupByGroupsList = empGroup != null ? empGroup.OrderBy(t => t.FromDateTime).ToList() : null;
                                    if (empOrderedGroupByGroupsList.IsCollectionNullOrEmpty())
                                    {
                                        // Without group memberships this date is skipped; continue
                                        // targets the date loop, not the switch.
                                        continue;
                                    }

                                    foreach (var morMam in item)
                                    {
                                        // The membership in force is the one with the latest
                                        // FromDateTime not after the record's LogDateTime.
                                        var employeeGroupsInInterval = empOrderedGroupByGroupsList.LastOrDefault(t => t.FromDateTime <= morMam.LogDateTime);
                                        if (employeeGroupsInInterval == null)
                                        {
                                            // Break ends only the remaining records of this date;
                                            // counts already added for earlier records stay.
                                            break;
                                        }

                                        // Group standards span the whole interval, so every
                                        // matching standard of the group is counted for each
                                        // record, not only those on the record's date.
                                        var grpShiftStandardsGroupList = groupedShifts.FirstOrDefault(t => t.Key == employeeGroupsInInterval.GrpID);
                                        if (grpShiftStandardsGroupList == null)
                                        {
                                            break;
                                        }

                                        // Shift-work entries count against working standards, and
                                        // the others against non-working ones. For example, three
                                        // IsWork standards with one flagged
                                        // CalculateInTansationCard add 1 per shift-work entry
                                        // here.
                                        var grpShiftStandardsList = grpShiftStandardsGroupList.Where(t => (morMam.IsShiftWork == false && t.IsWork == false) || (morMam.IsShiftWork == true && t.IsWork == true)).ToList();
                                        if (grpShiftStandardsList.IsCollectionNullOrEmpty())
                                        {
                                            continue;
                                        }

                                        // Group mode counts only standards flagged
                                        // CalculateInTansationCard, as the personal-shift branch
                                        // below does.
                                        morMamValue += grpShiftStandardsList.Count(t => t.CalculateInTansationCard);
                                    }
                                    break;
                                }
                            case IsUniqueEnumeration.Unique:
                            case IsUniqueEnumeration.DuoEnter:
                            case IsUniqueEnumeration.Unique_Approximate:
                                {
                                    // Personal shift mode uses the employee's own standards and
                                    // ignores group membership; as in the group branch, each
                                    // record counts every matching flagged standard of the
                                    // interval.
                                    transationEmpShiftStandards = empShifts != null ? empShifts.FirstOrDefault(t => t.Key == empId) : null;
                                    if (transationEmpShiftStandards == null)
                                    {
                                        continue;
                                    }

                                    foreach (var morMam in item)
                                    {
                                        morMamValue += transationEmpShiftStandards
                                            .Where(t => (morMam.IsShiftWork == false && t.IsWork == false) || (morMam.IsShiftWork == true && t.IsWork == true))
                                            .Count(t => t.CalculateInTansationCard);
                                    }
                                    break;
                                }
                        }
                    }

                    // First cannot fail here because empId was taken from this filtered list.
                    empKardexIncreamentAndDcreamentResult.First(f => f.EmpID == empId).MorMamValue = morMamValue;
                }
            }
        }

        #endregion
    }
}
