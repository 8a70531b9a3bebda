/*
 * Loads overtime summaries, archived data files and remaining kardex records into in-memory
 * dictionaries on the cache, and answers per-branch lookups from them. ProcessOverTime and
 * ProcessDataFiles walk employeeIds, turn each employee into branch ids through employeeBranches2,
 * query a component for a date range, and index the results by comma-joined string keys.
 * GetDataFilesBetween reads the keysByPrefix and dataFileInfos indexes filled by ProcessDataFiles,
 * and GetSeenCount reads idMap filled by ProcessRemainKardex. Each step returns early when its
 * configuration flag is off, and colliding keys go to DuplicateHandworkIds instead of replacing
 * the stored entry.
 */
#define REPORT

#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.Business.Shared.Dto;
using System.Data;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    /// <summary>
    /// محاسبه دوره ای سيستم حضورغياب همراه کارتخوان
    /// </summary>
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Groups overtime summaries by "DateFa,IdPrsnModel" in overTimeByKey, keeping every
        /// summary that shares a key. It only runs when summarized or intensive overtime is
        /// enabled. Employees whose monthly param file has no overtime, or who have no branch ids,
        /// are skipped.
        /// </summary>
        private void ProcessOverTime(OversComponent oversComponent)
        {
            if (!configuration.SummarizedOver && !configuration.IntensiveOver)
                return;

            foreach (var key in employeeIds)
            {
                var current = key;
                // First throws InvalidOperationException when monthlyParamFiles has no entry for
                // the employee, so every id in employeeIds needs a param file.
                var paramFileMonthlyInfo =
                    monthlyParamFiles.First(item => item.EmployeeCode == key);
                if (!paramFileMonthlyInfo.HasOverTime) continue;
                var employeeBranchId = employeeBranches2.Where(item => item.EmployeeCode == current)
                    .Select(item => item.BranchId).ToList();
                if (!employeeBranchId.Any()) continue;
                var overs =
                    oversComponent.SearchOverTimeSummariesByDateRange(employeeBranchId, startDate, endDate).ToList();
                foreach (var over in overs)
                {
                    var item = new CalculationOverTimeInfo();
                    // Holiday intensive hours are weighted by 1.4 and added to ordinary intensive
                    // hours. For example, 2 holiday hours and 3 normal hours give 1.4*2+3 = 5.8.
                    // When there are no holiday hours, only the normal value is used.
                    item.NetIntensiveOver = over.IntensiveOverHoliday > 0 ? (1.4 * over.IntensiveOverHoliday) + Convert.ToDouble(over.IntensiveOver) : Convert.ToDouble(over.IntensiveOver);
                    // The summarized value copies only the holiday figure, with no weighting.
                    item.NetSummarizedOver = over.SummarizedOverHoliday;
                    item.NetOrdinaryOver = over.OrdinaryOverHoliday > 0 ? (1.4 * over.OrdinaryOverHoliday) + Convert.ToDouble(over.OrdinaryOver) : Convert.ToDouble(over.OrdinaryOver);
                    List<CalculationOverTimeInfo> currentList;
                    // An existing list for the key is appended to, so two summaries for the same
                    // date and person both appear in that list.
                    if (overTimeByKey.TryGetValue(string.Format("{0},{1}", over.DateFa, over.IdPrsnModel), out currentList))
                    {
                        currentList.Add(item);
                    }
                    else
                    {
                        var key1 = string.Format("{0},{1}", over.DateFa, over.IdPrsnModel);
                        var value = (new List<CalculationOverTimeInfo>());
                        value.Add(item);
                        overTimeByKey.Add(key1, value);
                    }
                }
            }
        }

        /// <summary>
        /// Indexes archived data files per branch and creation date so that GetDataFilesBetween can
        /// look them up by branch and day.
        /// </summary>
        private void ProcessDataFiles(DataFileComponent dataFileComponent)
        {
            if (!configuration.ArchiveData)
                return;
            foreach (var key in employeeIds)
            {
                var current = key;
                var calculationDateInfo = GetDateInfo(current);
                var employeeBranchIds = employeeBranches2.Where(item => item.EmployeeCode == current)
                    .Select(item => item.BranchId).ToList();
                if (!employeeBranchIds.Any()) continue;
                PersianDateTime start;
                PersianDateTime end;
                // Daily mode reads only the calculation's own FromDate..ToDate. Otherwise the
                // range runs from the month start to the end of the month that contains ToDate.
                if (configuration.DailyCalculation)
                {
                    start = calculationDateInfo.FromDate;
                    end = calculationDateInfo.ToDate;
                }
                else
                {
                    start = calculationDateInfo.MonthStartDate;
                    var endPersiaTime = calculationDateInfo.ToDate;
                    end = endPersiaTime.EndOfMonth(configuration.MonthlyCalculation);
                }
                var dataFiles = dataFileComponent
                    .GetDataFilesByDateRange(employeeBranchIds, start, end);
                foreach (var dataFile in dataFiles)
                {
                    // The full key comes from KeyFormat, which takes the module type as well as
                    // branch and date. key1 is the "branch,date" prefix used by keysByPrefix.
                    var str = string.Format(KeyFormat, dataFile.BranchId, dataFile.CreateDate, dataFile.ModuleType);
                    var key1 = string.Format("{0},{1}", dataFile.BranchId, dataFile.CreateDate);
                    var dataFileInfo = new CalculationDataFileInfo();
                    dataFileInfo.PersianCreateDate = dataFile.CreateDate;
                    dataFileInfo.ModuleType = (short)dataFile.ModuleType;
                    dataFileInfo.CardReaderType = (short)dataFile.CardReaderType;
                    dataFileInfo.RecordingType = (short)dataFile.CardReaderType;
                    dataFileInfo.ApproveStatus = (short)dataFile.ApproveStatus;
                    dataFileInfo.MetaType = dataFile.MetaType;
                    dataFileInfo.Finger = dataFile.Finger;
                    dataFileInfo.ReferencDataFileId = dataFile.ReferencDataFileId;
                    var calculationDataFileInfo = dataFileInfo;
                    // A null ConnectedUserId stays null. Any other value is cast to short.
                    var num = dataFile.ConnectedUserId;
                    short? userId;
                    if (!num.HasValue)
                    {
                        userId = new short?();
                    }
                    else
                        userId = (short)num.GetValueOrDefault();
                    calculationDataFileInfo.ConnectedUserId = userId;
                    var value = dataFileInfo;
                    // The first file for a full key is the one stored. Each later file with the
                    // same key adds its branch id to DuplicateHandworkIds.
                    if (!dataFileInfos.ContainsKey(str))
                        dataFileInfos.Add(str, value);
                    else
                        DuplicateHandworkIds.Add(dataFile.BranchId);
                    List<string> currentValue;
                    // This secondary index maps "branch,date" to every full key seen for that
                    // pair. GetDataFilesBetween uses it to avoid scanning the whole dictionary. A
                    // full key is listed only once, even when its entry was a duplicate.
                    if (keysByPrefix.TryGetValue(key1, out currentValue))
                    {
                        if (!currentValue.Contains(str))
                            currentValue.Add(str);
                    }
                    else
                    {
                        var keyCurrent = key1;
                        var currentList = (new List<string>());
                        currentList.Add(str);
                        keysByPrefix.Add(keyCurrent, currentList);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty array when archiving is off or no file was indexed for that branch and
        /// date. Otherwise it resolves each full key through dataFileInfos and orders the result by
        /// ReferencDataFileId.
        /// </summary>
        private CalculationDataFileInfo[] GetDataFilesBetween(int branchId, int calculationDate)
        {
            var output = new List<CalculationDataFileInfo>();
            if (!configuration.ArchiveData)
                return output.ToArray();
            var key = string.Format("{0},{1}", branchId, calculationDate);
            List<string> source;
            keysByPrefix.TryGetValue(key, out source);
            if (source == null)
                return
                    output.OrderBy(
                        item => item.ReferencDataFileId).ToArray();
            foreach (var item in from item in source
                                 select dataFileInfos[item])
                output.Add(item);
            return output.OrderBy(item => item.ReferencDataFileId).ToArray();
        }

        /// <summary>
        /// Asks for remaining kardex records of every branch in employeeBranches2 up to endDate,
        /// passing IsReboot as true when it is nonzero. It then maps each branch id to an employee
        /// code in idMap.
        /// </summary>
        private void ProcessRemainKardex(MorMamComponent morMamComponent)
        {
            if (!configuration.ArchiveMorMam)
                return;
            var employeeBranchIds = employeeBranches2.Select(item => item.BranchId).ToList();
            if (!employeeBranchIds.Any()) return;
            var morMamInformation =
                morMamComponent.GetRemainKardexInformation(employeeBranchIds, endDate, configuration.IsReboot != 0);
            if (!morMamInformation.Any()) return;
            foreach (var item in morMamInformation)
            {
                // The first record for a branch id sets the mapping. A later record for the same
                // branch adds its employee code to DuplicateHandworkIds.
                if (!idMap.ContainsKey(item.BranchId))
                {
                    idMap.Add(item.BranchId, item.EmployeeCode);
                    continue;
                }
                DuplicateHandworkIds.Add(item.EmployeeCode);
            }
        }

        /// <summary>
        /// Returns the employee code stored in idMap for the branch. It returns 0 when kardex
        /// archiving is off or the branch is not mapped, because TryGetValue sets the out value to
        /// its default on a miss.
        /// </summary>
        private int GetSeenCount(int branchId)
        {
            var i = 0;
            if (configuration.ArchiveMorMam)
                idMap.TryGetValue(branchId, out i);
            return i;
        }
    }
}
#pragma warning restore 1591
