/*
 * Loads overtime summaries, data-file records and remaining kardex balances for the employees
 * being calculated, and caches them in shared lookups that later payroll steps read. Each loader
 * runs only under one configuration mode. The data-file and kardex readers check the same modes,
 * so they return empty results or zero when their loader was skipped. Overtime summaries are
 * gathered into lists keyed by type and shift date. Data files are stored once under a three-part
 * key, indexed by type and date, and returned in DataFileId order. Kardex balances are kept per
 * employee id, and the readers see data only after their loaders have filled the shared
 * dictionaries.
 */
#region Using Librarys

using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Singletons
{
    #region Structures

    internal sealed partial class PayrollCalculator
    {

        #region Members

        /// <summary>
        /// Runs only in the two by-employee overtime modes; in any other mode OverTimeInfosByKey is
        /// left untouched. Entries are appended to existing lists rather than replacing them, so
        /// results accumulate across calls.
        /// </summary>
        private void CalculateOverTime(NewOversComponent componentOver)
        {
            if (Configuration.InlineOvertimesProcess == NewCalculationEngineConfiguration.EnuInlineOvertimeProcess.ByEmployee ||
               Configuration.InlineOvertimesProcess == NewCalculationEngineConfiguration.EnuInlineOvertimeProcess.ByEmployeeAndOverTime)
            {
                foreach (int j in employeeIds)
                {
                    int employee = j;
                    // First throws if an employee id in employeeIds has no monthly parameter file,
                    // so every calculated employee needs one. Employees without HasWorkingOverTime
                    // are skipped entirely.
                    ParamFileMonthlyInfo parametersByEmployee = monthlyParamFiles.First(p => p.EmployeeId == employee);
                    if (parametersByEmployee.HasWorkingOverTime)
                    {
                        // An employee may have several branch records, and all of their ids go
                        // into one query. An employee with no branches is skipped.
                        List<long> employeeBranchesForCalculate = EmployeeBranches.Where(e => e.EmployeeId == employee).Select(e => e.EmployeeBranchId).ToList();
                        if (employeeBranchesForCalculate.Any())
                        {
                            // The range is the calculator's overall StartDate to EndDate, not the
                            // per-employee dates used for data files.
                            List<NewOverTimeSummary> employeeOverTimeSummaries = componentOver.GetEmployeeBranchesOverTimeSummariesInDateRange(employeeBranchesForCalculate, StartDate, EndDate).ToList();
                            foreach (NewOverTimeSummary overTimeSummary in employeeOverTimeSummaries)
                            {
                                NewCalculationOverTimeInfo overTimeInfo =
                                    new NewCalculationOverTimeInfo();
                                // When the whole-day count is positive, the days are multiplied
                                // by MaximumWorkingAllDayForStoreProcedure and the floored
                                // minutes are added. For example,
                                // with a maximum of 480, 2 days and 30.7 minutes give 480*2+30 =
                                // 990. With no whole days, only the floored minutes are kept.
                                overTimeInfo.PureWorkingMinute = overTimeSummary.TotalPureWorkingDay > 0 ? (Configuration.MaximumWorkingAllDayForStoreProcedure * overTimeSummary.TotalPureWorkingDay + (int)(Math.Floor((decimal)overTimeSummary.TotalPureWorkingMinute))) : (int)(Math.Floor((decimal)overTimeSummary.TotalPureWorkingMinute));
                                // Presence is copied unchanged. Daily working minutes on the next
                                // line follow the same days-times-maximum plus floored minutes
                                // rule as pure working minutes.
                                overTimeInfo.WorkingPresenceMinute = overTimeSummary.Presence;
                                overTimeInfo.WorkingDailyMinute = overTimeSummary.WorkingDay > 0 ? (Configuration.MaximumWorkingAllDayForStoreProcedure * overTimeSummary.WorkingDay + (int)(Math.Floor((decimal)overTimeSummary.WorkingMinute))) : (int)(Math.Floor((decimal)overTimeSummary.WorkingMinute));
                                NewCalculationOverTimeInfo newCalculationOverTimeInfo = overTimeInfo;
                                // The key holds only type and shift date, with no employee id.
                                // Summaries from different employees or branches with the same
                                // type and date therefore share one list; for example, type 3 on
                                // shift date 12 gives key "3,12".
                                if (OverTimeInfosByKey.TryGetValue(string.Format("{0},{1}", overTimeSummary.Type, overTimeSummary.ShiftDate), out List<NewCalculationOverTimeInfo> overTimeList))
                                {
                                    overTimeList.Add(newCalculationOverTimeInfo);
                                }
                                else
                                {
                                    string keyForDictionay = string.Format("{0},{1}", overTimeSummary.Type, overTimeSummary.ShiftDate);
                                    List<NewCalculationOverTimeInfo> overTimesInfo = new List<NewCalculationOverTimeInfo>();
                                    overTimesInfo.Add(newCalculationOverTimeInfo);
                                    OverTimeInfosByKey.Add(keyForDictionay, overTimesInfo);
                                }
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Runs only in BySite mode and fills two shared lookups. DataFileInfosByKey holds one info
        /// per record, and StringListsByKey maps each type-and-date key to the record keys under
        /// it. GetSortedDataFiles relies on both being written together.
        /// </summary>
        private void CalculateDataFiles(NewDataFileComponent componentDataFile)
        {

            if (Configuration.InlineWorkingsProcess == NewCalculationEngineConfiguration.EnuInlineWorkingProcess.BySite)
            {
                foreach (int j in employeeIds)
                {
                    int employee = j;
                    // GetDateInfo supplies per-employee dates, so each employee can be queried
                    // over a different range.
                    NewCalculationDateInfo employeeCalculationDate = GetDateInfo(employee);
                    List<long> employeeBranchesForCalculate = EmployeeBranches.Where(e => e.EmployeeId == employee).Select(e => e.EmployeeBranchId).ToList();
                    if (employeeBranchesForCalculate.Any())
                    {
                        PersianDateTime dateForMonthDataFile;
                        PersianDateTime dateToDataFile;

                        // Shift-based calculation covers exactly the shift period. Otherwise the
                        // range starts at the calendar month and runs past the shift end by
                        // RollcallControlDays; for example, 3 control days extend the end shift
                        // date by three days.
                        if (Configuration.CalculationApproach == NewCalculationEngineConfiguration.EnuCalculationApproach.ShiftBased)
                        {
                            dateForMonthDataFile = employeeCalculationDate.StartCalculationDateShift;
                            dateToDataFile = employeeCalculationDate.EndCalculationDateShift;
                        }
                        else
                        {
                            dateForMonthDataFile = employeeCalculationDate.StartCalculationDateCalendarMonth;

                            PersianDateTime endCalculationDateShift = employeeCalculationDate.EndCalculationDateShift;
                            dateToDataFile = endCalculationDateShift.AddDays(Configuration.RollcallControlDays);
                        }
                        List<NewDataFile> dataFileds = componentDataFile.GetDatafilesByDate(employeeBranchesForCalculate, dateForMonthDataFile, dateToDataFile);
                        foreach (NewDataFile dataFile in dataFileds)
                        {
                            // This key includes DataFileId, so a record reloaded with the same
                            // type, date and id overwrites the earlier entry. The type-and-date
                            // list below names its key only once.
                            string keyDatafile = string.Format(ThreePartKeyFormat, dataFile.Type, dataFile.ShiftDate, dataFile.DataFileId);
                            string keyDataFileBySite = string.Format("{0},{1}", dataFile.Type, dataFile.ShiftDate);

                            NewCalculationDataFileInfo newCalculationDataFileInfo = new NewCalculationDataFileInfo();
                            newCalculationDataFileInfo.ShiftDate = dataFile.ShiftDate;
                            // DataFileId is narrowed to short here, and GetSortedDataFiles later
                            // orders by this stored value.
                            newCalculationDataFileInfo.DataFileId = (short)dataFile.DataFileId;

                            newCalculationDataFileInfo.FiExceptionAwardId = (short)dataFile.FiExceptionAwardId;
                            newCalculationDataFileInfo.ExceptionAwardId = (short)dataFile.FiExceptionAwardId;

                            newCalculationDataFileInfo.IsWorking = (short)dataFile.IsWorking;

                            newCalculationDataFileInfo.TransferInWayRelate = dataFile.TransferInWayRelate;
                            newCalculationDataFileInfo.FirstInputFileId = dataFile.FirstInputFileId;
                            newCalculationDataFileInfo.LastOutputFileId = dataFile.LastOutputFileId;
                            // A missing ExitWhileWorkingKindId stays null rather than becoming
                            // zero.
                            newCalculationDataFileInfo.ExitWhileWorkingKindId = dataFile.ExitWhileWorkingKindId.HasValue ? (short)dataFile.ExitWhileWorkingKindId : new short?();
                            // Indexer assignment is used instead of Add, so a repeated key
                            // replaces the earlier info without throwing.
                            DataFileInfosByKey[keyDatafile] = newCalculationDataFileInfo;
                            if (StringListsByKey.TryGetValue(keyDataFileBySite, out List<string> valuex))
                            {
                                if (!valuex.Contains(keyDatafile))
                                    valuex.Add(keyDatafile);
                            }
                            else
                            {
                                // The first record seen for a type and date creates that key's
                                // list.
                                List<string> value = new List<string>();
                                value.Add(keyDatafile);
                                StringListsByKey[keyDataFileBySite] = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the data-file infos for one type and shift date, sorted by DataFileId ascending.
        /// Outside BySite mode, or when CalculateDataFiles stored nothing for that key, the result
        /// is an empty array, never null.
        /// </summary>
        private NewCalculationDataFileInfo[] GetSortedDataFiles(long type, int shiftDate)
        {
            if (Configuration.InlineWorkingsProcess == NewCalculationEngineConfiguration.EnuInlineWorkingProcess.BySite)
            {
                string key = string.Format("{0},{1}", type, shiftDate);

                bool flag = StringListsByKey.TryGetValue(key, out List<string> employeeIdKeys);
                List<NewCalculationDataFileInfo> dataFilesInfo = new List<NewCalculationDataFileInfo>();
                if (employeeIdKeys != null)
                {
                    // Every key in this list was written to DataFileInfosByKey in the same step
                    // that added it here, so each lookup finds its entry.
                    foreach (string dataFileKey in employeeIdKeys)
                    {
                        dataFilesInfo.Add(DataFileInfosByKey[dataFileKey]);
                    }
                }
                return dataFilesInfo.OrderBy(d => d.DataFileId).ToArray();
            }
            return new NewCalculationDataFileInfo[0];
        }

        /// <summary>
        /// Runs only in ByEmployee mode. Unlike the other loaders, it sends the branch ids of all
        /// employees in one query, anchored at EndDate. The flag passed with them is set whenever
        /// Configuration.TotalDay is non-zero.
        /// </summary>
        private void LoadRemainKardex(NewMorMamComponent componentMorMam)
        {
            if (Configuration.InlineWorkingsProcess == NewCalculationEngineConfiguration.EnuInlineWorkingProcess.ByEmployee)
            {
                List<long> employeeBranchesForCalculate = EmployeeBranches.Select(e => e.EmployeeBranchId).ToList();
                if (employeeBranchesForCalculate.Any())
                {
                    List<NewRemainKardexSummaryInformation> remainKardexdSummaryInformations = componentMorMam.GetMorMamForEmployeeInRangeDate(employeeBranchesForCalculate, EndDate, Configuration.TotalDay != 0);
                    if (remainKardexdSummaryInformations.Any())
                    {
                        foreach (var remainKardexdSummaryInformation in remainKardexdSummaryInformations)
                        {
                            // Indexer assignment means that when several summaries share an
                            // employee id, the last one returned wins. Employees absent from the
                            // results get no entry.
                            IndexByEmployeeId[remainKardexdSummaryInformation.EmployeeId]= remainKardexdSummaryInformation.Diff;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns the loaded Diff for an employee, so it must be called after LoadRemainKardex. It
        /// returns 0 outside ByEmployee mode, and also when nothing was stored for that id, because
        /// result starts at 0 and a failed TryGetValue leaves the default.
        /// </summary>
        private int GetRemainKardexCount(long employeeId)
        {
            int result = 0;
            if (Configuration.InlineWorkingsProcess == NewCalculationEngineConfiguration.EnuInlineWorkingProcess.ByEmployee)
            {
                bool flag = IndexByEmployeeId.TryGetValue(employeeId, out result);
            }
            return result;
        }

        #endregion
    }

    #endregion

}
