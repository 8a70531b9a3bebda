/*
 * Reassigns an employee's data-file entries so that each in-interval day gets the entries that
 * belong to its own shift, including entries from following days when a shift's AddedDay carries
 * it past its start day. Each public ProcessDataFile overload copies one of three input shapes
 * into a private PairingResult through GetParamFileData, runs the shared PairInInterval walk over
 * it, and then copies the per-day results, errors and visited day indexes back with
 * ApplyPairingResult. PairInInterval moves day by day through BuildDayFileSet, which calls
 * BalanceUnpairedFiles and FindUnpairedFile when a day's set has an odd count. Before-interval,
 * in-interval and after-interval entries are treated as one run of days by PairingResult's
 * position helpers. The same DataFileAdapter objects can appear in one day's DataFiles and another
 * day's DataFilesP, and their FileId values are rewritten in place with day offsets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using ServiceShared.HelperAndUtilities;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Business.Self.Dto;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities;
using CalculationSharedDto = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.CustomRoutine;
using Singletons;

namespace Dalnoro.Business.Shared.Logic
{
    /// <summary>
    /// All members are static and keep no state between calls; each call builds and discards its
    /// own PairingResult.
    /// </summary>
    public class DataFilePairingUnit
    {
        /// <summary>
        /// Pairs one employee's data in place. An empty input is returned untouched. Any exception
        /// is logged with the employee number and becomes a DataFileProcessFaild calculation error
        /// instead of propagating, so callers see failure only through the work data's error list.
        /// </summary>
        public static void ProcessDataFile(CalculationSharedDto.NewCalculationEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (employeeWorkData.IsEmpty())
                    return;
                else
                {
                    // The three steps must run in this order: PairInInterval fills DataFilesP and
                    // CalculationIndexesFromMonthStart on the PairingResult, and
                    // ApplyPairingResult then copies them out.
                    PairingResult tmpDS = GetParamFileData(employeeWorkData);
                    PairInInterval(tmpDS);
                    ApplyPairingResult(tmpDS, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                const string errorKey = "Error On Calculation Data Preprocess";
                const string paramKey = "Employee Number";
                var empNum = employeeWorkData.EmployeeNumber;
                // The employee number is passed as a named parameter so the log entry identifies
                // whose data failed.
                EventLogUtility.WriteCriticalError(ex, errorKey, paramKey.BuildParameters(empNum.ToString()));

                // The work data is changed only inside ApplyPairingResult, so a failure during
                // loading or pairing leaves its data files as they were.
                employeeWorkData.AddCalculationError(CalculationSharedDto.CalculationProcessErrors.DataFileProcessFaild);
            }
        }

        /// <summary>
        /// Each item gets its own try/catch inside the single-item overload, so one failing
        /// employee does not stop the rest; a null array itself throws from the foreach.
        /// </summary>
        public static void ProcessDataFile(CalculationSharedDto.NewCalculationEmployeeWorkData[] items)
        {
            foreach (CalculationSharedDto.NewCalculationEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }

        /// <summary>
        /// Same flow and error handling as the NewCalculationEmployeeWorkData overload, for the
        /// CalculationEmployeeWorkData shape.
        /// </summary>
        public static void ProcessDataFile(CalculationSharedDto.CalculationEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (employeeWorkData.IsEmpty())
                    return;
                else
                {
                    PairingResult tmpDS = GetParamFileData(employeeWorkData);
                    PairInInterval(tmpDS);
                    ApplyPairingResult(tmpDS, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                const string errorKey = "Error On Calculation Data Preprocess";
                const string paramKey = "Employee Number";
                var empNum = employeeWorkData.EmployeeNumber;
                EventLogUtility.WriteCriticalError(ex, errorKey, paramKey.BuildParameters(empNum.ToString()));

                employeeWorkData.AddCalculationError(CalculationSharedDto.CalculationProcessErrors.DataFileProcessFaild);
            }
        }

        /// <summary>
        /// Per-item failures are contained by the single-item overload, as with the other array
        /// overloads.
        /// </summary>
        public static void ProcessDataFile(CalculationSharedDto.CalculationEmployeeWorkData[] items)
        {
            foreach (CalculationSharedDto.CalculationEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }

        /// <summary>
        /// Same flow and error handling as the other single-item overloads, for
        /// SelfDataOrganizerEmployeeWorkData.
        /// </summary>
        public static void ProcessDataFile(SelfDataOrganizerEmployeeWorkData employeeWorkData)
        {
            try
            {
                if (employeeWorkData.IsEmpty())
                    return;
                else
                {
                    PairingResult tmpDS = GetParamFileData(employeeWorkData);
                    PairInInterval(tmpDS);
                    ApplyPairingResult(tmpDS, employeeWorkData);
                }
            }
            catch (Exception ex)
            {
                const string errorKey = "Error On Calculation Data Preprocess";
                const string paramKey = "Employee Number";
                var empNum = employeeWorkData.EmployeeNumber;
                EventLogUtility.WriteCriticalError(ex, errorKey, paramKey.BuildParameters(empNum.ToString()));
                employeeWorkData.AddCalculationError(CalculationSharedDto.CalculationProcessErrors.DataFileProcessFaild);
            }
        }

        /// <summary>
        /// Per-item failures are contained by the single-item overload, so the loop always reaches
        /// every element.
        /// </summary>
        public static void ProcessDataFile(SelfDataOrganizerEmployeeWorkData[] items)
        {
            foreach (SelfDataOrganizerEmployeeWorkData item in items)
            {
                ProcessDataFile(item);
            }
        }

        #region Des: read param file data and day related data

        /// <summary>
        /// Copies only the fields the pairing walk reads into the private entry types, so
        /// PairInInterval runs the same way for all three input shapes. An interval array stays
        /// null when its input list is empty. DataFiles and DataFilesP are wrapped in
        /// DataFileAdapter objects; pairing edits those adapters and ApplyPairingResult converts
        /// them back to the input's data-file type.
        /// </summary>
        private static PairingResult GetParamFileData(CalculationSharedDto.NewCalculationEmployeeWorkData employeeWorkData)
        {
            Dalnoro.Common.CustomAssert.IsNotNull(employeeWorkData);

            var tmpList = new List<BeforeIntervalEntry>();
            var tmpList1 = new List<InIntervalEntry>();
            var tmpList2 = new List<AfterIntervalEntry>();
            var employeeWorkDs = new PairingResult();

            // Without a ParamFile, IsUniqueEnum keeps the enum's default value, and that value
            // decides in BalanceUnpairedFiles whether day groups or the employee-level flags below
            // are consulted.
            if (employeeWorkData.ParamFile != null)
                employeeWorkDs.IsUniqueEnum = employeeWorkData.ParamFile.Is_Unique_Enum;

            // ParamFile is always created, so BalanceUnpairedFiles reads its flags without a null
            // check; both flags stay false when the employee has no GroupParamFile.
            employeeWorkDs.ParamFile = new AbsenceFlags();

            if (employeeWorkData.GroupParamFile != null)
            {
                employeeWorkDs.ParamFile.Fard_Absnt = employeeWorkData.GroupParamFile.Fard_Absnt;
                employeeWorkDs.ParamFile.Fard_Abs_T = employeeWorkData.GroupParamFile.Fard_Abs_T;
            }

            if (employeeWorkData.BeforeIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.BeforeIntervalInfo.Count; i++)
                {
                    var tmpBeforeInterval = employeeWorkData.BeforeIntervalInfo[i];

                    // Before-interval entries carry no data files; their shift, group and work
                    // program serve only to find a shift that starts before the interval and runs
                    // into it.
                    BeforeIntervalEntry bit = new BeforeIntervalEntry { HasError = tmpBeforeInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpBeforeInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpBeforeInterval.NotEmployeeInThisDate
                    };

                    if (tmpBeforeInterval.GroupParamFile != null)
                    {
                        bit.Group = GetGroup(tmpBeforeInterval.GroupParamFile);
                    }

                    if (tmpBeforeInterval.ShiftParamFile != null)
                    {
                        bit.Shift = GetShift(tmpBeforeInterval.ShiftParamFile);
                    }

                    tmpList.Add(bit);

                }

                employeeWorkDs.BeforeIntervalInfo = tmpList.ToArray();
            }

            if (employeeWorkData.InIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.InIntervalInfo.Count; i++)
                {
                    var tmpInInterval = employeeWorkData.InIntervalInfo[i];

                    // DatePersian is kept only for in-interval days, because ApplyPairingResult
                    // writes results back by its day of month.
                    InIntervalEntry iit = new InIntervalEntry
                    {
                        HasError = tmpInInterval.HasProcessFlag(CalculationProcessFlags.Error)
                        ,
                        WorkProgramEnum = tmpInInterval.WorkProgramEnum
                        ,
                        DatePersian = tmpInInterval.DatePersian
                        ,
                        NotEmployeeInThisDate = tmpInInterval.NotEmployeeInThisDate
                    };

                    // DataFiles is the day's raw list that pairing reads and borrows from.
                    if (tmpInInterval.DataFiles != null)
                    {
                        iit.DataFiles = tmpInInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    // DataFilesP starts from the input's paired list and is overwritten only for
                    // days PairInInterval builds a set for, so skipped and error days keep their
                    // input value.
                    if (tmpInInterval.DataFilesP != null)
                    {
                        iit.DataFilesP = tmpInInterval.DataFilesP.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpInInterval.GroupParamFile != null)
                    {
                        iit.Group = GetGroup(tmpInInterval.GroupParamFile);
                    }

                    if (tmpInInterval.ShiftParamFile != null)
                    {
                        iit.Shift = GetShift(tmpInInterval.ShiftParamFile);
                    }

                    tmpList1.Add(iit);
                }

                employeeWorkDs.InIntervalInfo = tmpList1.ToArray();
            }

            if (employeeWorkData.AfterIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.AfterIntervalInfo.Count; i++)
                {
                    var tmpAfterInterval = employeeWorkData.AfterIntervalInfo[i];

                    // After-interval entries have no group and no paired list; they only supply
                    // files to shifts that start inside the interval and to balancing.
                    AfterIntervalEntry eai = new AfterIntervalEntry { HasError = tmpAfterInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpAfterInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpAfterInterval.NotEmployeeInThisDate
                    };

                    if (tmpAfterInterval.DataFiles != null)
                    {
                        eai.DataFiles = tmpAfterInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpAfterInterval.ShiftParamFile != null)
                    {
                        eai.Shift = GetShift(tmpAfterInterval.ShiftParamFile);
                    }

                    tmpList2.Add(eai);
                }

                employeeWorkDs.AfterIntervalInfo = tmpList2.ToArray();
            }

            return employeeWorkDs;
        }

        /// <summary>
        /// Same mapping as the NewCalculationEmployeeWorkData overload, for the
        /// CalculationEmployeeWorkData shape.
        /// </summary>
        private static PairingResult GetParamFileData(CalculationSharedDto.CalculationEmployeeWorkData employeeWorkData)
        {
            Dalnoro.Common.CustomAssert.IsNotNull(employeeWorkData);

            var tmpList = new List<BeforeIntervalEntry>();
            var tmpList1 = new List<InIntervalEntry>();
            var tmpList2 = new List<AfterIntervalEntry>();
            var employeeWorkDs = new PairingResult();

            if (employeeWorkData.ParamFile != null)
                employeeWorkDs.IsUniqueEnum = employeeWorkData.ParamFile.Is_Unique_Enum;

            employeeWorkDs.ParamFile = new AbsenceFlags();

            if (employeeWorkData.GroupParamFile != null)
            {
                employeeWorkDs.ParamFile.Fard_Absnt = employeeWorkData.GroupParamFile.Fard_Absnt;
                employeeWorkDs.ParamFile.Fard_Abs_T = employeeWorkData.GroupParamFile.Fard_Abs_T;
            }

            if (employeeWorkData.BeforeIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.BeforeIntervalInfo.Count; i++)
                {
                    var tmpBeforeInterval = employeeWorkData.BeforeIntervalInfo[i];

                    BeforeIntervalEntry bit = new BeforeIntervalEntry { HasError = tmpBeforeInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpBeforeInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpBeforeInterval.NotEmployeeInThisDate
                    };

                    if (tmpBeforeInterval.GroupParamFile != null)
                    {
                        bit.Group = GetGroup(tmpBeforeInterval.GroupParamFile);
                    }

                    if (tmpBeforeInterval.ShiftParamFile != null)
                    {
                        bit.Shift = GetShift(tmpBeforeInterval.ShiftParamFile);
                    }

                    tmpList.Add(bit);

                }

                employeeWorkDs.BeforeIntervalInfo = tmpList.ToArray();
            }

            if (employeeWorkData.InIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.InIntervalInfo.Count; i++)
                {
                    var tmpInInterval = employeeWorkData.InIntervalInfo[i];

                    InIntervalEntry iit = new InIntervalEntry
                    {
                        HasError = tmpInInterval.HasProcessFlag(CalculationProcessFlags.Error)
                        ,
                        WorkProgramEnum = tmpInInterval.WorkProgramEnum
                        ,
                        DatePersian = tmpInInterval.DatePersian
                        ,
                        NotEmployeeInThisDate = tmpInInterval.NotEmployeeInThisDate
                    };

                    if (tmpInInterval.DataFiles != null)
                    {
                        iit.DataFiles = tmpInInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpInInterval.DataFilesP != null)
                    {
                        iit.DataFilesP = tmpInInterval.DataFilesP.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpInInterval.GroupParamFile != null)
                    {
                        iit.Group = GetGroup(tmpInInterval.GroupParamFile);
                    }

                    if (tmpInInterval.ShiftParamFile != null)
                    {
                        iit.Shift = GetShift(tmpInInterval.ShiftParamFile);
                    }

                    tmpList1.Add(iit);
                }

                employeeWorkDs.InIntervalInfo = tmpList1.ToArray();
            }

            if (employeeWorkData.AfterIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.AfterIntervalInfo.Count; i++)
                {
                    var tmpAfterInterval = employeeWorkData.AfterIntervalInfo[i];

                    AfterIntervalEntry eai = new AfterIntervalEntry { HasError = tmpAfterInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpAfterInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpAfterInterval.NotEmployeeInThisDate
                    };

                    if (tmpAfterInterval.DataFiles != null)
                    {
                        eai.DataFiles = tmpAfterInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpAfterInterval.ShiftParamFile != null)
                    {
                        eai.Shift = GetShift(tmpAfterInterval.ShiftParamFile);
                    }

                    tmpList2.Add(eai);
                }

                employeeWorkDs.AfterIntervalInfo = tmpList2.ToArray();
            }

            return employeeWorkDs;
        }

        /// <summary>
        /// Same mapping as the other overloads, for the SelfDataOrganizerEmployeeWorkData shape and
        /// its group and shift types.
        /// </summary>
        private static PairingResult GetParamFileData(SelfDataOrganizerEmployeeWorkData employeeWorkData)
        {
            Dalnoro.Common.CustomAssert.IsNotNull(employeeWorkData);

            var tmpList = new List<BeforeIntervalEntry>();
            var tmpList1 = new List<InIntervalEntry>();
            var tmpList2 = new List<AfterIntervalEntry>();
            var employeeWorkDs = new PairingResult();

            if (employeeWorkData.ParamFile != null)
                employeeWorkDs.IsUniqueEnum = employeeWorkData.ParamFile.Is_Unique_Enum;

            employeeWorkDs.ParamFile = new AbsenceFlags();

            if (employeeWorkData.GroupParamFile != null)
            {
                employeeWorkDs.ParamFile.Fard_Absnt = employeeWorkData.GroupParamFile.Fard_Absnt;
                employeeWorkDs.ParamFile.Fard_Abs_T = employeeWorkData.GroupParamFile.Fard_Abs_T;
            }

            if (employeeWorkData.BeforeIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.BeforeIntervalInfo.Count; i++)
                {
                    var tmpBeforeInterval = employeeWorkData.BeforeIntervalInfo[i];

                    BeforeIntervalEntry bit = new BeforeIntervalEntry { HasError = tmpBeforeInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpBeforeInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpBeforeInterval.NotEmployeeInThisDate
                    };

                    if (tmpBeforeInterval.GroupParamFile != null)
                    {
                        bit.Group = GetGroup(tmpBeforeInterval.GroupParamFile);
                    }

                    if (tmpBeforeInterval.ShiftParamFile != null)
                    {
                        bit.Shift = GetShift(tmpBeforeInterval.ShiftParamFile);
                    }

                    tmpList.Add(bit);

                }

                employeeWorkDs.BeforeIntervalInfo = tmpList.ToArray();
            }

            if (employeeWorkData.InIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.InIntervalInfo.Count; i++)
                {
                    var tmpInInterval = employeeWorkData.InIntervalInfo[i];

                    InIntervalEntry iit = new InIntervalEntry
                    {
                        HasError = tmpInInterval.HasProcessFlag(CalculationProcessFlags.Error)
                        ,
                        WorkProgramEnum = tmpInInterval.WorkProgramEnum
                        ,
                        DatePersian = tmpInInterval.DatePersian
                        ,
                        NotEmployeeInThisDate = tmpInInterval.NotEmployeeInThisDate
                    };

                    if (tmpInInterval.DataFiles != null)
                    {
                        iit.DataFiles = tmpInInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpInInterval.DataFilesP != null)
                    {
                        iit.DataFilesP = tmpInInterval.DataFilesP.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpInInterval.GroupParamFile != null)
                    {
                        iit.Group = GetGroup(tmpInInterval.GroupParamFile);
                    }

                    if (tmpInInterval.ShiftParamFile != null)
                    {
                        iit.Shift = GetShift(tmpInInterval.ShiftParamFile);
                    }

                    tmpList1.Add(iit);
                }

                employeeWorkDs.InIntervalInfo = tmpList1.ToArray();
            }

            if (employeeWorkData.AfterIntervalInfo.Count > 0)
            {
                for (int i = 0; i < employeeWorkData.AfterIntervalInfo.Count; i++)
                {
                    var tmpAfterInterval = employeeWorkData.AfterIntervalInfo[i];

                    AfterIntervalEntry eai = new AfterIntervalEntry { HasError = tmpAfterInterval.HasProcessFlag(CalculationProcessFlags.Error), WorkProgramEnum = tmpAfterInterval.WorkProgramEnum
                        , NotEmployeeInThisDate = tmpAfterInterval.NotEmployeeInThisDate
                    };

                    if (tmpAfterInterval.DataFiles != null)
                    {
                        eai.DataFiles = tmpAfterInterval.DataFiles.Select(x => new DataFileAdapter(x)).ToArray();
                    }

                    if (tmpAfterInterval.ShiftParamFile != null)
                    {
                        eai.Shift = GetShift(tmpAfterInterval.ShiftParamFile);
                    }

                    tmpList2.Add(eai);
                }

                employeeWorkDs.AfterIntervalInfo = tmpList2.ToArray();
            }

            return employeeWorkDs;
        }

        #endregion Des: read param file data and day related data

        #region Des: Write paired records back

        /// <summary>
        /// Writes each in-interval day's DataFilesP back into the slot for its day of month,
        /// converting adapters to NewCalculationDataFileInfo; a null DataFilesP is passed on as
        /// null. Pairing errors are appended, and RefreshDataFileState is called only after all
        /// files and indexes are set.
        /// </summary>
        private static void ApplyPairingResult(PairingResult pairingResult, CalculationSharedDto.NewCalculationEmployeeWorkData employeeWorkData)
        {
            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty(pairingResult.InIntervalInfo))
            {
                foreach (InIntervalEntry entry in pairingResult.InIntervalInfo)
                {
                    // Day of month, not array position, picks the target slot.
                    int day = entry.DatePersian.Day;
                    CalculationSharedDto.NewCalculationDataFileInfo[] dataFiles = entry.DataFilesP == null
                        ? null
                        : entry.DataFilesP.Select(x => x.ToNewCalculationDataFileInfo()).ToArray();
                    employeeWorkData.SetInIntervalDataFiles(day, dataFiles);
                }
            }

            // GetErrors is only called behind HasErrors because the error list is created lazily
            // and is null until the first AddError.
            if (pairingResult.HasErrors)
            {
                foreach (CalculationSharedDto.CalculationProcessErrors error in pairingResult.GetErrors())
                {
                    employeeWorkData.AddCalculationError(error);
                }
            }

            // This is null when PairInInterval returned early with ShiftExceedsInterval, because
            // that path sets no indexes.
            employeeWorkData.CalculationIndexesFromMonthStart = pairingResult.CalculationIndexesFromMonthStart;
            employeeWorkData.RefreshDataFileState();
        }

        /// <summary>
        /// Same write-back as the NewCalculationEmployeeWorkData overload, converting adapters with
        /// ToCalculationDataFileInfo.
        /// </summary>
        private static void ApplyPairingResult(PairingResult pairingResult, CalculationSharedDto.CalculationEmployeeWorkData employeeWorkData)
        {
            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty(pairingResult.InIntervalInfo))
            {
                foreach (InIntervalEntry entry in pairingResult.InIntervalInfo)
                {
                    int day = entry.DatePersian.Day;
                    CalculationSharedDto.CalculationDataFileInfo[] dataFiles = entry.DataFilesP == null
                        ? null
                        : entry.DataFilesP.Select(x => x.ToCalculationDataFileInfo()).ToArray();
                    employeeWorkData.SetInIntervalDataFiles(day, dataFiles);
                }
            }

            if (pairingResult.HasErrors)
            {
                foreach (CalculationSharedDto.CalculationProcessErrors error in pairingResult.GetErrors())
                {
                    employeeWorkData.AddCalculationError(error);
                }
            }

            employeeWorkData.CalculationIndexesFromMonthStart = pairingResult.CalculationIndexesFromMonthStart;
            employeeWorkData.RefreshDataFileState();
        }

        /// <summary>
        /// Same write-back as the other overloads, converting adapters with
        /// ToSelfDataOrganizerDataFileInfo.
        /// </summary>
        private static void ApplyPairingResult(PairingResult pairingResult, SelfDataOrganizerEmployeeWorkData employeeWorkData)
        {
            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty(pairingResult.InIntervalInfo))
            {
                foreach (InIntervalEntry entry in pairingResult.InIntervalInfo)
                {
                    int day = entry.DatePersian.Day;
                    SelfDataOrganizerDataFileInfo[] dataFiles = entry.DataFilesP == null
                        ? null
                        : entry.DataFilesP.Select(x => x.ToSelfDataOrganizerDataFileInfo()).ToArray();
                    employeeWorkData.SetInIntervalDataFiles(day, dataFiles);
                }
            }

            if (pairingResult.HasErrors)
            {
                foreach (CalculationSharedDto.CalculationProcessErrors error in pairingResult.GetErrors())
                {
                    employeeWorkData.AddCalculationError(error);
                }
            }

            employeeWorkData.CalculationIndexesFromMonthStart = pairingResult.CalculationIndexesFromMonthStart;
            employeeWorkData.RefreshDataFileState();
        }

        #endregion Des: Write paired records back

        #region Des: Pair records IN interval

        /// <summary>
        /// Walks the in-interval days in order. Each processed day gets a DataFilesP set from
        /// BuildDayFileSet, and that set becomes the exclusion list for the next day, so a file
        /// claimed by one day's shift is not claimed again. The walk starts at the first day
        /// without an error, or later if a shift from before the interval runs into it.
        /// CalculationIndexesFromMonthStart lists every index the walk treats as a day start,
        /// including leading and skipped error days; days fully covered by a multi-day shift are
        /// not listed.
        /// </summary>
        private static void PairInInterval(PairingResult pairingResult)
        {
            List<DataFileAdapter> pairedFiles = new List<DataFileAdapter>();
            List<int> lstIndex = new List<int>();
            int indxToStart = 0;
            int inIntervalCount = pairingResult.CountInIntervals();

            // InIntervalInfo must hold at least one entry. For an employee with no in-interval
            // days it is null and this indexing throws, which ProcessDataFile catches and records
            // as DataFileProcessFaild.
            InIntervalEntry firstEntry = pairingResult.InIntervalInfo[indxToStart];
            // Leading error days are recorded as visited and skipped. If every day has an error,
            // only the index list is stored and no DataFilesP is rebuilt. Example: errors at
            // indexes 0 and 1 give lstIndex [0, 1] and a start at index 2.
            while (firstEntry.HasError)
            {
                lstIndex.Add(indxToStart);
                indxToStart++;
                if (indxToStart >= inIntervalCount)
                {
                    pairingResult.CalculationIndexesFromMonthStart = lstIndex.ToArray();
                    return;
                }
                firstEntry = pairingResult.InIntervalInfo[indxToStart];
            }

            // The search for a shift that started before the interval runs only when the first
            // in-interval day is usable; after skipped error days it is bypassed.
            if (indxToStart == 0)
            {
                bool isWorkDayFound = false;
                CalculationSharedDto.CalculationDayPositionInfo previousPosition = pairingResult.PreviousDayPosition(
                    new CalculationSharedDto.CalculationDayPositionInfo { Index = 0, Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval });

                // Steps backwards through before-interval days, passing over days that are not
                // work days, until it finds a work day, a day outside employment, an error day, or
                // the start of the before array.
                for (; previousPosition.Place == CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval; previousPosition = pairingResult.PreviousDayPosition(previousPosition))
                {
                    BeforeIntervalEntry beforeEntry = pairingResult.BeforeIntervalInfo[previousPosition.Index];
                    // A day outside employment or with an error ends the search with Place None,
                    // so no earlier shift is carried into the interval.
                    if (beforeEntry.NotEmployeeInThisDate)
                    {
                        previousPosition.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                        break;
                    }

                    if (beforeEntry.NotEmployeeInThisDate || beforeEntry.HasError)
                    {
                        previousPosition.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                        break;
                    }

                    DayStatusEmployeeWorkProgramEnumeration? workProgram = beforeEntry.WorkProgramEnum;
                    if (workProgram.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    {
                        isWorkDayFound = true;
                        break;
                    }
                }

                // The latest work day's shift is followed only if its AddedDay is at least 1.
                // Example: a work day at the last before index with AddedDay 2 covers in-interval
                // index 0 fully and index 1 up to End_Time, so the walk starts at index 1 and
                // index 0 is neither rebuilt nor listed. If the span still ends before the
                // interval, nothing changes.
                if (isWorkDayFound)
                {
                    BeforeIntervalEntry workDayEntry = pairingResult.BeforeIntervalInfo[previousPosition.Index];
                    if (workDayEntry.Shift != null)
                    {
                        if (workDayEntry.Shift.AddedDay >= 1)
                        {
                            DayFileSet previousDaySet = BuildDayFileSet(pairingResult, previousPosition, null);
                            CalculationSharedDto.CalculationDayPositionInfo nextPosition = previousDaySet.NextPosition;
                            CalculationSharedDto.CalculationDayPlaceEnumeration nextPlace = nextPosition.Place;
                            if (nextPlace == CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval)
                            {
                                // The walk starts at the day the earlier shift ends; the files it
                                // took from that day are kept out of that day's own set.
                                indxToStart = nextPosition.Index;
                                pairedFiles.AddRange(previousDaySet.DataFiles);
                            }
                            else if (nextPlace == CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval)
                            {
                                // A shift running from before the interval past its end leaves no
                                // in-interval day to start from, so the error is recorded and no
                                // day is rebuilt.
                                pairingResult.AddError(CalculationSharedDto.CalculationProcessErrors.ShiftExceedsInterval);
                                return;
                            }
                        }
                    }
                }
            }

            CalculationSharedDto.CalculationDayPositionInfo startPosition = new CalculationSharedDto.CalculationDayPositionInfo
            {
                Index = indxToStart,
                Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval
            };

            // Files taken by the pre-interval shift are flagged completed; the list is empty when
            // no such shift was found.
            foreach (DataFileAdapter pairedFile in pairedFiles)
            {
                pairedFile.IsCompleted = true;
            }

            // The start day's enabled files, read in order up to the first disabled one, join the
            // exclusion list, so BuildDayFileSet leaves them out of this day's own set.
            InIntervalEntry startEntry = pairingResult.InIntervalInfo[indxToStart];
            if (startEntry.DataFiles != null)
            {
                foreach (DataFileAdapter dataFile in startEntry.DataFiles)
                {
                    if (!dataFile.IsEnabled)
                        break;

                    pairedFiles.Add(dataFile);
                }
            }

            // The start day is listed before its set is built; its DataFilesP is replaced with the
            // result.
            lstIndex.Add(indxToStart);
            DayFileSet startDaySet = BuildDayFileSet(pairingResult, startPosition, pairedFiles);
            List<DataFileAdapter> startDayFiles = startDaySet.DataFiles;
            startEntry.DataFilesP = startDayFiles.ToArray();
            // From here pairedFiles always holds the previous processed day's set and serves as
            // the next day's exclusion list.
            pairedFiles = startDayFiles;

            // NextPosition can jump more than one day when the day's shift spans later days or a
            // file was borrowed from the next day; the loop ends once the position leaves the
            // interval.
            CalculationSharedDto.CalculationDayPositionInfo position = startDaySet.NextPosition;
            while (position.Place == CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval)
            {
                InIntervalEntry inIntervalInfo = pairingResult.InIntervalInfo[position.Index];
                lstIndex.Add(position.Index);
                // An error day is still listed but keeps its input DataFilesP and does not replace
                // the exclusion list, so the previous day's set carries over to the day after it.
                if (!inIntervalInfo.HasError)
                {
                    DayFileSet daySet = BuildDayFileSet(pairingResult, position, pairedFiles);
                    inIntervalInfo.DataFilesP = daySet.DataFiles.ToArray();
                    pairedFiles = daySet.DataFiles;
                    position = daySet.NextPosition;
                }
                else
                {
                    // Error days advance exactly one day; their files can still be borrowed by a
                    // neighbouring day through FindUnpairedFile.
                    position = pairingResult.NextDayPosition(position);
                }
            }

            pairingResult.CalculationIndexesFromMonthStart = lstIndex.ToArray();
        }

        /// <summary>
        /// Collects the files that belong to the shift starting at position and reports where the
        /// walk should resume. The day's own files not in entries come first. For a shift with
        /// AddedDay N, the files of the next N-1 days are added whole and those of the Nth day only
        /// up to End_Time, each offset by 1440 per day passed. In-interval sets with an odd count
        /// are then handed to BalanceUnpairedFiles, which may move the resume position.
        /// </summary>
        private static DayFileSet BuildDayFileSet(PairingResult pairingResult, CalculationSharedDto.CalculationDayPositionInfo position, List<DataFileAdapter> entries)
        {
            if (entries == null)
            {
                entries = new List<DataFileAdapter>();
            }

            List<DataFileAdapter> dayFiles = new List<DataFileAdapter>();
            // NextPosition defaults to the following day; every early return below yields an empty
            // set with that position.
            DayFileSet retObj = new DayFileSet
            {
                DataFiles = dayFiles,
                NextPosition = pairingResult.NextDayPosition(position)
            };

            // startPosition and currentPosition are separate copies, so advancing currentPosition
            // through a spanning shift leaves the caller's position and the start day intact for
            // BalanceUnpairedFiles.
            CalculationSharedDto.CalculationDayPositionInfo startPosition = new CalculationSharedDto.CalculationDayPositionInfo
            {
                Index = position.Index,
                Place = position.Place
            };
            CalculationSharedDto.CalculationDayPositionInfo currentPosition = new CalculationSharedDto.CalculationDayPositionInfo
            {
                Index = position.Index,
                Place = position.Place
            };

            DataFileAdapter[] dataFiles = null;
            ShiftInfo shift;

            switch (position.Place)
            {
                // Before-interval days have no files of their own, so dataFiles stays null and
                // only files from spanned days are collected.
                case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                    BeforeIntervalEntry beforeEntry = pairingResult.BeforeIntervalInfo[currentPosition.Index];
                    if (beforeEntry.NotEmployeeInThisDate)
                        return retObj;

                    shift = beforeEntry.Shift;
                    break;
                case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                    InIntervalEntry inEntry = pairingResult.InIntervalInfo[currentPosition.Index];
                    if (inEntry.NotEmployeeInThisDate)
                        return retObj;

                    shift = inEntry.Shift;
                    dataFiles = inEntry.DataFiles;
                    break;
                // After-interval and None positions give an empty set with the default next
                // position.
                default:
                    return retObj;
            }

            if (dataFiles != null)
            {
                // Files the previous day already claimed are dropped; List.Contains compares with
                // DataFileAdapter's default equality.
                dayFiles.AddRange(dataFiles.Where(x => !entries.Contains(x)));
            }

            if (shift != null)
            {
                if (shift.AddedDay >= 1)
                {
                    // Example: AddedDay 1 and End_Time 420. A next-day file at 300 is taken and
                    // becomes 1740 (1 × 1440 + 300), while one at 500 is left for that day's own
                    // set.
                    for (int day = 1; day <= shift.AddedDay; day++)
                    {
                        // currentPosition moves one day per pass, possibly from in-interval days
                        // into after-interval days.
                        currentPosition = pairingResult.NextDayPosition(currentPosition);
                        switch (currentPosition.Place)
                        {
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                                dataFiles = pairingResult.InIntervalInfo[currentPosition.Index].DataFiles;
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                                dataFiles = pairingResult.AfterIntervalInfo[currentPosition.Index].DataFiles;
                                break;
                        }

                        if (day == shift.AddedDay)
                        {
                            if (dataFiles != null)
                            {
                                foreach (DataFileAdapter dataFile in dataFiles)
                                {
                                    if (dataFile.FileId <= shift.End_Time)
                                    {
                                        // FileId gets 1440 added for each day passed, and
                                        // CalculationCode is kept equal to the new value; the
                                        // change is made on the shared adapter, so it stays with
                                        // the file in whichever set holds it.
                                        dataFile.FileId = (short)(day * 1440 + dataFile.FileId);
                                        dataFile.CalculationCode = dataFile.FileId;
                                        dayFiles.Add(dataFile);
                                    }
                                }
                            }
                        }
                        else if (dataFiles != null)
                        {
                            foreach (DataFileAdapter dataFile in dataFiles)
                            {
                                dataFile.FileId = (short)(day * 1440 + dataFile.FileId);
                                dataFile.CalculationCode = dataFile.FileId;
                            }

                            // Intermediate days lie wholly inside the shift, so every file is
                            // offset and taken.
                            dayFiles.AddRange(dataFiles);
                        }
                    }

                    // The walk resumes at the day the shift ends, not the day after, so that day
                    // can still build a set from its files past End_Time, using this set as the
                    // exclusion list.
                    retObj.NextPosition = currentPosition;
                }
            }

            // Before-interval sets only show what a shift reaching into the interval took, so they
            // are never balanced.
            if (position.Place == CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval
                || position.Place == CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval)
            {
                return retObj;
            }

            // lastPosition differs from currentPosition only when a file was borrowed from a later
            // day; the walk then resumes at that day, whose own set will exclude the borrowed
            // file.
            CalculationSharedDto.CalculationDayPositionInfo lastPosition = BalanceUnpairedFiles(pairingResult, dayFiles, startPosition, currentPosition);
            if (lastPosition != currentPosition)
            {
                retObj.NextPosition = lastPosition;
            }

            return retObj;
        }

        /// <summary>
        /// Tries to make an odd-sized day set even by borrowing one unpaired file from a later day,
        /// and returns the position the walk should resume at. Nothing is borrowed for an even
        /// count, for a day outside employment, or, for a day without a spanning shift, when its
        /// absence flags forbid it. Which day lends the file depends on whether a spanning shift
        /// moved currentPosition and on that day's error flag and work program.
        /// </summary>
        private static CalculationSharedDto.CalculationDayPositionInfo BalanceUnpairedFiles(PairingResult pairingResult, List<DataFileAdapter> dayFiles, CalculationSharedDto.CalculationDayPositionInfo startPosition, CalculationSharedDto.CalculationDayPositionInfo currentPosition)
        {
            DayStatusEmployeeWorkProgramEnumeration? nextWorkProgram = null;
            CalculationSharedDto.CalculationDayPositionInfo lastPosition = currentPosition;

            // Example: a day with three files (count 3) goes on to be balanced; a count of 2 or 0
            // returns at once.
            if (dayFiles.Count % 2 == 0)
                return lastPosition;

            GroupInfo group;
            ShiftInfo shift;
            DayStatusEmployeeWorkProgramEnumeration? workProgram;

            switch (startPosition.Place)
            {
                case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                    BeforeIntervalEntry beforeEntry = pairingResult.BeforeIntervalInfo[startPosition.Index];
                    if (beforeEntry.NotEmployeeInThisDate)
                        return lastPosition;

                    workProgram = beforeEntry.WorkProgramEnum;
                    group = beforeEntry.Group;
                    shift = beforeEntry.Shift;
                    break;
                case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                    InIntervalEntry inEntry = pairingResult.InIntervalInfo[startPosition.Index];
                    if (inEntry.NotEmployeeInThisDate)
                        return lastPosition;

                    workProgram = inEntry.WorkProgramEnum;
                    group = inEntry.Group;
                    shift = inEntry.Shift;
                    break;
                default:
                    return lastPosition;
            }

            // Absence flags apply only to days without a spanning shift. When IsUniqueEnum is
            // NotUnique, the day's own group decides and a missing group stops balancing;
            // otherwise the employee-level ParamFile flags decide. Fard_Absnt stops it on a work
            // day and Fard_Abs_T on any other day; a null work program lets it go ahead.
            if (shift == null || shift.AddedDay == 0)
            {
                if (pairingResult.IsUniqueEnum == IsUniqueEnumeration.NotUnique)
                {
                    if (group == null)
                        return lastPosition;

                    if (workProgram.HasValue)
                    {
                        if (workProgram.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                        {
                            if (group.Fard_Absnt)
                                return lastPosition;
                        }
                        else if (group.Fard_Abs_T)
                        {
                            return lastPosition;
                        }
                    }
                }
                else if (workProgram.HasValue)
                {
                    if (workProgram.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    {
                        if (pairingResult.ParamFile.Fard_Absnt)
                            return lastPosition;
                    }
                    else if (pairingResult.ParamFile.Fard_Abs_T)
                    {
                        return lastPosition;
                    }
                }
            }

            // When currentPosition compares equal to startPosition with ==, the next day's first
            // unpaired file is borrowed and the walk resumes at that day. Example: start at
            // in-interval index 4; a file at 90 on index 5 becomes 1530.
            if (startPosition == currentPosition)
            {
                CalculationSharedDto.CalculationDayPositionInfo nextPosition = pairingResult.NextDayPosition(startPosition);
                DataFileAdapter dataFile = FindUnpairedFile(pairingResult, dayFiles, nextPosition);
                if (dataFile == null)
                    return lastPosition;

                // Distance is counted from the start day, so a file two days later would get 2 ×
                // 1440 added.
                int distance = pairingResult.CalculateDayDistance(startPosition, nextPosition);
                dataFile.FileId = (short)(distance * 1440 + dataFile.FileId);
                dataFile.CalculationCode = dataFile.FileId;
                dayFiles.Add(dataFile);
                lastPosition = nextPosition;
            }
            else
            {
                // Otherwise the shift span ended at currentPosition and that day's state picks the
                // lender; a None or before-interval currentPosition borrows nothing.
                nextWorkProgram = null;
                bool takeFirstFile = false;

                switch (currentPosition.Place)
                {
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                        InIntervalEntry inEntry = pairingResult.InIntervalInfo[currentPosition.Index];
                        if (inEntry.HasError)
                            takeFirstFile = true;
                        else
                            nextWorkProgram = inEntry.WorkProgramEnum;
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                        AfterIntervalEntry afterEntry = pairingResult.AfterIntervalInfo[currentPosition.Index];
                        if (afterEntry.HasError)
                            takeFirstFile = true;
                        else
                            nextWorkProgram = afterEntry.WorkProgramEnum;
                        break;
                }

                // An error day lends its first file not already in the set, with no shift-start
                // check; the resume position stays at currentPosition.
                if (takeFirstFile)
                {
                    DataFileAdapter dataFile = FindUnpairedFile(pairingResult, dayFiles, currentPosition);
                    if (dataFile == null)
                        return lastPosition;

                    int distance = pairingResult.CalculateDayDistance(startPosition, currentPosition);
                    dataFile.FileId = (short)(distance * 1440 + dataFile.FileId);
                    dataFile.CalculationCode = dataFile.FileId;
                    dayFiles.Add(dataFile);
                    lastPosition = currentPosition;
                }
                else if (nextWorkProgram.HasValue)
                {
                    // A work day that has a shift lends only a file earlier than its shift start
                    // minus the tolerance, as chosen by FindUnpairedFile; if none qualifies, the
                    // set stays odd.
                    if (nextWorkProgram.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    {
                        DataFileAdapter dataFile = FindUnpairedFile(pairingResult, dayFiles, currentPosition);
                        if (dataFile == null)
                            return lastPosition;

                        int distance = pairingResult.CalculateDayDistance(startPosition, currentPosition);
                        dataFile.FileId = (short)(distance * 1440 + dataFile.FileId);
                        dataFile.CalculationCode = dataFile.FileId;
                        dayFiles.Add(dataFile);
                    }
                    else
                    {
                        // A day that is not a work day lends its first unpaired file; if it has
                        // none, the day after is tried and the walk resumes there.
                        DataFileAdapter dataFile = FindUnpairedFile(pairingResult, dayFiles, currentPosition);
                        if (dataFile != null)
                        {
                            int distance = pairingResult.CalculateDayDistance(startPosition, currentPosition);
                            dataFile.FileId = (short)(distance * 1440 + dataFile.FileId);
                            dataFile.CalculationCode = dataFile.FileId;
                            dayFiles.Add(dataFile);
                        }
                        else
                        {
                            CalculationSharedDto.CalculationDayPositionInfo nextPosition = pairingResult.NextDayPosition(currentPosition);
                            dataFile = FindUnpairedFile(pairingResult, dayFiles, nextPosition);
                            if (dataFile == null)
                                return lastPosition;

                            int distance = pairingResult.CalculateDayDistance(startPosition, nextPosition);
                            dataFile.FileId = (short)(distance * 1440 + dataFile.FileId);
                            dataFile.CalculationCode = dataFile.FileId;
                            dayFiles.Add(dataFile);
                            lastPosition = nextPosition;
                        }
                    }
                }
            }

            return lastPosition;
        }

        /// <summary>
        /// Returns the first file of the day at position, in list order, that is not already in
        /// dayFiles, or null. Days outside employment, before-interval and None positions, and days
        /// without files give null. On an error day any such file qualifies; on a work day with a
        /// shift only a FileId below Start_Time minus the tolerance qualifies; on other days the
        /// first one does.
        /// </summary>
        private static DataFileAdapter FindUnpairedFile(PairingResult pairingResult, List<DataFileAdapter> dayFiles, CalculationSharedDto.CalculationDayPositionInfo position)
        {
            DayStatusEmployeeWorkProgramEnumeration? workProgram = null;
            DataFileAdapter retObj = null;
            DataFileAdapter[] dataFiles = null;
            ShiftInfo shift = null;
            bool hasError = false;

            switch (position.Place)
            {
                case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                    InIntervalEntry inEntry = pairingResult.InIntervalInfo[position.Index];
                    if (inEntry.NotEmployeeInThisDate)
                        break;

                    shift = inEntry.Shift;
                    workProgram = inEntry.WorkProgramEnum;
                    dataFiles = inEntry.DataFiles;
                    hasError = inEntry.HasError;
                    break;
                case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                    AfterIntervalEntry afterEntry = pairingResult.AfterIntervalInfo[position.Index];
                    if (!afterEntry.NotEmployeeInThisDate)
                    {
                        shift = afterEntry.Shift;
                        workProgram = afterEntry.WorkProgramEnum;
                        dataFiles = afterEntry.DataFiles;
                        hasError = afterEntry.HasError;
                    }
                    break;
            }

            if (dataFiles == null)
                return null;

            foreach (DataFileAdapter dataFile in dataFiles)
            {
                // Reference comparison, so an adapter already in this set is never taken twice.
                if (dayFiles.Any(x => ReferenceEquals(x, dataFile)))
                    continue;

                if (hasError)
                {
                    retObj = dataFile;
                    break;
                }

                if (workProgram == DayStatusEmployeeWorkProgramEnumeration.WorkDay && shift != null)
                {
                    // Tolerance is 0 when CalculationSetting has not been loaded. Example:
                    // Start_Time 480 and tolerance 15 give a limit of 465; a file at 470 is passed
                    // over and one at 300 is returned.
                    int tolerance = CalculationSetting.IsNotLoaded()
                        ? 0
                        : CalculationSetting.GetCurrent().PairingSetting.ShiftStartTolerance;
                    if (dataFile.FileId >= shift.Start_Time - tolerance)
                        continue;

                    retObj = dataFile;
                    break;
                }

                retObj = dataFile;
                break;
            }

            return retObj;
        }

        #endregion Des: Pair records IN interval

        #region Des: Group and shift info

        /// <summary>
        /// Copies only the two absence flags that BalanceUnpairedFiles reads; the overloads below
        /// do the same for the other input shapes.
        /// </summary>
        private static GroupInfo GetGroup(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo v)
        {
            GroupInfo c = new GroupInfo();
            c.Fard_Absnt = v.Fard_Absnt;
            c.Fard_Abs_T = v.Fard_Abs_T;
            return c;
        }

        private static GroupInfo GetGroup(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationGroupDayRelatedInfo v)
        {
            GroupInfo c = new GroupInfo();
            c.Fard_Absnt = v.Fard_Absnt;
            c.Fard_Abs_T = v.Fard_Abs_T;
            return c;
        }

        private static GroupInfo GetGroup(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerGroup v)
        {
            GroupInfo c = new GroupInfo();
            c.Fard_Absnt = v.Fard_Absnt;
            c.Fard_Abs_T = v.Fard_Abs_T;
            return c;
        }

        /// <summary>
        /// Copies the start, end and added-day values that BuildDayFileSet and FindUnpairedFile
        /// use; the overloads below do the same for the other input shapes.
        /// </summary>
        private static ShiftInfo GetShift(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo v)
        {
            ShiftInfo c = new ShiftInfo();
            c.Start_Time = v.Start_Time;
            c.AddedDay = v.AddedDay;
            c.End_Time = v.End_Time;
            return c;
        }

        private static ShiftInfo GetShift(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo v)
        {
            ShiftInfo c = new ShiftInfo();
            c.Start_Time = v.Start_Time;
            c.AddedDay = v.AddedDay;
            c.End_Time = v.End_Time;
            return c;
        }

        private static ShiftInfo GetShift(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerShift v)
        {
            ShiftInfo c = new ShiftInfo();
            c.Start_Time = v.Start_Time;
            c.AddedDay = v.AddedDay;
            c.End_Time = v.End_Time;
            return c;
        }

        #endregion Des: Group and shift info

        #region Des: Pairing data types

        /// <summary>
        /// Holds one employee's days as three arrays read in the order before, in, after, plus the
        /// absence flags, the collected errors and the resulting index list. A position is a Place
        /// and Index pair, and the navigation and distance helpers treat the three arrays as one
        /// continuous run of days.
        /// </summary>
        private sealed class PairingResult
        {
            /// <summary>
            /// Created on the first AddError and null until then.
            /// </summary>
            private List<CalculationSharedDto.CalculationProcessErrors> errors;

            public IsUniqueEnumeration IsUniqueEnum { get; set; }

            public AbsenceFlags ParamFile { get; set; }

            public BeforeIntervalEntry[] BeforeIntervalInfo { get; set; }

            public InIntervalEntry[] InIntervalInfo { get; set; }

            public AfterIntervalEntry[] AfterIntervalInfo { get; set; }

            /// <summary>
            /// Indexes into InIntervalInfo of the days the walk treated as day starts, in visit
            /// order.
            /// </summary>
            public int[] CalculationIndexesFromMonthStart { get; set; }

            public bool HasErrors
            {
                get { return Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty(errors); }
            }

            /// <summary>
            /// A null array counts as zero days, so CalculateDayDistance works when a part of the
            /// run is absent.
            /// </summary>
            private int CountBeforeIntervals()
            {
                BeforeIntervalEntry[] items = BeforeIntervalInfo;
                if (items == null)
                    return 0;

                return items.Length;
            }

            public int CountInIntervals()
            {
                InIntervalEntry[] items = InIntervalInfo;
                if (items == null)
                    return 0;

                return items.Length;
            }

            /// <summary>
            /// Returns a new position one day later. The last before entry leads to in-interval
            /// index 0, and the last in-interval entry leads to after index 0, or to None when
            /// there are no after entries; the last after entry also leads to None. An out-of-range
            /// index or a None place leaves the returned object at its default values.
            /// </summary>
            public CalculationSharedDto.CalculationDayPositionInfo NextDayPosition(CalculationSharedDto.CalculationDayPositionInfo position)
            {
                CalculationSharedDto.CalculationDayPositionInfo retObj = new CalculationSharedDto.CalculationDayPositionInfo();
                int index = position.Index;
                int nextIndex = index + 1;

                switch (position.Place)
                {
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                        if (IsValidBeforeIndex(index))
                        {
                            // Past the last before entry the result is in-interval index 0;
                            // InIntervalInfo is not checked here.
                            if (nextIndex < BeforeIntervalInfo.Length)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval;
                                retObj.Index = nextIndex;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval;
                                retObj.Index = 0;
                            }
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                        if (IsValidInIndex(index))
                        {
                            if (nextIndex < InIntervalInfo.Length)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval;
                                retObj.Index = nextIndex;
                            }
                            else if (AfterIntervalInfo != null && AfterIntervalInfo.Any())
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval;
                                retObj.Index = 0;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                            }
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                        if (IsValidAfterIndex(index))
                        {
                            if (nextIndex < AfterIntervalInfo.Length)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval;
                                retObj.Index = nextIndex;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                            }
                        }
                        break;
                }

                return retObj;
            }

            /// <summary>
            /// Mirror of NextDayPosition. In-interval index 0 moves to the last before entry, or to
            /// None when there are no before entries. After index 0 moves back to the last
            /// in-interval entry, and before index 0 gives None.
            /// </summary>
            public CalculationSharedDto.CalculationDayPositionInfo PreviousDayPosition(CalculationSharedDto.CalculationDayPositionInfo position)
            {
                CalculationSharedDto.CalculationDayPositionInfo retObj = new CalculationSharedDto.CalculationDayPositionInfo();
                int index = position.Index;
                int previousIndex = index - 1;

                switch (position.Place)
                {
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                        if (IsValidBeforeIndex(index))
                        {
                            if (previousIndex >= 0)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval;
                                retObj.Index = previousIndex;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                            }
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                        if (IsValidInIndex(index))
                        {
                            if (previousIndex >= 0)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval;
                                retObj.Index = previousIndex;
                            }
                            else if (BeforeIntervalInfo != null && BeforeIntervalInfo.Any())
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval;
                                retObj.Index = BeforeIntervalInfo.Length - 1;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.None;
                            }
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                        if (IsValidAfterIndex(index))
                        {
                            if (previousIndex >= 0)
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval;
                                retObj.Index = previousIndex;
                            }
                            else
                            {
                                retObj.Place = CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval;
                                retObj.Index = InIntervalInfo.Length - 1;
                            }
                        }
                        break;
                }

                return retObj;
            }

            /// <summary>
            /// Counts the days between two positions as if the three arrays were one sequence;
            /// pairs given in reverse order recurse with the arguments swapped, so valid indexes
            /// give a non-negative result. Example: with 3 before entries, before index 2 to
            /// in-interval index 0 is 0 + (3 − 2) = 1, and with 30 in-interval entries, index 29 to
            /// after index 0 is 1. Null positions or a None place give 0.
            /// </summary>
            public int CalculateDayDistance(CalculationSharedDto.CalculationDayPositionInfo from, CalculationSharedDto.CalculationDayPositionInfo to)
            {
                if (from == null || to == null)
                    return 0;

                int distance = 0;

                switch (from.Place)
                {
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                        switch (to.Place)
                        {
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                                distance = Math.Abs(from.Index - to.Index);
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                                distance = to.Index + (CountBeforeIntervals() - from.Index);
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                                distance = to.Index + CountInIntervals() + (CountBeforeIntervals() - from.Index);
                                break;
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                        switch (to.Place)
                        {
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                                distance = CalculateDayDistance(to, from);
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                                distance = Math.Abs(from.Index - to.Index);
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                                distance = to.Index + (CountInIntervals() - from.Index);
                                break;
                        }
                        break;
                    case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                        switch (to.Place)
                        {
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.BeforeInterval:
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.InInterval:
                                distance = CalculateDayDistance(to, from);
                                break;
                            case CalculationSharedDto.CalculationDayPlaceEnumeration.AfterInterval:
                                distance = Math.Abs(from.Index - to.Index);
                                break;
                        }
                        break;
                }

                return distance;
            }

            /// <summary>
            /// True only for 0 &lt;= index &lt; Length; it reads Length, so it is only used for a
            /// place whose array exists.
            /// </summary>
            private bool IsValidBeforeIndex(int index)
            {
                if (index < BeforeIntervalInfo.Length)
                    return index >= 0;

                return false;
            }

            private bool IsValidInIndex(int index)
            {
                if (index < InIntervalInfo.Length)
                    return index >= 0;

                return false;
            }

            private bool IsValidAfterIndex(int index)
            {
                if (index < AfterIntervalInfo.Length)
                    return index >= 0;

                return false;
            }

            public void AddError(CalculationSharedDto.CalculationProcessErrors error)
            {
                if (errors == null)
                {
                    errors = new List<CalculationSharedDto.CalculationProcessErrors>();
                }

                errors.Add(error);
            }

            /// <summary>
            /// The list is null until AddError runs, so callers check HasErrors first.
            /// </summary>
            public CalculationSharedDto.CalculationProcessErrors[] GetErrors()
            {
                return errors.ToArray();
            }
        }

        /// <summary>
        /// Carries no data files; used only to find a shift that starts before the interval and
        /// reaches into it.
        /// </summary>
        private sealed class BeforeIntervalEntry
        {
            public GroupInfo Group { get; set; }

            public ShiftInfo Shift { get; set; }

            public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

            public bool HasError { get; set; }

            public bool NotEmployeeInThisDate { get; set; }
        }

        /// <summary>
        /// DataFiles is the raw input that pairing reads and borrows from, and DataFilesP receives
        /// the day's paired set.
        /// </summary>
        private sealed class InIntervalEntry
        {
            public PersianDateTime DatePersian { get; set; }

            public GroupInfo Group { get; set; }

            public ShiftInfo Shift { get; set; }

            public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

            public DataFileAdapter[] DataFiles { get; set; }

            public DataFileAdapter[] DataFilesP { get; set; }

            public bool HasError { get; set; }

            public bool NotEmployeeInThisDate { get; set; }
        }

        /// <summary>
        /// A day after the interval; it only lends files to shifts that start inside the interval
        /// and to balancing.
        /// </summary>
        private sealed class AfterIntervalEntry
        {
            public ShiftInfo Shift { get; set; }

            public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

            public DataFileAdapter[] DataFiles { get; set; }

            public bool HasError { get; set; }

            public bool NotEmployeeInThisDate { get; set; }
        }

        /// <summary>
        /// Start_Time and End_Time are compared directly with FileId values; End_Time applies on
        /// the last day the shift reaches, AddedDay days after its start.
        /// </summary>
        private sealed class ShiftInfo
        {
            public int Start_Time { get; set; }

            public int AddedDay { get; set; }

            public int End_Time { get; set; }
        }

        /// <summary>
        /// Per-day flags, consulted when IsUniqueEnum is NotUnique.
        /// </summary>
        private sealed class GroupInfo
        {
            public bool Fard_Absnt { get; set; }

            public bool Fard_Abs_T { get; set; }
        }

        /// <summary>
        /// Employee-level copies of the same two flags, consulted when IsUniqueEnum is any value
        /// other than NotUnique.
        /// </summary>
        private sealed class AbsenceFlags
        {
            public bool Fard_Absnt { get; set; }

            public bool Fard_Abs_T { get; set; }
        }

        #endregion Des: Pairing data types
    }
}
