/*
 * Builds per-day lookup tables that later calculation steps read: calendar formats keyed by
 * company and day, shift codes keyed by employee and day, and MorMam records keyed by branch and
 * day. Each key is a "code,short-date-int" string. The Fill and Sync methods load data through the
 * given components and must run before the matching Get methods, which only read the stored
 * entries. Outside single mode the date window is widened on both sides by configured limits. For
 * shifts and MorMam the first entry for a key is kept and the code is added to
 * DuplicateHandworkIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.ExternalResouces;
using MD.PersianDateTime;
using OfficeOpenXml;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;


namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Every day in each id's window must have a format for that id; otherwise a system
        /// exception naming the id and day stops the fill.
        /// </summary>
        private void FillCalendarFormats(CalendarComponent calendarComponent)
        {
            foreach (int companyId in employeeIds)
            {
                int cId = companyId;
                CalculationDateInfo dateInfo = GetDateInfo(cId);
                PersianDateTime fromDate;
                PersianDateTime toDate;
                List<CalendarStandardFormat> definedCompanyCalendarInfo;
                if (configuration.IsSingleMode)
                {
                    fromDate = dateInfo.FromDate;
                    toDate = dateInfo.ToDate;
                }
                else
                {
                    PersianDateTime tempDateTime = dateInfo.FromDate;
                    // Widens the window backward by OperationModeLimitation days, so a value of 3
                    // moves the start three OneDay steps earlier, while the end moves forward by
                    // the separate OperationModeLimitationSpan.
                    fromDate = tempDateTime.Add(-(configuration.OperationModeLimitation * (int)CalculationDuration.OneDay));
                    tempDateTime = dateInfo.ToDate;
                    toDate = tempDateTime.Add(configuration.OperationModeLimitationSpan);
                }

                // Each id repeats this fetch for the whole employeeIds list, so the loop below
                // filters on CompanyCode to keep only the current id's entries.
                definedCompanyCalendarInfo = calendarComponent.GetStandardFormatsForBranches(employeeIds, fromDate, toDate);
                for (PersianDateTime i = fromDate; i <= toDate;)
                {
                    var x = definedCompanyCalendarInfo.FirstOrDefault(d => d.CompanyCode == cId && d.Date == i);
                    if (x == null)
                    {
                        throw ExceptionManager.ProduceSysException(OperationResultStatus.CanNotFindNeedDataInDbTable,
                            string.Format(ExceptionMessages.CanNotFindNeedDataInDbTable,
                                string.Format("BranchCode = {0}, Date = {1}", cId, i.ToString())));
                    }
                    // The key is "company,date" with the date as its short int, the same form
                    // GetCalendarFormat receives, so the two keys meet.
                    this.calendarFormats[string.Format("{0},{1}", cId, i.ToShortDateInt())] = x;
                    // Add's result is assigned back to i; without this reassignment the loop would
                    // never advance.
                    i = i.Add((int)FractionalUnitSettings.DayAsHour * (int)CalculationDuration.OneHour);
                }
            }
        }

        /// <summary>
        /// The date must be the same short date int FillCalendarFormats used, and this lookup has
        /// no fallback for a missing key.
        /// </summary>
        private CalendarStandardFormat GetCalendarFormat(int companyCode, int date)
        {
            return this.calendarFormats[string.Format("{0},{1}", companyCode, date)];
        }

        private void SyncEmployeeShifts(EmployeeComponent employeeShiftComponent)
        {
            if (!branchEmployees.Any())
            {
                return;
            }
            foreach (var companyCode in branchEmployees.Select(d => d.CompanyCode).Distinct().ToList())
            {
                var cId = companyCode;
                // This company's branch codes, used as the filter for the shift fetch.
                var employeesBranchInfos = branchEmployees.Where(d => d.CompanyCode == cId).Select(e => e.BranchCode).ToList();
                CalculationDateInfo dateInfo = GetDateInfo(cId);
                PersianDateTime fromDate;
                PersianDateTime toDate;
                List<EmpShiftStandardFormat> definedEmpShiftInfo;
                if (configuration.IsSingleMode)
                {
                    fromDate = dateInfo.FromDate;
                    toDate = dateInfo.ToDate;
                }
                else
                {
                    PersianDateTime tempDateTime = dateInfo.FromDate;
                    fromDate = tempDateTime.Add(-(configuration.OperationModeLimitation * (int)CalculationDuration.OneDay));
                    tempDateTime = dateInfo.ToDate;
                    toDate = tempDateTime.Add(configuration.OperationModeLimitationSpan);
                }

                // The window is computed per company, so different companies can load different
                // date ranges.
                definedEmpShiftInfo = employeeShiftComponent.GetStandardFormatShifts(employeesBranchInfos, fromDate, toDate);
                // Values are distinct only within one company; values from later companies are
                // appended after them.
                shortIds.AddRange(definedEmpShiftInfo.Select(e => e.CalculationDow).Distinct().ToList());
                foreach (var empShift in definedEmpShiftInfo)
                {
                    var key = string.Format("{0},{1}", empShift.EmployeeCode, empShift.PersianDate.ToShortDateInt());
                    // The first shift for an employee and day wins; a later one is not stored, and
                    // the employee code is recorded as a duplicate instead.
                    if (!this.nullableShortByKey.ContainsKey(key))
                    {
                        this.nullableShortByKey.Add(key, empShift.ShiftCode);
                    }
                    else
                    {
                        this.DuplicateHandworkIds.Add(empShift.EmployeeCode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no shift was synced for that employee and day, so callers must handle
        /// a missing shift.
        /// </summary>
        private short? GetShiftId(int employeeSeqNo, int date)
        {
            short? ret;
            this.nullableShortByKey.TryGetValue(string.Format("{0},{1}", employeeSeqNo, date), out ret);
            return ret;
        }
        private void SyncMorMamInfo(MorMamComponent morMamInfoComponent)
        {
            // Outside the multi-local and multi-global modes nothing is loaded, and GetMorMamInfo
            // then returns null without a lookup.
            if (!(configuration.IsMultiLocalMode || configuration.IsMultiGlobalMode))
            {
                return;
            }
            if (!employeeBranches2.Any())
            {
                return;
            }
            var allMorMam = morMamInfoComponent.GetMorMamsByCardNumbers(employeeBranches2.Select(d => d.BranchCode).ToList(),
                this.startDate, this.endDate, CalculationConstants.AllPersonnelTypesWithConstant).ToList();
            // Records without FromDt cannot be expanded into days and are skipped.
            foreach (var morMam in allMorMam.Where(d=>d.FromDt.HasValue))
            {
                var morMamInfo = new CalculationMorMamInfo();
                morMamInfo.BranchCode = morMam.BranchCode;
                morMamInfo.FromDt = morMam.FromDt.Value;
                morMamInfo.ToDt = morMam.ToDt;
                morMamInfo.IsMandatoryActMission = morMam.IsMandatoryActMission;

                var tempFrom = morMamInfo.FromDt;
                // Clamps the start to the calculation window: with startDate on day 10 and FromDt
                // on day 5, expansion begins at day 10.
                if (morMamInfo.FromDt < this.startDate)
                {
                    tempFrom = startDate;
                }
                // Stops at the earlier of ToDt and endDate, so with ToDt on day 12 and endDate on
                // day 20 the keys cover days 10, 11 and 12.
                for (var i = tempFrom; i <= morMamInfo.ToDt && i <= endDate; i = i.Add((int) CalculationDuration.OneDay))
                {
                    var key = string.Format("{0},{1}", morMamInfo.BranchCode, i.ToShortDateInt());
                    if (!this.morMamInfos.ContainsKey(key))
                    {
                        this.morMamInfos.Add(key, morMamInfo);
                    }
                    else
                    {
                        // Overlapping records for the same branch and day keep the first one, and
                        // the branch code is recorded as a duplicate.
                        this.DuplicateHandworkIds.Add(morMamInfo.BranchCode);
                    }
                }
            }

        }
        private CalculationMorMamInfo GetMorMamInfo(int branchCode, int date)
        {
            CalculationMorMamInfo ret = null;
            if (configuration.IsMultiLocalMode ||
                configuration.IsMultiGlobalMode)
            {
                // If no record covers the branch and day, the result stays null.
                this.morMamInfos.TryGetValue(string.Format("{0},{1}", branchCode, date), out ret);
            }
            return ret;
        }
    }
}
