/*
 * Resets the lookup collections of CalculationCache and fills its per-employee calculation date
 * cache. RegisterCaches empties each listed collection, including dateInfos, so a following
 * BuildDateInfos starts from an empty map. BuildDateInfos derives one CalculationDateInfo per id
 * in employeeIds from startDate, endDate and the SettlementDay of a matching branchConfigs entry.
 * GetDateInfo hands out the cached instance itself, while CloneDateInfo returns a separate object
 * holding the same five values.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Nothing is added here: each collection is only emptied, so data from an earlier load
        /// cannot mix with the next one.
        /// </summary>
        private void RegisterCaches()
        {
            employeeBranches2.Clear();
            employeeBranches.Clear();
            archivedEmployeeBranches.Clear();
            branchEmployees.Clear();
            employeeInfos.Clear();
            EmployeeDayInfos.Clear();
            EmployeeRegularDayInfos.Clear();
            yearSpecs.Clear();
            hospitalProductivities.Clear();
            employeeIds.Clear();
            EmployeeGroupInfos.Clear();
            monthlyParamFiles.Clear();
            YearlyParams.Clear();
            MonthlyDayParams.Clear();
            MonthlySpecialDayParams.Clear();
            branchConfigs.Clear();
            morMamInfos.Clear();
            morMamList.Clear();
            overInfos.Clear();
            overTimeByKey.Clear();
            calendarFormats.Clear();
            nullableShortByKey.Clear();
            dataFileInfos.Clear();
            keysByPrefix.Clear();
            firstShiftDayInfos.Clear();
            secondShiftDayInfos.Clear();
            shiftDayInfosByShift.Clear();
            fourthShiftDayInfos.Clear();
            shortIds.Clear();
            groupDayInfos.Clear();
            GroupSpecialDayInfos.Clear();
            EntryCache.Clear();
            dateInfos.Clear();
            empTypeIds.Clear();
            empTypes.Clear();
            employeeIds2.Clear();
            idMap.Clear();
            kardexValues.Clear();
            kardexValuesByDate.Clear();
            kardexValuesByDay.Clear();
        }

        /// <summary>
        ///     ساخت اطلاعات تاریخ محاسبات برای هر پرسنل بر اساس روز تسویه شعبه
        /// </summary>
        private void BuildDateInfos()
        {
            foreach (int empId in employeeIds)
            {
                // First throws InvalidOperationException when no branchConfigs entry has a
                // BranchId equal to this id, which stops the whole build.
                BranchConfigInfo empBranchData = branchConfigs.First(k => k.BranchId == empId);
                var monthParam = CommonUtilities.CreateCalculationDateInfo();
                monthParam.MonthFirstDayDate = startDate;
                monthParam.YearFirstDayDate = endDate;
                // The settlement start and end both come from endDate and the branch's
                // SettlementDay; BranchSettlementDay below repeats the start computation but from
                // startDate.
                monthParam.MonthLastDayDate = CommonUtilities.GetSettlementStartDate(empBranchData.SettlementDay, endDate);
                monthParam.YearLastDayDate = CommonUtilities.GetSettlementEndDate(empBranchData.SettlementDay, endDate);
                monthParam.BranchSettlementDay = CommonUtilities.GetSettlementStartDate(empBranchData.SettlementDay, startDate);

                // Entries are keyed by employee id for GetDateInfo and CloneDateInfo; clearing
                // dateInfos in RegisterCaches lets a rebuild add them again.
                dateInfos.Add(empId, monthParam);
            }
        }

        private CalculationDateInfo GetDateInfo(int empId)
        {
            // A caller's changes to this object are seen by every later lookup; an id that
            // BuildDateInfos never added has no entry to return.
            return dateInfos[empId];
        }

        private CalculationDateInfo CloneDateInfo(int empId)
        {
            var calculationDateInfo = dateInfos[empId];
            // The copy is a new object, so setting its properties leaves the cached entry
            // unchanged.
            var generatedCalculationDateInfo = CommonUtilities.CreateCalculationDateInfo();
            generatedCalculationDateInfo.MonthFirstDayDate = calculationDateInfo.MonthFirstDayDate;
            generatedCalculationDateInfo.YearFirstDayDate = calculationDateInfo.YearFirstDayDate;
            generatedCalculationDateInfo.MonthLastDayDate = calculationDateInfo.MonthLastDayDate;
            generatedCalculationDateInfo.YearLastDayDate = calculationDateInfo.YearLastDayDate;
            generatedCalculationDateInfo.BranchSettlementDay = calculationDateInfo.BranchSettlementDay;
            return generatedCalculationDateInfo;
        }
    }
}
