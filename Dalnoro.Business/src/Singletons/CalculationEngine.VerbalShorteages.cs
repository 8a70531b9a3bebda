/*
 * Computes work data for a list of employees over a date range in four stages, each on its own
 * thread: loading records in batches, preprocessing them, calculating daily work, and writing the
 * results to the database. Stages pass records along through shared lists, each guarded by a lock
 * on the list itself, and each stage takes at most the configured batch size per round. A stage
 * stops only once its input list is empty and the stage before it has set its completion flag. The
 * last stage then signals the event RunCalculation waits on. Records that fail in a stage get an
 * error value and are still passed on, so they appear in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Singletons
{
    /// <summary>
    /// Holds the state for one run: the batch index and completion flags only move forward and are
    /// never cleared.
    /// </summary>
    internal sealed class CalculationWorker : BaseComponent
    {
        private readonly CalculationEngineConfiguration _calculationConfig;
        private CalculationCache _calculationCache;
        private EmployeeWorkCalculator _employeeWorkCalculator;
        private DailyWorkCalculator2 _dailyWorkCalculator;
        private readonly List<int> _employeeIds = new List<int>();
        private readonly PersianDateTime _dateFrom;
        private readonly PersianDateTime _dateTo;
        /// <summary>
        /// Index of the next batch of employee ids to load; it advances even when loading fails, so
        /// a failing batch is not retried.
        /// </summary>
        private int _batchIndex;
        /// <summary>
        /// Counts loaded batches the preparer has not yet taken, which caps how far the loader can
        /// run ahead.
        /// </summary>
        private int _pendingBatchCount;
        /// <summary>
        /// Set by the loader once every batch has been queued; the preparer may stop only after
        /// this is set and its queue is empty.
        /// </summary>
        private bool _toContinueOrganization;
        /// <summary>
        /// Released by the save thread when it finishes, which unblocks RunCalculation.
        /// </summary>
        private readonly AutoResetEvent _organizationAutoresetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the preparer when it is done; tells the daily-work stage it may stop once its own
        /// queue is empty.
        /// </summary>
        private bool _checkOrganizationSerializerThread;
        /// <summary>
        /// Set by the daily-work stage when it is done; tells the save stage it may stop once its
        /// own queue is empty.
        /// </summary>
        private bool _checkVerbOnlySerializerThread;
        /// <summary>
        /// Queues between the stages, in order: loaded, prepared, calculated, and finished records.
        /// </summary>
        private readonly List<CalculationEmployeeWorkData> _organizedWorkData = new List<CalculationEmployeeWorkData>();
        private readonly List<CalculationEmployeeWorkData> _preparedWorkData = new List<CalculationEmployeeWorkData>();
        private readonly List<CalculationEmployeeWorkData> _calculatedWorkData = new List<CalculationEmployeeWorkData>();
        private List<CalculationEmployeeWorkData> _savedWorkData = new List<CalculationEmployeeWorkData>();

        public CalculationWorker(DalnoroEntities context, ServiceShared.SharedParameters sharedParameters, List<int> employeeIds, PersianDateTime dateFrom, PersianDateTime dateTo, CalculationEngineConfiguration calculationConfig)
            : base(context, sharedParameters)
        {
            _calculationConfig = calculationConfig;

            if (employeeIds.IsCollectionNullOrEmpty())
                throw new InputParameterValidationException(OperationResultStatus.PersonnelListIsEmpty);

            // Only the date parts are compared, so two times on the same day are accepted.
            if (dateFrom.Date > dateTo.Date)
                throw new InputParameterValidationException(OperationResultStatus.FromDateIsGreaterThanToDate);

            // The ids are copied into this worker's own list, so later changes to the caller's
            // list do not affect batching.
            _employeeIds.AddRange(employeeIds);
            _dateFrom = dateFrom.Date;
            _dateTo = dateTo.Date;
        }

        public List<CalculationEmployeeWorkData> RunCalculation()
        {
            // The cache and calculators are created before any thread starts, because every stage
            // uses them from its first round.
            _calculationCache = new CalculationCache(SharedParameters, _calculationConfig);
            _employeeWorkCalculator = new EmployeeWorkCalculator(_calculationConfig);
            _dailyWorkCalculator = new DailyWorkCalculator2(_calculationConfig);

            // Start order does not matter: each stage polls its input list and waits for the flag
            // from the stage before it.
            new Thread(LoadEmployeeWorkData).Start();
            new Thread(PrepareEmployeeWorkData).Start();
            new Thread(CalculateDailyWork).Start();
            new Thread(SaveCalculatedWorkData).Start();

            // Blocks with no timeout until the save thread has drained its queue. Every write to
            // _savedWorkData happens before the event is set.
            var tIsStartOrganizationEvent = _organizationAutoresetEvent.WaitOne();

            // In show-each-day mode, summary records are left out of the result.
            if (_calculationConfig.IsCalcEngineShowWorkEachDay()) _savedWorkData = _savedWorkData.Where(w => !w.IsSummaryRecord).ToList();

            // Join returns records in the order of the employee id list and keeps only records
            // whose PersonnelId is in that list; for ids [7, 3], all records for 7 come before
            // those for 3.
            return _employeeIds.Join(_savedWorkData, id => id, w => w.PersonnelId, (id, w) => w).ToList();
        }

        private void LoadEmployeeWorkData()
        {
            while (true)
            {
                // Loads a new batch only while fewer pending batches than the embedded limit are
                // waiting; otherwise it keeps checking until the preparer takes one.
                if (_pendingBatchCount < EmbeddedDataReader.ReadInt32(110548))
                {
                    // Example with a batch size of 100 and 250 ids: batch 0 takes ids 0 to 99,
                    // batch 1 takes 100 to 199, batch 2 takes 200 to 249, and batch 3 is empty,
                    // which ends loading.
                    var tPersonelIDs =
                        _employeeIds.Skip(_batchIndex *
                            ApplicationSettings.Current.Calculation.BatchSize)
                           .Take(ApplicationSettings.Current.Calculation.BatchSize).ToList();

                    try
                    {
                        if (tPersonelIDs.IsCollectionNotNullOrEmpty())
                        {
                            var tWorkData = _calculationCache.GetEmployeeWorkData(tPersonelIDs, _dateFrom, _dateTo);

                            lock (_organizedWorkData)
                            {
                                _organizedWorkData.AddRange(tWorkData);
                                _pendingBatchCount++;
                            }
                        }
                        else
                        {
                            // This flag is set only after the last AddRange, so a preparer that
                            // sees it alongside an empty queue has already seen every loaded
                            // record.
                            _toContinueOrganization = true;
                            break;
                        }
                    }
                    catch (InputParameterValidationException pve)
                    {
                        // A failed batch still yields one error record per id, so those employees
                        // appear in the result.
                        AddAllErrorInFetch(tPersonelIDs, pve);
                    }
                    catch (Exception exc)
                    {
                        AddAllErrorInFetch(tPersonelIDs, exc.ToAggregateInputValidationException());
                    }
                    finally
                    {
                        // Advancing here moves past the failed batch as well as a successful one.
                        _batchIndex++;
                    }
                }
            }
        }

        private void AddAllErrorInFetch(List<int> personelIds, InputParameterValidationException exception)
        {
            LogHelper.LogException(exception, "Error On Calculation Data Organization");

            // If the first error code cannot be parsed into a defined CalculationProcessErrors
            // member, the fallback UnknownError is kept.
            var tError = CalculationProcessErrors.UnknownError;
            CalculationProcessErrors tParsedError;
            // Enum.TryParse also succeeds for numeric strings that match no member, for example
            // "999", so IsDefined is needed to keep UnknownError in that case.
            if (exception.OperationResult.Errors.IsCollectionNotNullOrEmpty() &&
                Enum.TryParse(exception.OperationResult.Errors.First().ToString(), out tParsedError) &&
                Enum.IsDefined(typeof(CalculationProcessErrors), tParsedError))
                tError = tParsedError;

            // The same lock the loader uses, so the preparer never sees a partly added list.
            lock (_organizedWorkData)
            {
                foreach (var tPersonelId in personelIds)
                    _organizedWorkData.Add(new CalculationEmployeeWorkData(tError) { PersonnelId = tPersonelId });
            }
        }

        private void PrepareEmployeeWorkData()
        {
            while (true)
            {
                CalculationEmployeeWorkData[] tTakeCollection;
                lock (_organizedWorkData)
                {
                    // The take counts records, not employees, so one employee's records can be
                    // split between two rounds.
                    tTakeCollection = _organizedWorkData.Take(ApplicationSettings.Current.Calculation.BatchSize).ToArray();

                    if (tTakeCollection.IsCollectionNotNullOrEmpty())
                    {
                        // Removing from the front keeps the queue in first-in, first-out order.
                        _organizedWorkData.RemoveRange(0, tTakeCollection.Length);
                        _pendingBatchCount--;
                    }
                    else if (_toContinueOrganization)
                    {
                        // Reached only when the queue is empty and loading has finished.
                        _checkOrganizationSerializerThread = true;
                        break;
                    }

                    // With nothing left queued, no loaded batch is waiting to be prepared.
                    if (_organizedWorkData.Count == 0)
                        _pendingBatchCount = 0;
                }

                // Preprocessing runs outside the lock, so the loader can keep adding records
                // meanwhile.
                if (tTakeCollection.IsCollectionNotNullOrEmpty())
                {
                    try
                    {
                        var tPreparedCollection = _employeeWorkCalculator.PreprocessWorkData(tTakeCollection);

                        lock (_preparedWorkData)
                            _preparedWorkData.AddRange(tPreparedCollection);
                    }
                    catch (Exception exc)
                    {
                        LogHelper.LogException(exc, "Error On Calculation Data Preparation");

                        // On failure the records go forward unprocessed, marked UnknownError, so
                        // they still reach the result.
                        foreach (var tWorkData in tTakeCollection)
                            tWorkData.CalculationError = CalculationProcessErrors.UnknownError;

                        lock (_preparedWorkData)
                            _preparedWorkData.AddRange(tTakeCollection);
                    }
                }

                // Polls once per second whether or not there was work.
                Thread.Sleep(1000);
            }
        }

        private void CalculateDailyWork()
        {
            while (true)
            {
                CalculationEmployeeWorkData[] tTakeCollection;
                lock (_preparedWorkData)
                {
                    tTakeCollection = _preparedWorkData.Take(ApplicationSettings.Current.Calculation.BatchSize).ToArray();

                    if (tTakeCollection.IsCollectionNotNullOrEmpty())
                    {
                        _preparedWorkData.RemoveRange(0, tTakeCollection.Length);
                    }
                    else if (_checkOrganizationSerializerThread)
                    {
                        _checkVerbOnlySerializerThread = true;
                        break;
                    }
                }

                if (tTakeCollection.IsCollectionNotNullOrEmpty())
                {
                    try
                    {
                        // When daily work is disabled, records go forward unchanged.
                        if (_calculationConfig.IsCalcEngineDailyWorkEnabled())
                            _dailyWorkCalculator.CalculateEmployees(tTakeCollection);
                    }
                    catch (Exception exc)
                    {
                        LogHelper.LogException(exc, "Error On Daily Work Calculation");

                        foreach (var tWorkData in tTakeCollection)
                            tWorkData.CalculationError = CalculationProcessErrors.UnknownError;
                    }

                    // This is outside the try, so records move forward whether or not the
                    // calculation failed.
                    lock (_calculatedWorkData)
                        _calculatedWorkData.AddRange(tTakeCollection);
                }

                Thread.Sleep(1000);
            }
        }

        private void SaveCalculatedWorkData()
        {
            while (true)
            {
                CalculationEmployeeWorkData[] tTakeCollection;
                lock (_calculatedWorkData)
                {
                    tTakeCollection = _calculatedWorkData.Take(ApplicationSettings.Current.Calculation.BatchSize).ToArray();

                    if (tTakeCollection.IsCollectionNotNullOrEmpty())
                    {
                        _calculatedWorkData.RemoveRange(0, tTakeCollection.Length);
                    }
                    else if (_checkVerbOnlySerializerThread)
                    {
                        break;
                    }
                }

                // Nothing was taken but the stage before has not finished yet, so it waits and
                // checks again.
                if (tTakeCollection.IsCollectionNullOrEmpty())
                {
                    Thread.Sleep(1000);
                    continue;
                }

                try
                {
                    // With save process None nothing is written, but the finally block still moves
                    // the records to the saved list.
                    if (_calculationConfig.GetCalcEngineSaveProcess() != CalculationSaveProcessEumeration.None)
                    {
                        // Error records are kept or dropped together according to an embedded
                        // flag; records without errors are kept unless they are summary records.
                        var tSavableWorkData = tTakeCollection.Where(w => w.HasCalculationError ? EmbeddedDataReader.ReadInt32(114428) != 0 : !w.IsSummaryRecord).ToList();

                        // Each employee's records are written separately, using that employee's
                        // own save flags.
                        foreach (var tEmployeeId in tSavableWorkData.Select(w => w.Employee.Id).Distinct().ToList())
                        {
                            var tEmployeeWorkData = tSavableWorkData.Where(w => w.Employee.Id == tEmployeeId).ToList();
                            // The first record's DateInfo decides whether the whole period is
                            // covered, so one employee's records are treated as sharing the same
                            // period.
                            var tDateInfo = tEmployeeWorkData.First().DateInfo;

                            // Defaults from embedded values; each save mode below may override
                            // them, and any mode not listed keeps them.
                            var tSaveDailyWork = EmbeddedDataReader.ReadInt32(110632) != 0;
                            var tSaveKarkerd = EmbeddedDataReader.ReadInt32(110636) != 0;
                            var tSaveMorMam = EmbeddedDataReader.ReadInt32(110640) != 0;
                            var tSaveDataFile = EmbeddedDataReader.ReadInt32(110644) != 0;

                            switch (_calculationConfig.GetCalcEngineSaveProcess())
                            {
                                case CalculationSaveProcessEumeration.SaveAlways:
                                    tSaveDailyWork = EmbeddedDataReader.ReadInt32(110652) != 0;
                                    tSaveKarkerd = EmbeddedDataReader.ReadInt32(110656) != 0;
                                    tSaveDataFile = EmbeddedDataReader.ReadInt32(110660) != 0;
                                    tSaveMorMam = EmbeddedDataReader.ReadInt32(110664) != 0;

                                    // The range covers the whole period only when both ends match
                                    // it exactly; in that case MorMam uses its own value and the
                                    // partial-period check is skipped.
                                    if (tDateInfo.StartDate.Date == tDateInfo.PeriodStartDate.Date &&
                                        tDateInfo.EndDate.Date == tDateInfo.PeriodEndDate.Date)
                                    {
                                        tSaveMorMam = EmbeddedDataReader.ReadInt32(110668) != 0;
                                        break;
                                    }

                                    // For a partial period, the MorMam setting changes only when
                                    // configuration allows saving it on partial periods.
                                    if (_calculationConfig.IsCalcEngineSaveMorMamOnPartialPeriod())
                                        tSaveMorMam = EmbeddedDataReader.ReadInt32(110672) != 0;
                                    break;

                                case CalculationSaveProcessEumeration.SaveOnCompletePeriod:
                                    // Outside a complete period the defaults set above remain in
                                    // effect.
                                    if (tDateInfo.StartDate.Date == tDateInfo.PeriodStartDate.Date &&
                                        tDateInfo.EndDate.Date == tDateInfo.PeriodEndDate.Date)
                                    {
                                        tSaveDailyWork = EmbeddedDataReader.ReadInt32(110676) != 0;
                                        tSaveKarkerd = EmbeddedDataReader.ReadInt32(110680) != 0;
                                        tSaveMorMam = EmbeddedDataReader.ReadInt32(110684) != 0;
                                        tSaveDataFile = EmbeddedDataReader.ReadInt32(110688) != 0;
                                    }
                                    break;

                                // The four settings come straight from configuration and ignore
                                // the period.
                                case CalculationSaveProcessEumeration.SaveByConfiguration:
                                    tSaveDailyWork = _calculationConfig.IsCalcEngineSaveDailyWork();
                                    tSaveKarkerd = _calculationConfig.IsCalcEngineSaveKarkerd();
                                    tSaveMorMam = _calculationConfig.IsCalcEngineSaveMorMam();
                                    tSaveDataFile = _calculationConfig.IsCalcEngineSaveDataFile();
                                    break;
                            }

                            if (tSaveDailyWork)
                            {
                                using (var tKarkerdComponent = new KarkerdComponent(Context, SharedParameters))
                                {
                                    var tDailyWorkSql = new StringBuilder();
                                    var tPage = 0;
                                    var tPageSize = EmbeddedDataReader.ReadInt32(110696);

                                    while (true)
                                    {
                                        tPage++;
                                        // Example with a page size of 10 and 25 records: pages 1
                                        // to 3 hold 10, 10 and 5 records, page 4 is empty, and the
                                        // loop ends.
                                        var tPageData = tEmployeeWorkData.Skip((tPage - 1) * tPageSize).Take(tPageSize).ToList();

                                        if (tPageData.IsCollectionNullOrEmpty())
                                            break;

                                        tDailyWorkSql.Append(tKarkerdComponent.BuildEmployeeDailyWorkText(tPageData));
                                        // Each page runs as its own command.
                                        Context.Database.ExecuteSqlCommand(tDailyWorkSql.ToString().Trim());
                                        // Clearing the builder keeps earlier pages from being sent
                                        // again with the next one.
                                        tDailyWorkSql.Clear();
                                    }
                                }
                            }

                            // The Karkerd, data file and MorMam texts are combined and sent as a
                            // single command per employee.
                            var tSql = new StringBuilder();

                            if (tSaveKarkerd)
                            {
                                using (var tKarkerdComponent = new KarkerdComponent(Context, SharedParameters))
                                    tSql.Append(tKarkerdComponent.BuildEmployeeKarkerdText(tEmployeeWorkData));
                            }

                            if (tSaveDataFile)
                            {
                                using (var tDataFileComponent = new DataFileComponent(Context, SharedParameters))
                                    tSql.Append(tDataFileComponent.BuildEmployeeDataFileReport(tEmployeeWorkData));
                            }

                            if (tSaveMorMam)
                            {
                                using (var tMorMamComponent = new MorMamComponent(Context, SharedParameters))
                                {
                                    // Each of the five MorMam builders takes its own embedded
                                    // flag.
                                    tSql.Append(tMorMamComponent.BuildHourlyLeaveText(tEmployeeWorkData, EmbeddedDataReader.ReadInt32(110712) != 0));
                                    tSql.Append(tMorMamComponent.BuildDailyLeaveText(tEmployeeWorkData, EmbeddedDataReader.ReadInt32(110716) != 0));
                                    tSql.Append(tMorMamComponent.BuildHourlyMissionText(tEmployeeWorkData, EmbeddedDataReader.ReadInt32(110720) != 0));
                                    tSql.Append(tMorMamComponent.BuildDailyMissionText(tEmployeeWorkData, EmbeddedDataReader.ReadInt32(110724) != 0));
                                    tSql.Append(tMorMamComponent.BuildShiftText(tEmployeeWorkData, EmbeddedDataReader.ReadInt32(110728) != 0));
                                }
                            }

                            var tSqlText = tSql.ToString().Trim();
                            // If no text was produced, no command is sent.
                            if (!string.IsNullOrEmpty(tSqlText))
                                Context.Database.ExecuteSqlCommand(tSqlText);
                        }
                    }
                }
                catch (Exception exc)
                {
                    LogHelper.LogException(exc, "Error On Calculation Save Data");

                    // An exception stops the rest of this take, and every taken record is marked
                    // SaveDataError, including records written before the failure.
                    foreach (var tWorkData in tTakeCollection)
                        tWorkData.CalculationError = CalculationProcessErrors.SaveDataError;
                }
                finally
                {
                    // Records are added here whether saving succeeded or failed.
                    lock (_savedWorkData)
                        _savedWorkData.AddRange(tTakeCollection);
                }

                Thread.Sleep(1000);
            }

            // Runs after the loop ends, so RunCalculation resumes only once the last records have
            // been added.
            _organizationAutoresetEvent.Set();
        }

        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, nothing is released here.
            if (!disposing)
                return;

            _calculationCache.Dispose();
            _dailyWorkCalculator.Dispose();

            // Each list is cleared under its own lock, in case a stage thread is still using it.
            lock (_organizedWorkData)
                _organizedWorkData.Clear();

            lock (_preparedWorkData)
                _preparedWorkData.Clear();

            lock (_calculatedWorkData)
                _calculatedWorkData.Clear();

            lock (_savedWorkData)
                _savedWorkData.Clear();

            try
            {
                // A failure while disposing the event is logged rather than thrown.
                _organizationAutoresetEvent.Dispose();
            }
            catch (Exception exc)
            {
                LogHelper.LogException(exc, "Exception in disposing AutoResetEvent");
            }
        }
    }
}
