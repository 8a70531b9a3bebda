/*
 * Builds per-employee, per-day summary rows for a date range from the calculation engine's output,
 * for display in a report. GetDateWorkSummaryInfo runs CalculateEmployeeDateWorkByDate once, maps
 * its daily results and then its hourly results into DtoNewEmployeeWorkDataSummaryInfo entries,
 * each holding a list of day rows. Interval-calculated results get one bare row per calendar day.
 * Other results get rows copied from their day records, with titles, presence and data files, plus
 * official leave and day status for daily results only. Finally each entry is filled in from the
 * employee and section caches before the list is returned.
 */
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns daily entries first and hourly entries after them, each in the order the
        /// calculation yields them, so an employee found in both lists produces two entries.
        /// </summary>
        public List<DtoNewEmployeeWorkDataSummaryInfo> GetDateWorkSummaryInfo(
            List<long> employeeNumbers,
            PersianDateTime startDate,
            PersianDateTime endDate)
        {
            var result = new List<DtoNewEmployeeWorkDataSummaryInfo>();

            // The load type and boolean arguments are passed through as they stand. ValidData and
            // ValidHourlyData may each be null or empty, and then that list adds nothing to the
            // result.
            var calRes = CalculateEmployeeDateWorkByDate(employeeNumbers, startDate, endDate, true, CalculationLoadTypeEumeration.IncludeAll, true, true, true,true,true,false);
            if (calRes.ValidData != null)
            {
                if (calRes.ValidData.Any())
                {

                    foreach (var validRes in calRes.ValidData)
                    {
                        // Emp_Name starts as EmployeeNumberInfo and may be replaced from the
                        // employee cache at the end of the method.
                        var info = new DtoNewEmployeeWorkDataSummaryInfo();
                        info.Emp_No = validRes.EmployeeNumber;
                        info.Emp_Name = validRes.EmployeeNumberInfo;
                        // When IsDateIntervalCalculation is set, the result's own day records are
                        // not read, and the rows are generated from the requested range instead.
                        if (validRes.IsDateIntervalCalculation)
                        {
                            var records = new List<DtoNewEmployeeWorkDataDaySummaryInfo>();
                            // Walks from startDate.Date to endDate.Date inclusive, one day at a
                            // time. A start on the 1st and an end on the 3rd gives three rows, and
                            // an end before the start gives an empty list. Every row carries the
                            // same DayOfCalculationIndex.
                            for (PersianDateTime currDate = startDate.Date; currDate <= endDate.Date; currDate = currDate.AddDays(1))
                            {
                                var sRecord = new DtoNewEmployeeWorkDataDaySummaryInfo();
                                sRecord.WorkingDate = currDate.Date;
                                sRecord.DayOfCalculationIndex = validRes.DayOfCalculationIndex;
                                var sData = sRecord;
                                records.Add(sData);
                            }
                            info.DailyRecords = records;
                        }
                        else
                        {
                            var dailyRecords = validRes.DailyRecords;
                            var records = new List<DtoNewEmployeeWorkDataDaySummaryInfo>();
                            foreach (var record in dailyRecords)
                            {
                                var sRecord = new DtoNewEmployeeWorkDataDaySummaryInfo();
                                // Only the date part is kept, so any time of day on the source
                                // record is dropped.
                                sRecord.WorkingDate = record.WorkingDate.Date;
                                {
                                    var sData = sRecord;
                                    // The row is added to the list before its fields are set. It
                                    // is a reference, so the assignments below still show in the
                                    // list.
                                    records.Add(sData);
                                }
                                // A non-working day row gets only its DayTitle. Show flags,
                                // presence, leave, files and status all stay unset.
                                if (record.IsNonWorkingDay)
                                {
                                    sRecord.DayTitle = record.DayTitle;
                                }
                                else
                                {
                                    // ShowInReport stores the numeric value of Show, which the
                                    // next lines also test directly.
                                    sRecord.ShowInReport = (int)record.Show;
                                    sRecord.TitleForSection = record.GetTitleForSectionInfo(CalculationProcessFlags.IsMonthly | CalculationProcessFlags.IsDiagram);
                                    // TitleForSummary is true only when Show casts to 1 or 2. Any
                                    // other value, such as 0 or 3, gives false.
                                    sRecord.TitleForSummary = (int)record.Show == 1 || (int)record.Show == 2;
                                    if (record.Presence != null)
                                    {
                                        sRecord.OutPresence = record.Presence.GetTitle();
                                    }
                                    if (record.OfficialLeave != null)
                                    {
                                        // The excuse title comes from the employee-level result's
                                        // ExcuseComment, not from the day record. Every leave day
                                        // within one result therefore gets the same title.
                                        sRecord.ExcuseTitle = validRes.ExcuseComment.GetTitle();
                                        // IsLine1Dotted of the source day record decides between
                                        // the real time and colour and the plain time title.
                                        if (record.IsLine1Dotted)
                                        {
                                            sRecord.ExcuseTime = record.OfficialLeave.GetRealTimeTitle();
                                            sRecord.ExcuseTimeColor = record.OfficialLeave.GetRealEffectLocationColor();
                                        }
                                        else
                                        {
                                            // On this path ExcuseTimeColor is left unset.
                                            sRecord.ExcuseTime = record.OfficialLeave.GetTimeTitle();
                                        }
                                    }
                                    // When DataFiles is null or empty, the row's DataFiles stays
                                    // unset rather than becoming an empty array.
                                    if (record.DataFiles != null)
                                    {
                                        if (record.DataFiles.Any())
                                        {
                                            // The array is sized to the file count and filled by
                                            // index, so the files keep their source order. With
                                            // three files, indexes 0, 1 and 2 are copied, and the
                                            // loop stops when sCount reaches 3.
                                            DtoNewEmployeeWorkDataDataFileSummaryInfo[] sData = new DtoNewEmployeeWorkDataDataFileSummaryInfo[(int)record.DataFiles.Count()];
                                            int sCount = 0;
                                            while (sCount < (int)record.DataFiles.Count())
                                            {
                                                var sIndex = sCount;
                                                DtoNewEmployeeWorkDataDataFileSummaryInfo sFile = new DtoNewEmployeeWorkDataDataFileSummaryInfo();
                                                sFile.FileTitle = record.DataFiles[sCount].FileTitle;
                                                sFile.StartTime = record.DataFiles[sCount].StartTime;
                                                sFile.DataAndDeviceColor = (int)record.DataFiles[sCount].DataAndDeviceColor;
                                                sData[sIndex] = sFile;
                                                sCount += 1;
                                            }
                                            sRecord.DataFiles = sData;
                                        }
                                    }
                                   // DayStatus is nullable. When it is null, neither the title and
                                   // colours nor DayStatusCode are set.
                                   var dayStatus = record.DayStatus;
                                    if (dayStatus != null)
                                    {
                                        dayStatus = record.DayStatus;
                                        // The title and the three colours are filled only when the
                                        // status differs from the Null member. The Null member
                                        // stores only its numeric code.
                                        if (dayStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.Null)
                                        {
                                            // Title and the three colours are all read from the
                                            // same status value. The text colour is stored as its
                                            // numeric value.
                                            sRecord.DayStatus = record.DayStatus.GetTitle();
                                            sRecord.DayStatusFirstColor = record.DayStatus.GetColorOne();
                                            sRecord.DayStatusBackColor = record.DayStatus.GetColorTwo();
                                            sRecord.DayStatusTextColor = (int)record.DayStatus.Value.GetColorThree();
                                        }
                                        else
                                        {
                                            var sdailyRecord = sRecord;
                                            dayStatus = record.DayStatus;
                                            // Reading Value is safe here because the enclosing
                                            // check has already ruled out null.
                                            sdailyRecord.DayStatusCode = (int)dayStatus.Value;
                                        }
                                    }
                                }
                            }
                            info.DailyRecords = records;
                        }
                        result.Add(info);
                    }
                }
            }
            // Hourly results are mapped the same way as daily ones, except that official leave and
            // day status are not copied into their rows.
            var resHourly = calRes.ValidHourlyData;
            if (resHourly != null)
            {
                if (resHourly.Any())
                {

                    foreach (var validRes in resHourly)
                    {
                        var info = new DtoNewEmployeeWorkDataSummaryInfo();
                        info.Emp_No = validRes.EmployeeNumber;
                        info.Emp_Name = validRes.EmployeeNumberInfo;
                        if (validRes.IsDateIntervalCalculation)
                        {
                            var records = new List<DtoNewEmployeeWorkDataDaySummaryInfo>();
                            // Same inclusive, date-only walk as for daily interval results, one
                            // row per day with a shared DayOfCalculationIndex.
                            for (PersianDateTime currDate = startDate.Date; currDate <= endDate.Date; currDate = currDate.AddDays(1))
                            {
                                var sRecord = new DtoNewEmployeeWorkDataDaySummaryInfo();
                                sRecord.WorkingDate = currDate.Date;
                                sRecord.DayOfCalculationIndex = validRes.DayOfCalculationIndex;
                                var sData = sRecord;
                                records.Add(sData);
                            }
                            info.DailyRecords = records;
                        }
                        else
                        {
                            var dailyRecords = validRes.DailyRecords;
                            var records = new List<DtoNewEmployeeWorkDataDaySummaryInfo>();
                            foreach (var record in dailyRecords)
                            {
                                var sRecord = new DtoNewEmployeeWorkDataDaySummaryInfo();
                                sRecord.WorkingDate = record.WorkingDate.Date;
                                
                                    var sData = sRecord;
                                    // As in the daily branch, the row is in the list before its
                                    // fields are filled.
                                    records.Add(sData);
                                    if (record.IsNonWorkingDay)
                                    {
                                        sRecord.DayTitle = record.DayTitle;
                                    }
                                    else
                                    {
                                        sRecord.ShowInReport = (int)record.Show;
                                        sRecord.TitleForSection = record.GetTitleForSectionInfo(CalculationProcessFlags.IsMonthly|CalculationProcessFlags.IsDiagram);
                                        sRecord.TitleForSummary = (int)record.Show == 1 || (int)record.Show == 2;
                                        if (record.Presence != null)
                                        {
                                            sRecord.OutPresence = record.Presence.GetTitle();
                                        }
                                        if (record.DataFiles != null)
                                        {
                                            if (record.DataFiles.Any())
                                            {
                                                // Files are copied by index into an array of the
                                                // same length, keeping their source order.
                                                DtoNewEmployeeWorkDataDataFileSummaryInfo[] sFiles = new DtoNewEmployeeWorkDataDataFileSummaryInfo[(int)record.DataFiles.Count()];
                                                int sCount = 0;
                                                while (sCount < (int)record.DataFiles.Count())
                                                {
                                                    var sIndex = sCount;
                                                    DtoNewEmployeeWorkDataDataFileSummaryInfo sFile = new DtoNewEmployeeWorkDataDataFileSummaryInfo();
                                                    sFile.FileTitle = record.DataFiles[sCount].FileTitle;
                                                    sFile.StartTime = record.DataFiles[sCount].StartTime;
                                                    sFile.DataAndDeviceColor = (int)record.DataFiles[sCount].DataAndDeviceColor;
                                                    sFiles[sIndex] = sFile;
                                                    sCount += 1;
                                                }
                                                sRecord.DataFiles = sFiles;
                                            }
                                        }
                                    }
                                
                            }
                            info.DailyRecords = records;
                        }

                        result.Add(info);
                    }
                }
            }
            // Both components are built with this component's current request, configurations and
            // stack-trace request.
            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(this.SystemCurrentRequest, this.GenaralConfigurations, this.StackTraceRequest);
            NewDalnoroSectionComponent sectionComponent = new NewDalnoroSectionComponent(this.SystemCurrentRequest, this.GenaralConfigurations, this.StackTraceRequest);

            foreach (DtoNewEmployeeWorkDataSummaryInfo it in result)
            {
                // The caches are queried once per entry, and the first match is used. A missing
                // match leaves the entry's values as they are.
                EmployeeCache empInfo = employeeComponent.ListEmployeeCaches(row => row.Emp_No == it.Emp_No).FirstOrDefault();
                // Sections are matched on the entry's Sec_No. Only the name is copied from a
                // match, taken from the cache's Sec_Na.
                SectionCache secInfo = sectionComponent.QuerySectionCache(row => row.Sec_No == it.Sec_No).FirstOrDefault();
                if (empInfo != null)
                {
                    it.Emp_No = empInfo.Emp_No;
                    // The cached employee name replaces the EmployeeNumberInfo value. Emp_No is
                    // rewritten with the same value it was matched on.
                    it.Emp_Name = empInfo.Emp_Name;
                }

                if (secInfo != null)
                {
                    it.Sec_Name = secInfo.Sec_Na;
                }
            }
            // Entries whose cache lookups found nothing are still returned, carrying their
            // calculated values.
            return result;
        }
    }
}
