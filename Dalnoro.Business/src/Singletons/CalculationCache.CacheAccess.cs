/*
 * Loads cached calculation data through component objects and reads it back by employment, group,
 * emp type or employment-and-year key. The loaders pull emp types, yearly and monthly parameter
 * files and handwork records into the cache's dictionaries and lists. Several getters pick one of
 * two stores by day type: public holidays and public weekly holidays go to one store, and every
 * other day type goes to the other. LoadParamFiles and LoadHandworks call GetDateInfo for each id
 * in employeeIds, so date information must exist before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        #region Access

        /// <summary>
        /// Returns the cached employee for the employment, or the default when none was stored, so
        /// callers must handle a missing entry.
        /// </summary>
        private CalculationEmployeeInfo GetEmployee(int employmentID)
        {
            return employeeInfos.GetValueOrDefault(employmentID);
        }

        private DayState GetEmployeeGroup(
            int employmentID)
        {
            return EmployeeGroupInfos.GetValueOrDefault(employmentID);
        }

        /// <summary>
        /// Public holidays and public weekly holidays read EmployeeDayInfos, and every other day
        /// type reads EmployeeRegularDayInfos. In both cases an unknown employment yields the
        /// default.
        /// </summary>
        private CalculationEmployeeDayRelatedInfo GetEmployeeDayInfo(int employmentID, DayTypeEnumeration dayType)
        {
            if(dayType == DayTypeEnumeration.PublicHoliday || dayType == DayTypeEnumeration.PublicWeeklyHoliday)
            {
                return EmployeeDayInfos.GetValueOrDefault(employmentID);
            }
            return EmployeeRegularDayInfos.GetValueOrDefault(employmentID);
        }


        private void LoadEmpTypes(EmpTypeComponent empTypeCompo)
        {
            
            // Fetches only the emp types listed in empTypeIds and materialises the query with
            // ToList before BuildEmpTypeInfos converts it.
            var empTypeInfos = BuildEmpTypeInfos(empTypeCompo.GetEmpTypesByIds(empTypeIds).ToList());

            foreach (var empTypeInfo in empTypeInfos)
            {
                // Keyed by EmpTypeID so GetEmpType can find each entry later.
                empTypes.CheckAddKey(empTypeInfo.EmpTypeID, empTypeInfo);
            }
        }

        private CalculationEmpType GetEmpType(int empTypeId)
        {
            return empTypes.GetValueOrDefault(empTypeId);
        }

        private void LoadParamFiles(ParamFileComponent paramFileCompo)
        {
            // The loop variable takes its values from employeeIds, but it is passed as the branch
            // code to GetDateInfo and to both parameter-file queries.
            foreach (var branchId in employeeIds)
            {
                var calculationDateInfo = GetDateInfo(branchId);
                // The end of the calculation range chooses the year and month whose parameter
                // files apply.
                var persianDateTime = calculationDateInfo.EndRange;
                var paramFileYear = paramFileCompo.GetYearly(branchId, persianDateTime.Year);

                // A missing yearly or monthly file stops the load with an exception that names the
                // branch and period. Entries already added for earlier ids stay in the lists.
                if (paramFileYear == null)
                {
                    throw new DalnoroBaseException(OperationResultStatus.ParamFileYearlyNotFound, $"BranchCode = {branchId}, Year = {persianDateTime.Year}");
                }

                var paramFileMonth =
                    paramFileCompo.GetByBranchAndPersianMonth(branchId, persianDateTime.Year, persianDateTime.Month);

                if (paramFileMonth == null)
                {
                    throw new DalnoroBaseException(OperationResultStatus.ParamFileMonthlyNotFound, $"BranchCode = {branchId}, Year = {persianDateTime.Year}, Month = {persianDateTime.Month}");
                }
                var paramFileYearInfo = paramFileYear.ConvertDalnoroEntityToSharedDtoInfo();
                var paramFileMonthInfo = paramFileMonth.ConvertDalnoroEntityToSharedDtoInfo();
                // CurrentConfig is read again on every pass of the loop.
                CurrentConfig = DalnoroConfigurationManager.GetDalnoroConfigInfo();

                // Each override is copied only when it is true, so configuration can switch a
                // monthly flag on but never off. A null or false setting leaves the value from the
                // monthly file unchanged.
                if (configuration.ParamFileSettings != null)
                {
                    if(configuration.ParamFileSettings.ReduceNightWork == true)
                        paramFileMonthInfo.ReduceNightWork = configuration.ParamFileSettings.ReduceNightWork.Value;

                    if(configuration.ParamFileSettings.PrefereMonthlyFileCoefficient == true)
                        paramFileMonthInfo.PrefereMonthlyFileCoefficient = configuration.ParamFileSettings.PrefereMonthlyFileCoefficient.Value;

                    if(configuration.ParamFileSettings.PrefereMonthlyFileHolidayCoefficient == true)
                        paramFileMonthInfo.PrefereMonthlyFileHolidayCoefficient = configuration.ParamFileSettings.PrefereMonthlyFileHolidayCoefficient.Value;
                }

                monthlyParamFiles.Add(paramFileMonthInfo);
                YearlyParams.Add(paramFileYearInfo);

                // The holiday leave-removal settings go into MonthlyDayParams and the overtime
                // ones into MonthlySpecialDayParams. Both entries carry the yearly file's YearID,
                // which is the field that FindMonthlyDayInfo matches on.
                var holidayDayRelatedParamFileMonth = new ParamFileMonthlyDayRelatedInfo();
                holidayDayRelatedParamFileMonth.YearID = paramFileYearInfo.YearID;
                holidayDayRelatedParamFileMonth.LeaveRemovalWithoutPermission =
                    paramFileMonth.HolidayLeaveRemovalWithoutPermission;
                holidayDayRelatedParamFileMonth.LeaveRemovalWithWageDeduction =
                    paramFileMonth.HolidayLeaveRemovalWithWageDeduction;
                MonthlyDayParams.Add(holidayDayRelatedParamFileMonth);

                var overtimeDayRelatedParamFileMonth = new ParamFileMonthlyDayRelatedInfo();
                overtimeDayRelatedParamFileMonth.YearID = paramFileYearInfo.YearID;
                overtimeDayRelatedParamFileMonth.LeaveRemovalWithoutPermission =
                    paramFileMonth.OvertimeLeaveRemovalWithoutPermission;
                overtimeDayRelatedParamFileMonth.LeaveRemovalWithWageDeduction =
                    paramFileMonth.OvertimeLeaveRemovalWithWageDeduction;
                MonthlySpecialDayParams.Add(overtimeDayRelatedParamFileMonth);
            }
        }

        /// <summary>
        /// Chooses the list by day type in the same way as GetEmployeeDayInfo. It returns the first
        /// entry whose YearID equals the given id, or null when none matches.
        /// </summary>
        private ParamFileMonthlyDayRelatedInfo FindMonthlyDayInfo(int employmentId, DayTypeEnumeration dayType)
        {
            var calculationEmploymentInfo = new {EmploymentID = employmentId};

            if(dayType == DayTypeEnumeration.PublicHoliday || dayType == DayTypeEnumeration.PublicWeeklyHoliday)
            {
                return MonthlyDayParams.FirstOrDefault(o => o.YearID==calculationEmploymentInfo.EmploymentID);
            }

            return MonthlySpecialDayParams.FirstOrDefault(o=>o.YearID == calculationEmploymentInfo.EmploymentID);
        }

        private void LoadHandworks(HandworkComponent handworkComponent)
        {
            if (!configuration.UseHandwork)
            {
                return;
            }
            foreach(var branchId in employeeIds)
            {
                var calculationDateInfo = GetDateInfo(branchId);

                // Collects the employment ids whose cached employee has this branch code.
                // Employees of other branches are fetched in their own pass.
                var calculationEmployeeInfos = employeeInfos.Where(o=>o.Value.BranchCode == branchId).Select(o => o.Key).ToList();
                var handworkInfos = BuildHandworkInfos(handworkComponent.GetHandworksByEmployees(calculationEmployeeInfos,
                    calculationDateInfo.EndRange.Year,
                    calculationDateInfo.EndRange.Month));

                // Only the first record for each employment is stored, and each later one adds its
                // employment id to DuplicateHandworkIds. For example, two records for employment 7
                // store the first and add 7 there.
                foreach (var handworkInfo in handworkInfos)
                {
                    if (!Handworks.ContainsKey(handworkInfo.EmploymentID))
                    {
                        Handworks.Add(handworkInfo.EmploymentID, handworkInfo);
                    }
                    else
                    {
                        DuplicateHandworkIds.Add(handworkInfo.EmploymentID);
                    }
                }
            }
        }

        private CalculationHandworkInfo GetHandwork(int employmentId)
        {
            // With handwork disabled this returns null even when Handworks holds data. Otherwise
            // TryGetValue leaves null for an unknown employment.
            if (!configuration.UseHandwork)
            {
                return null;
            }
            Handworks.TryGetValue(employmentId, out var calHandwork);
            return calHandwork;
        }

        private CacheEntry GetCacheEntry(
            int employmentId, int year)
        {
            // The key is the employment id and the year joined by a comma, so 15 and 9 give
            // "15,9". It must match the format used when EntryCache is filled.
            return EntryCache.GetValueOrDefault($"{employmentId},{year}");
        }
    

        /// <summary>
        /// Uses the same holiday split as GetEmployeeDayInfo but keyed by group: public and public
        /// weekly holidays read groupDayInfos, and other days read GroupSpecialDayInfos.
        /// </summary>
        private CalculationGroupDayRelatedInfo GetGroupDayInfo(short groupId, DayTypeEnumeration dayType)
        {
            if (dayType == DayTypeEnumeration.PublicHoliday || dayType == DayTypeEnumeration.PublicWeeklyHoliday)
            {
                return groupDayInfos.GetValueOrDefault(groupId);
            }

            return GroupSpecialDayInfos.GetValueOrDefault(groupId);
        }


        #endregion
    }
}
