/*
 * Pairs an hourly employee's raw time entries across days. Each employee's work data is copied
 * into a private HourlyPairingUnit snapshot and walked day by day, so that a day with an odd
 * number of entries takes the first entry of the next day that has any; the per-day lists are then
 * written back to the work data. All public entry points share one private pipeline of
 * GetPairedData, then pairDataIndex, then SetPairedData, with one get and one set overload per
 * work-data type. Days form two sequences, in-interval days and days after the interval, and a
 * position moves from the last in-interval day to the first after-interval day. An exception is
 * logged with the employee number and recorded on that employee as DataFilePairingProcessError
 * instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using MD.PersianDateTime;
using Singletons;
namespace Dalnoro.Business.Shared.Logic
{
    public class DataFilePairingUnitHourly
    {
        #region CalculationProcess
        /// <summary>
        /// Runs the pipeline only when CheckBeforeCalculateData returns false. The three steps must
        /// run in this order: pairDataIndex rebuilds DataFilesP on the snapshot that GetPairedData
        /// built, and SetPairedData copies that result back.
        /// </summary>
        public static void ProcessDataFile(NewCalculationHourlyEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (!employeeWorkData.CheckBeforeCalculateData())
                {
                    var pairResult = GetPairedData(employeeWorkData);
                    pairDataIndex(pairResult);
                    SetPairedData(pairResult, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                long employeeNumber = employeeWorkData.GetEmployeeNumber();
                ex.WriteToTraceListener("Error On Calculation Data Preprocess", new KeyValuePair<string, string>("Employee Number", employeeNumber.ToString()));
                employeeWorkData.SetCalculationProcessErrors(CalculationProcessErrors.DataFilePairingProcessError);
            }
        }

        /// <summary>
        /// Each item goes through the single-item overload, whose catch keeps one employee's
        /// failure from stopping the rest of the array.
        /// </summary>
        public static void ProcessDataFile(NewCalculationHourlyEmployeeWorkData[] items)
        {
            foreach (NewCalculationHourlyEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }

        /// <summary>
        /// Same pipeline as the NewCalculationHourlyEmployeeWorkData overload, for
        /// CalculationHourlyEmployeeWorkData; here the employee number in the log is an int.
        /// </summary>
        public static void ProcessDataFile(CalculationHourlyEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (!employeeWorkData.CheckBeforeCalculateData())
                {
                    var pairResult = GetPairedData(employeeWorkData);
                    pairDataIndex(pairResult);
                    SetPairedData(pairResult, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                int employeeNumber = employeeWorkData.GetEmployeeNumber();
                ex.WriteToTraceListener("Error On Calculation Data Preprocess", new KeyValuePair<string, string>("Employee Number", employeeNumber.ToString()));
                employeeWorkData.SetCalculationProcessErrors(CalculationProcessErrors.DataFilePairingProcessError);
            }
        }

        /// <summary>
        /// Each item is handled by the single-item overload above, so failures are recorded per
        /// employee.
        /// </summary>
        public static void ProcessDataFile(CalculationHourlyEmployeeWorkData[] items)
        {
            foreach (CalculationHourlyEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }
        #endregion

        #region Self
        /// <summary>
        /// Same pipeline for SelfDataOrganizerHourlyEmployeeWorkData, with the same logging and
        /// error flag on failure.
        /// </summary>
        public static void ProcessDataFile(SelfDataOrganizerHourlyEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (!employeeWorkData.CheckBeforeCalculateData())
                {
                    var pairResult = GetPairedData(employeeWorkData);
                    pairDataIndex(pairResult);
                    SetPairedData(pairResult, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                int employeeNumber = employeeWorkData.GetEmployeeNumber();
                ex.WriteToTraceListener("Error On Calculation Data Preprocess", new KeyValuePair<string, string>("Employee Number", employeeNumber.ToString()));
                employeeWorkData.SetCalculationProcessErrors(CalculationProcessErrors.DataFilePairingProcessError);
            }
        }

        /// <summary>
        /// Each item is handled by the single-item overload above, so failures are recorded per
        /// employee.
        /// </summary>
        public static void ProcessDataFile(SelfDataOrganizerHourlyEmployeeWorkData[] items)
        {
            foreach (SelfDataOrganizerHourlyEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }
        #endregion


        #region Private


        /// <summary>
        /// Copies the work data into a fresh snapshot. Each day's files are wrapped in
        /// DataFileAdapter, a null file list becomes an empty array, and a sequence with zero days
        /// leaves its snapshot array null.
        /// </summary>
        private static HourlyPairingUnit GetPairedData(NewCalculationHourlyEmployeeWorkData cehewd)
        {
            // FillDatePersian must run first because each in-interval day's DatePersian is copied
            // below, and SetPairedData later uses it as the key for writing results back.
            cehewd.FillDatePersian();
            var inIntervalData = new List<PairedDayInfo>();
            var afterIntervalData = new List<AfterIntervalDayInfo>();

            HourlyPairingUnit result = new HourlyPairingUnit()
                                      {
                                          ParamFile = new FileParameters()
                                      };
            // Without workday parameters, Fard_AbsntPartTime stays false, which lets
            // StandardDayPlaceCalculate borrow an entry from a later day.
            if (cehewd.WorkdayParamData != null)
            {
                result.ParamFile.Fard_AbsntPartTime = cehewd.WorkdayParamData.Fard_AbsntPartTime;
            }
            if (cehewd.GetAfterIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetAfterIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetAfterIntervalInfo(i);

                    var pairAfterItem = new AfterIntervalDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate
                    };
                    // After-interval days get only their raw DataFiles, because they are read only
                    // as a source for a borrowed entry and never receive a personalized list.
                    pairAfterItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    afterIntervalData.Add(pairAfterItem);
                }
                result.AfterIntervalInfo = afterIntervalData.ToArray();
            }

            if (cehewd.GetInIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetInIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetInIntervalInfo(i);
                    var pairInItem = new PairedDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate,
                        DatePersian = curItem.DatePersian
                    };
                    // DataFilesP starts as the day's existing personalized files. pairDataIndex
                    // overwrites it only for the days it reaches, so any other day writes back its
                    // earlier personalized list unchanged.
                    pairInItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    pairInItem.DataFilesP = curItem.PersonalizedDataFiles == null ? new DataFileAdapter[0] : curItem.PersonalizedDataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    inIntervalData.Add(pairInItem);
                }
                result.InIntervalInfo = inIntervalData.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Writes each in-interval day's DataFilesP back under the integer form of its Persian
        /// date, converting adapters to NewCalculationDataFileInfo; a null DataFilesP is written as
        /// an empty array.
        /// </summary>
        private static void SetPairedData(HourlyPairingUnit pairResult, NewCalculationHourlyEmployeeWorkData cehewd)
        {
            if (pairResult.InIntervalInfo.IsCollectionNotNullOrEmpty())
            {
                foreach (PairedDayInfo item in pairResult.InIntervalInfo)
                {
                    cehewd.SetOutIntervalDataFile(item.DatePersian.ToInt(), item.DataFilesP == null ? new NewCalculationDataFileInfo[0] : item.DataFilesP.Select(x => x.ToNewCalculationDataFileInfo()).ToArray());
                }
            }
            // Errors gathered on the snapshot are copied onto the work data one by one, in the
            // order they were added.
            if (pairResult.HasErrors)
            {
                foreach (CalculationProcessErrors error in pairResult.GetErrors())
                {
                    cehewd.SetCalculationProcessErrors(error);
                }
            }
            // FinalizeDataFilePair runs after the per-day files, the errors and the parse flag
            // have all been set on the work data.
            cehewd.SetIsPasrsTimeFile(pairResult.HasError);
            cehewd.FinalizeDataFilePair();
        }

        /// <summary>
        /// Same snapshot construction as the NewCalculationHourlyEmployeeWorkData overload, reading
        /// from CalculationHourlyEmployeeWorkData.
        /// </summary>
        private static HourlyPairingUnit GetPairedData(CalculationHourlyEmployeeWorkData cehewd)
        {
            cehewd.FillDatePersian();
            var inIntervalData = new List<PairedDayInfo>();
            var afterIntervalData = new List<AfterIntervalDayInfo>();

            HourlyPairingUnit result = new HourlyPairingUnit()
            {
                ParamFile = new FileParameters()
            };
            if (cehewd.WorkdayParamData != null)
            {
                result.ParamFile.Fard_AbsntPartTime = cehewd.WorkdayParamData.Fard_AbsntPartTime;
            }
            if (cehewd.GetAfterIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetAfterIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetAfterIntervalInfo(i);

                    var pairAfterItem = new AfterIntervalDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate
                    };
                    pairAfterItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    afterIntervalData.Add(pairAfterItem);
                }
                result.AfterIntervalInfo = afterIntervalData.ToArray();
            }

            if (cehewd.GetInIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetInIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetInIntervalInfo(i);
                    var pairInItem = new PairedDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate,
                        DatePersian = curItem.DatePersian
                    };
                    pairInItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    pairInItem.DataFilesP = curItem.PersonalizedDataFiles == null ? new DataFileAdapter[0] : curItem.PersonalizedDataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    inIntervalData.Add(pairInItem);
                }
                result.InIntervalInfo = inIntervalData.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Same write-back as the NewCalculationHourlyEmployeeWorkData overload, converting each
        /// adapter with ToCalculationDataFileInfo.
        /// </summary>
        private static void SetPairedData(HourlyPairingUnit pairResult, CalculationHourlyEmployeeWorkData cehewd)
        {
            if (pairResult.InIntervalInfo.IsCollectionNotNullOrEmpty())
            {
                foreach (PairedDayInfo item in pairResult.InIntervalInfo)
                {
                    cehewd.SetOutIntervalDataFile(item.DatePersian.ToInt(), item.DataFilesP == null ? new CalculationDataFileInfo[0] : item.DataFilesP.Select(x => x.ToCalculationDataFileInfo()).ToArray());
                }
            }
            if (pairResult.HasErrors)
            {
                foreach (CalculationProcessErrors error in pairResult.GetErrors())
                {
                    cehewd.SetCalculationProcessErrors(error);
                }
            }
            cehewd.SetIsPasrsTimeFile(pairResult.HasError);
            cehewd.FinalizeDataFilePair();
        }

        /// <summary>
        /// Same snapshot construction as the other overloads, reading from
        /// SelfDataOrganizerHourlyEmployeeWorkData.
        /// </summary>
        private static HourlyPairingUnit GetPairedData(SelfDataOrganizerHourlyEmployeeWorkData cehewd)
        {
            cehewd.FillDatePersian();
            var inIntervalData = new List<PairedDayInfo>();
            var afterIntervalData = new List<AfterIntervalDayInfo>();

            HourlyPairingUnit result = new HourlyPairingUnit()
            {
                ParamFile = new FileParameters()
            };
            if (cehewd.WorkdayParamData != null)
            {
                result.ParamFile.Fard_AbsntPartTime = cehewd.WorkdayParamData.Fard_AbsntPartTime;
            }
            if (cehewd.GetAfterIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetAfterIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetAfterIntervalInfo(i);

                    var pairAfterItem = new AfterIntervalDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate
                    };
                    pairAfterItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    afterIntervalData.Add(pairAfterItem);
                }
                result.AfterIntervalInfo = afterIntervalData.ToArray();
            }

            if (cehewd.GetInIntervalInfoCount() > TimeCalculationConstValue.ZERO)
            {
                for (int count = cehewd.GetInIntervalInfoCount(), i = 0; i < count; i++)
                {
                    var curItem = cehewd.GetInIntervalInfo(i);
                    var pairInItem = new PairedDayInfo()
                    {
                        HasError = curItem.HasCalculationProcessFlag(CalculationProcessFlags.DataFileError),
                        NotEmployeeInThisDate = curItem.NotEmployeeInThisDate,
                        DatePersian = curItem.DatePersian
                    };
                    pairInItem.DataFiles = curItem.DataFiles == null ? new DataFileAdapter[0] : curItem.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    pairInItem.DataFilesP = curItem.PersonalizedDataFiles == null ? new DataFileAdapter[0] : curItem.PersonalizedDataFiles.Select(x => new DataFileAdapter(x)).ToArray();

                    inIntervalData.Add(pairInItem);
                }
                result.InIntervalInfo = inIntervalData.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Same write-back as the other overloads, converting each adapter with
        /// ToSelfDataOrganizerDataFileInfo.
        /// </summary>
        private static void SetPairedData(HourlyPairingUnit pairResult, SelfDataOrganizerHourlyEmployeeWorkData cehewd)
        {
            if (pairResult.InIntervalInfo.IsCollectionNotNullOrEmpty())
            {
                foreach (PairedDayInfo item in pairResult.InIntervalInfo)
                {
                    cehewd.SetOutIntervalDataFile(item.DatePersian.ToInt(), item.DataFilesP == null ? new SelfDataOrganizerDataFileInfo[0] : item.DataFilesP.Select(x => x.ToSelfDataOrganizerDataFileInfo()).ToArray());
                }
            }
            if (pairResult.HasErrors)
            {
                foreach (CalculationProcessErrors error in pairResult.GetErrors())
                {
                    cehewd.SetCalculationProcessErrors(error);
                }
            }
            cehewd.SetIsPasrsTimeFile(pairResult.HasError);
            cehewd.FinalizeDataFilePair();
        }

        /// <summary>
        /// Walks the in-interval days in order and rebuilds DataFilesP for each employed day it
        /// reaches, recording each reached index in CalculationIndexesFromMonthStart. The previous
        /// day's personalized list is passed as excludedFiles for the next day, so an entry moved
        /// onto the earlier day is filtered out of the later day by List.Contains.
        /// </summary>
        private static void pairDataIndex(HourlyPairingUnit pairResult)
        {
            List<DataFileAdapter> validFiles = new List<DataFileAdapter>();
            List<int> pairIndexes = new List<int>();

            int i = TimeCalculationConstValue.ZERO;
            int count = pairResult.GetInIntervalCount();
            // Index 0 is read before count is checked, so the snapshot is expected to hold at
            // least one in-interval day; otherwise the exception is caught by ProcessDataFile.
            var out1 = pairResult.InIntervalInfo[i];
            // Leading days on which the person was not an employee are skipped, but their indexes
            // are still recorded. If every day is such a day, the method stops with those indexes
            // and leaves every DataFilesP unchanged.
            while (out1.NotEmployeeInThisDate)
            {
                pairIndexes.Add(i);
                i += TimeCalculationConstValue.ONE;
                if (i >= count)
                {
                    pairResult.CalculationIndexesFromMonthStart = pairIndexes.ToArray();
                    return;
                }
                out1 = pairResult.InIntervalInfo[i];
            }

            // Only when the very first in-interval day is an employed day are its leading enabled
            // entries collected, stopping at the first disabled one. For example, [A on, B on, C
            // off, D on] gives [A, B], and the day's personalized list is then built from C and D
            // only.
            if (i == TimeCalculationConstValue.ZERO)
            {
                var tfik1 = pairResult.InIntervalInfo[i];
                if (tfik1.DataFiles != null)
                {
                    foreach (var item in tfik1.DataFiles)
                    {
                        if (!item.IsEnabled) break;
                        validFiles.Add(item);
                    }
                }

            }

            // validFiles is replaced by this day's personalized list, which may end with an entry
            // borrowed from a later day, and becomes the excluded set for the next day processed.
            var out1SDP = GetDayFileSet(pairResult, i, validFiles);
            out1.DataFilesP = out1SDP.PersonalizedDataFiles.ToArray();
            var lastOut = out1SDP.LastPlace;
            validFiles = out1SDP.PersonalizedDataFiles;
            pairIndexes.Add(i);

            // Continues while the next position is still an in-interval day; reaching the
            // after-interval days or TimeUndefined ends the walk. When an entry was borrowed,
            // LastPlace is the lending day itself, so empty days skipped over are neither
            // processed nor added to pairIndexes.
            while (lastOut.DayPlace == CalculationDayPlaceEnumeration.InOut)
            {
                var ps2 = pairResult.InIntervalInfo[lastOut.PlaceIndex];
                pairIndexes.Add(lastOut.PlaceIndex);

                // A non-employed day keeps its DataFilesP, and validFiles is carried over
                // unchanged to the following day.
                if (!ps2.NotEmployeeInThisDate)
                {
                    var out2SDP = GetDayFileSet(pairResult, lastOut.PlaceIndex, validFiles);
                    ps2.DataFilesP = out2SDP.PersonalizedDataFiles.ToArray();
                    validFiles = out2SDP.PersonalizedDataFiles;
                    lastOut = out2SDP.LastPlace;
                }
                else
                {
                    lastOut = pairResult.GetNextPosition(lastOut);
                }
            }
            pairResult.CalculationIndexesFromMonthStart = pairIndexes.ToArray();
        }

        /// <summary>
        /// Builds one day's personalized list from its DataFiles minus excludedFiles, keeping their
        /// order, and lets StandardDayPlaceCalculate append a borrowed entry to that same list.
        /// LastPlace tells pairDataIndex where to continue.
        /// </summary>
        private static DayFileSet GetDayFileSet(HourlyPairingUnit pairResult, int index, List<DataFileAdapter> excludedFiles)
        {
            DayFileSet result = new DayFileSet();
            List<DataFileAdapter> dayFiles = new List<DataFileAdapter>();
            // A null list is treated as nothing excluded.
            if (excludedFiles == null)
            {
                excludedFiles = new List<DataFileAdapter>();
            }
            var day = pairResult.InIntervalInfo[index];
            if (day.DataFiles != null)
            {
                dayFiles.AddRange(day.DataFiles.Where(x => !excludedFiles.Contains(x)));
            }
            CalculationDayPositionInfo position = new CalculationDayPositionInfo();
            position.SetPlaceIndex(index);
            position.SetDayPlace(CalculationDayPlaceEnumeration.InOut);
            CalculationDayPositionInfo lastPlace = StandardDayPlaceCalculate(pairResult, position, dayFiles);
            result.LastPlace = lastPlace;
            result.PersonalizedDataFiles = dayFiles;
            return result;
        }

        /// <summary>
        /// Returns the position after the given day, unless the day's list has an odd count. In
        /// that case it searches forward for the first in-interval or after-interval day with any
        /// entries, appends that day's first entry to the list, and returns that day's position.
        /// </summary>
        private static CalculationDayPositionInfo StandardDayPlaceCalculate(HourlyPairingUnit pairResult, CalculationDayPositionInfo position, List<DataFileAdapter> lastPlacePersonalizedFiles)
        {
            CalculationDayPositionInfo result = pairResult.GetNextPosition(position);

            // An even count, including zero, means every entry already has a partner, so nothing
            // is borrowed.
            if (lastPlacePersonalizedFiles.Count % TimeCalculationConstValue.TWO == TimeCalculationConstValue.ZERO) return result;
            // With Fard_AbsntPartTime set, an odd day keeps its odd count and nothing is borrowed.
            if (pairResult.ParamFile.Fard_AbsntPartTime) return result;

            CalculationDayPositionInfo current;
            DataFileAdapter[] nextTraffics;
            while (true)
            {
                current = result;
                // Running past the end of both sequences, or reaching a position GetNextPosition
                // could not fill, ends the search with no entry borrowed and the list left odd.
                if (current.DayPlace == default(CalculationDayPlaceEnumeration) || current.DayPlace == CalculationDayPlaceEnumeration.TimeUndefined) return result;

                nextTraffics = new DataFileAdapter[0];
                switch (current.DayPlace)
                {
                    case CalculationDayPlaceEnumeration.InOut:
                        nextTraffics = pairResult.InIntervalInfo[current.PlaceIndex].DataFiles;
                        break;
                    case CalculationDayPlaceEnumeration.OutAfter:
                        nextTraffics = pairResult.AfterIntervalInfo[current.PlaceIndex].DataFiles;
                        break;
                }
                // A day with a null or empty entry list is passed over and the search moves one
                // position forward.
                if (nextTraffics != null && nextTraffics.Any())
                {
                    break;
                }
                result = pairResult.GetNextPosition(current);
            }

            // Counts days from the odd day to the lending day. For example, from in-interval day 5
            // to day 7 it is 2, and with 30 in-interval days, from day 28 to after-interval day 0
            // it is 0 + (30 - 28) = 2.
            int dayDistance = pairResult.GetDayDistance(position, current);
            DataFileAdapter firstTraffic = nextTraffics.First();
            // The borrowed entry's FileId is shifted by 1440 for each day of distance, so FileId
            // 30 borrowed from the next day becomes 1470. The sum is cast to short, so it must
            // stay at or below 32767 to keep its value.
            firstTraffic.FileId = (short)(1440 * dayDistance + firstTraffic.FileId);
            // CalculationCode takes the same shifted value, and only the lending day's first entry
            // is appended.
            firstTraffic.CalculationCode = firstTraffic.FileId;
            lastPlacePersonalizedFiles.Add(firstTraffic);

            return result;
        }

        /// <summary>
        /// Per-employee snapshot shared by the pairing steps: the two day sequences, the part-time
        /// parameter, the reached indexes and the error state. Positions are DayPlace and
        /// PlaceIndex pairs, advanced by GetNextPosition and measured by GetDayDistance.
        /// </summary>
        private sealed class HourlyPairingUnit
        {
            private FileParameters paramFile;

            public FileParameters ParamFile
            {
                get { return paramFile; }
                set { paramFile = value; }
            }

            private PairedDayInfo[] inIntervalInfo;

            public PairedDayInfo[] InIntervalInfo
            {
                get { return inIntervalInfo; }
                set { inIntervalInfo = value; }
            }

            private AfterIntervalDayInfo[] afterIntervalInfo;

            public AfterIntervalDayInfo[] AfterIntervalInfo
            {
                get { return afterIntervalInfo; }
                set { afterIntervalInfo = value; }
            }

            /// <summary>
            /// Returns 0 when no in-interval days were loaded.
            /// </summary>
            public int GetInIntervalCount()
            {
                return (InIntervalInfo == null ? TimeCalculationConstValue.ZERO : InIntervalInfo.Length);
            }

            /// <summary>
            /// Filled by pairDataIndex with every in-interval index it reached, including
            /// non-employed days it stepped through.
            /// </summary>
            private int[] calculationIndexesFromMonthStart;

            public int[] CalculationIndexesFromMonthStart
            {
                get { return calculationIndexesFromMonthStart; }
                set { calculationIndexesFromMonthStart = value; }
            }
            /// <summary>
            /// Steps one day forward. With 3 in-interval and 2 after-interval days, (InOut, 2) goes
            /// to (OutAfter, 0), then (OutAfter, 1), then TimeUndefined. An out-of-range index, or
            /// any other DayPlace, returns a new position that is never set, so callers see its
            /// default values.
            /// </summary>
            public CalculationDayPositionInfo GetNextPosition(CalculationDayPositionInfo position)
            {
                CalculationDayPositionInfo result = new CalculationDayPositionInfo();

                int pIndex = position.PlaceIndex;
                int pPlus = pIndex + TimeCalculationConstValue.ONE;
                var pPlace = position.DayPlace;
                switch (pPlace)
                {
                    case CalculationDayPlaceEnumeration.InOut:
                        if (IsValidInIntervalIndex(pIndex))
                        {
                            if (pPlus < InIntervalInfo.Length)
                            {
                                result.SetDayPlace(CalculationDayPlaceEnumeration.InOut);
                                result.SetPlaceIndex(pPlus);
                            }
                            else
                            {
                                // OutAfter is produced only when AfterIntervalInfo has items, and
                                // IsValidAfterIntervalIndex depends on this because it reads
                                // Length directly.
                                if (AfterIntervalInfo != null && AfterIntervalInfo.Any())
                                {
                                    result.SetDayPlace(CalculationDayPlaceEnumeration.OutAfter);
                                    result.SetPlaceIndex(TimeCalculationConstValue.ZERO);
                                }
                                else
                                {
                                    result.SetDayPlace(CalculationDayPlaceEnumeration.TimeUndefined);
                                }
                            }
                        }
                        break;
                    case CalculationDayPlaceEnumeration.OutAfter:
                        if (IsValidAfterIntervalIndex(pIndex))
                        {
                            if (pPlus < AfterIntervalInfo.Length)
                            {
                                result.SetDayPlace(CalculationDayPlaceEnumeration.OutAfter);
                                result.SetPlaceIndex(pPlus);
                            }
                            else
                            {
                                result.SetDayPlace(CalculationDayPlaceEnumeration.TimeUndefined);
                            }
                        }
                        break;
                }
                return result;
            }

            /// <summary>
            /// Counts days between two positions, treating after-interval day k as in-interval
            /// count plus k. When the after-interval position comes first, or the second position
            /// is TimeUndefined, the call recurses with the arguments swapped. TimeUndefined as the
            /// first argument matches no case, so that pair gives 0, as do null positions.
            /// </summary>
            public int GetDayDistance(CalculationDayPositionInfo first, CalculationDayPositionInfo second)
            {
                if (first == null || second == null)
                {
                    return TimeCalculationConstValue.ZERO;
                }

                int pListPlaceBefore = TimeCalculationConstValue.ZERO;
                switch (first.DayPlace)
                {
                    case CalculationDayPlaceEnumeration.InOut:
                        switch (second.DayPlace)
                        {
                            case CalculationDayPlaceEnumeration.TimeUndefined:
                                pListPlaceBefore = GetDayDistance(second, first);
                                break;
                            case CalculationDayPlaceEnumeration.InOut:
                                pListPlaceBefore = System.Math.Abs(first.PlaceIndex - second.PlaceIndex);
                                break;
                            case CalculationDayPlaceEnumeration.OutAfter:
                                // With 30 in-interval days, from in-interval index 28 to
                                // after-interval index 1 the distance is 1 + (30 - 28) = 3.
                                pListPlaceBefore = (second.PlaceIndex + (GetInIntervalCount() - first.PlaceIndex));
                                break;
                        }
                        break;
                    case CalculationDayPlaceEnumeration.OutAfter:
                        switch (second.DayPlace)
                        {
                            case CalculationDayPlaceEnumeration.TimeUndefined:
                                pListPlaceBefore = GetDayDistance(second, first);
                                break;
                            case CalculationDayPlaceEnumeration.InOut:
                                pListPlaceBefore = GetDayDistance(second, first);
                                break;
                            case CalculationDayPlaceEnumeration.OutAfter:
                                pListPlaceBefore = System.Math.Abs(first.PlaceIndex - second.PlaceIndex);
                                break;
                        }
                        break;
                }
                return pListPlaceBefore;
            }

            /// <summary>
            /// True only for 0 &lt;= index &lt; Length.
            /// </summary>
            private bool IsValidInIntervalIndex(int index)
            {
                if (index < InIntervalInfo.Length)
                {
                    return index >= TimeCalculationConstValue.ZERO;
                }
                return false;
            }

            private bool IsValidAfterIntervalIndex(int index)
            {
                if (index < AfterIntervalInfo.Length)
                {
                    return index >= TimeCalculationConstValue.ZERO;
                }
                return false;
            }

            private bool hasError;

            public bool HasError
            {
                get { return hasError; }
                set { hasError = value; }
            }

            /// <summary>
            /// Created on the first AddError call, so it stays null until an error is added; this
            /// is why GetErrors is read only behind HasErrors.
            /// </summary>
            private List<CalculationProcessErrors> errors;
            public void AddError(CalculationProcessErrors error)
            {
                if (errors == null) errors = new List<CalculationProcessErrors>();
                errors.Add(error);
            }
            public bool HasErrors
            {
                get
                {
                    return errors.IsCollectionNotNullOrEmpty();
                }
            }

            public CalculationProcessErrors[] GetErrors()
            {
                return errors.ToArray();
            }
        }

        /// <summary>
        /// One in-interval day. DataFiles holds the raw entries read in, and DataFilesP holds the
        /// personalized list that pairDataIndex rebuilds and SetPairedData writes back under
        /// DatePersian.
        /// </summary>
        private sealed class PairedDayInfo
        {
            private PersianDateTime datePersian;

            public PersianDateTime DatePersian
            {
                get { return datePersian; }
                set { datePersian = value; }
            }

            private DataFileAdapter[] dataFiles;

            public DataFileAdapter[] DataFiles
            {
                get { return dataFiles; }
                set { dataFiles = value; }
            }

            private DataFileAdapter[] dataFilesP;

            public DataFileAdapter[] DataFilesP
            {
                get { return dataFilesP; }
                set { dataFilesP = value; }
            }

            private bool hasError;

            public bool HasError
            {
                get { return hasError; }
                set { hasError = value; }
            }

            private bool notEmployeeInThisDate;

            public bool NotEmployeeInThisDate
            {
                get { return notEmployeeInThisDate; }
                set { notEmployeeInThisDate = value; }
            }
        }

        /// <summary>
        /// One day after the interval. Only its DataFiles are read, as a source for an entry
        /// borrowed by an odd in-interval day whose forward search passes the last in-interval day.
        /// </summary>
        private sealed class AfterIntervalDayInfo
        {
            private DataFileAdapter[] dataFiles;

            public DataFileAdapter[] DataFiles
            {
                get { return dataFiles; }
                set { dataFiles = value; }
            }

            private bool hasError;

            public bool HasError
            {
                get { return hasError; }
                set { hasError = value; }
            }

            private bool notEmployeeInThisDate;

            public bool NotEmployeeInThisDate
            {
                get { return notEmployeeInThisDate; }
                set { notEmployeeInThisDate = value; }
            }
        }

        /// <summary>
        /// Holds Fard_AbsntPartTime; when it is true, StandardDayPlaceCalculate leaves odd days
        /// without a borrowed entry.
        /// </summary>
        private sealed class FileParameters
        {
            private bool fardAbsntPartTime;

            public bool Fard_AbsntPartTime
            {
                get { return fardAbsntPartTime; }
                set { fardAbsntPartTime = value; }
            }
        }
        #endregion
    }
}
