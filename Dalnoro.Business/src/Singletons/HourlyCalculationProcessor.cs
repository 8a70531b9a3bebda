/*
 * Runs an hourly work calculation for a set of reference ids over a date range as a four-stage
 * pipeline, with each stage on its own thread. Stage one pulls reference ids in fixed-size batches
 * and asks the engine for organized work data, stage two preprocesses it, stage three runs the
 * work calculator, and stage four builds SQL from the valid items and executes it. Stages hand
 * batches along through three lock-guarded lists. Each stage exits only once its input list is
 * empty and the stage before it has set its finish flag. The caller blocks on an event that the
 * last stage sets, then gets the collected items in the order of the input references.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Threading;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;

namespace Singletons
{
    /// <summary>
    /// Each instance holds one reference set and one date range, fixed at construction; the lists,
    /// counters and flags below are shared by the four stage threads.
    /// </summary>
    internal sealed class HourlyCalculationProcessor
    {
        /// <summary>
        /// Read by every stage: it supplies the engine settings, the switches for calculating and
        /// saving, and the result filter.
        /// </summary>
        readonly NewCalculationHourlyEngineConfiguration _karEngineConfiguration;
        HourlyCalculationEngine _calculationProcessActionList;
        HourlyCalculationPreprocessor _calculationProcessDataGetter;
        HourlyWorkCalculator _calculationProcessCalculator;
        /// <summary>
        /// A private copy of the caller's list, so batching and the final ordering do not follow
        /// later changes to the caller's list.
        /// </summary>
        readonly List<long> _references;
        readonly PersianDateTime _dateFrom;
        readonly PersianDateTime _dateTo;

        /// <summary>
        /// Counts organized batches that are queued for stage two and not yet taken. Stage one
        /// raises it and stage two lowers it, and stage one builds a new batch only while it is
        /// below OvertimeCalculationReferenceSlotCount.
        /// </summary>
        int _currentCalculationSlotCounterStart;
        /// <summary>
        /// Index of the next reference batch to build. It advances after every attempt, whether it
        /// succeeded or failed, so a failing batch is never retried.
        /// </summary>
        int _currentCalculatedCounter;
        /// <summary>
        /// Set by stage two once its input is drained after stage one has finished; stage three
        /// stops when it sees this with an empty queue.
        /// </summary>
        bool _isFinish;
        /// <summary>
        /// Set only by the save stage as it exits; CalculateHourlyWorkData waits on it.
        /// </summary>
        readonly AutoResetEvent _dataOraganizationOfEachMission;
        /// <summary>
        /// Set by stage one when no references are left; stage two stops when it sees this with an
        /// empty queue.
        /// </summary>
        bool _isFinishCalculation;
        /// <summary>
        /// Set by stage three when it exits; stage four stops when it sees this with an empty
        /// queue.
        /// </summary>
        bool _isFinishSave;

        /// <summary>
        /// Queue from stage two to stage three; the list object also serves as its own lock.
        /// </summary>
        readonly List<NewCalculationHourlyEmployeeWorkData>
            _calculatedHourlyEmployeeWorkDatas;

        /// <summary>
        /// Queue from stage one to stage two, locked on itself.
        /// </summary>
        readonly List<NewCalculationHourlyEmployeeWorkData>
            _calculationOrganizationHourlyEmployeeWorkDatas;

        /// <summary>
        /// Queue from stage three to stage four, locked on itself.
        /// </summary>
        readonly List<NewCalculationHourlyEmployeeWorkData>
            _calculationSaveHourlyEmployeeWorkDatas;

        /// <summary>
        /// Collects every item that passed through the save stage, with or without errors; the
        /// returned list is built from it.
        /// </summary>
        List<NewCalculationHourlyEmployeeWorkData> _saveEndResult;

        readonly IDalnoroRepositoryFactory _dalnoroRepositoryFactory;
        readonly ISharedRepositoryFactory _sharedRepositoryFactory;
        readonly SharedParameters _sharedParameters;

        public HourlyCalculationProcessor
            (IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters sharedParameters, List<long> references,
            PersianDateTime dateFrom, PersianDateTime dateTo,
            NewCalculationHourlyEngineConfiguration karEngineConfiguration)
        {
            _references = new List<long>();
            _dataOraganizationOfEachMission = new AutoResetEvent(false);
            _calculatedHourlyEmployeeWorkDatas =
                new List<NewCalculationHourlyEmployeeWorkData>();
            _calculationOrganizationHourlyEmployeeWorkDatas =
                new List<NewCalculationHourlyEmployeeWorkData>();
            _calculationSaveHourlyEmployeeWorkDatas =
                new List<NewCalculationHourlyEmployeeWorkData>();
            _saveEndResult = new List<NewCalculationHourlyEmployeeWorkData>();

            _karEngineConfiguration = karEngineConfiguration;
            // A null or empty reference list is rejected before any thread starts.
            if (references == null || !references.Any())
            {
                throw new InputParameterValidationException
                    (OperationResultStatus.
                        EmptyCalculationEngineCalculationProcessInputReference);
            }
            // The date check is left to IsEmpty on the two date parts; when it reports true,
            // construction fails.
            if (dateFrom.Date.IsEmpty(dateTo.Date))
            {
                throw new InputParameterValidationException
                    (OperationResultStatus
                        .EmptyCalculationEngineCalculationProcessInputDate);
            }
            _references.AddRange(references);
            // Only the date parts are kept, so the time of day is dropped from both bounds.
            _dateFrom = dateFrom.Date;
            _dateTo = dateTo.Date;


            _dalnoroRepositoryFactory = dalnoroRepositoryFactory;
            _sharedRepositoryFactory = sharedRepositoryFactory;
            _sharedParameters = sharedParameters;
        }

        public List<NewCalculationHourlyEmployeeWorkData> CalculateHourlyWorkData()
        {
            // Builds a fresh engine, preprocessor and calculator for this run, all sharing one
            // configuration. They must exist before the threads start, because the stages read
            // them from the first pass.
            _calculationProcessActionList = new HourlyCalculationEngine
                (_sharedParameters, _karEngineConfiguration, _dalnoroRepositoryFactory,
                _sharedRepositoryFactory);
            _calculationProcessDataGetter = new HourlyCalculationPreprocessor
                (_karEngineConfiguration);
            _calculationProcessCalculator = new HourlyWorkCalculator
                (_karEngineConfiguration);


            //StartCalculationDataOrganizationProcess
            new Thread(CalculationDataOrganizationProcess).Start();

            //StartCalculationProcess
            new Thread(CalculationProcess).Start();

            //StartSaveProcess
            new Thread(SaveProcess).Start();

            //StartDataSaveProcess
            new Thread(DataSaveProcess).Start();

            //waiting for Finish
            var remaining = _dataOraganizationOfEachMission.WaitOne();
            // With EnableEvent on, only items whose error value equals CalculationEngine_NO_Error
            // are kept.
            if (_karEngineConfiguration.EnableEvent)
            {
                _saveEndResult = _saveEndResult
                    .Where(x => x.CalculationProcessErrors
                        ==
                        CalculationProcessErrors.CalculationEngine_NO_Error)
                    .ToList();
            }
            // Join walks the references in input order and emits each matching item. For example,
            // references [7, 3] give item 7 before item 3, whatever order the stages finished in.
            // A reference with no surviving item is left out, and a repeated reference yields its
            // items again.
            return _references
                .Join(_saveEndResult,
                    x => x, y => y.ReferenceId,
                    (x, y) => y)
                .ToList();
        }

        /// <summary>
        /// Stage one: turns reference batches into organized work data for stage two, and stops
        /// when a batch comes back empty.
        /// </summary>
        void CalculationDataOrganizationProcess()
        {
            while (true)
            {
                // Throttle: while the slot limit of pending batches is reached, no new batch is
                // built, and the loop keeps checking until stage two takes one.
                if (_currentCalculationSlotCounterStart
                    < Constants.OvertimeCalculationReferenceSlotCount)
                {
                    // Batches are cut by index. With a process count of 50 and 120 references,
                    // indexes 0, 1 and 2 give 50, 50 and 20 ids, and index 3 gives an empty list
                    // that ends the stage.
                    var slotSourceIds = _references
                        .Skip
                        (_currentCalculatedCounter *
                         Constants.OvertimeCalculationReferenceProcessCount)
                        .Take(Constants.OvertimeCalculationReferenceProcessCount)
                        .ToList();
                    try
                    {
                        if (slotSourceIds.Any())
                        {
                            var dataOrganization =
                                _calculationProcessActionList
                                    .CalculateHourlyWork(slotSourceIds, _dateFrom, _dateTo);
                            lock (_calculationOrganizationHourlyEmployeeWorkDatas)
                            {
                                _calculationOrganizationHourlyEmployeeWorkDatas
                                    .AddRange(dataOrganization);
                                // Raised under the same lock that stage two uses to lower it.
                                _currentCalculationSlotCounterStart++;
                            }
                        }
                        else
                        {
                            // An empty batch means every reference has been handed out.
                            _isFinishCalculation = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure, each id of the batch still goes forward as an item carrying
                        // an organization error, so it reaches the result. The slot counter is not
                        // raised for these items.
                        ExceptionTypeExtender.Publish(ex, "Error On Calculation Data Organization");
                        lock (_calculationOrganizationHourlyEmployeeWorkDatas)
                        {
                            _calculationOrganizationHourlyEmployeeWorkDatas
                                .AddRange(slotSourceIds
                                    .Select
                                    (x =>
                                        new NewCalculationHourlyEmployeeWorkData
                                        (CalculationProcessErrors
                                            .CalculationEngine_OrganizationDataError)
                                        {
                                            ReferenceId = x
                                        }));
                        }
                    }
                    finally
                    {
                        // Runs after success and after failure alike, which moves the window to
                        // the next batch.
                        _currentCalculatedCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Stage two: preprocesses organized items and passes them to the calculation stage.
        /// </summary>
        void CalculationProcess()
        {
            while (true)
            {
                NewCalculationHourlyEmployeeWorkData[] result;
                lock (_calculationOrganizationHourlyEmployeeWorkDatas)
                {
                    // Up to one process-count of items is read from the front and removed inside
                    // the same lock, so stage one cannot append in between and shift the range.
                    result = _calculationOrganizationHourlyEmployeeWorkDatas
                        .Take(Constants.OvertimeCalculationReferenceProcessCount)
                        .ToArray();

                    if (result.Any())
                    {
                        _calculationOrganizationHourlyEmployeeWorkDatas
                            .RemoveRange(0, result.Length);
                        // Frees a slot, so stage one may build another batch.
                        _currentCalculationSlotCounterStart--;
                    }
                    else if (_isFinishCalculation)
                    {
                        _isFinish = true;
                        break;
                    }
                }

                if (result.Any())
                {
                    try
                    {
                        // On success, the preprocessed items go forward rather than the input
                        // array.
                        var hourlyEmployeeWorkData = _calculationProcessDataGetter
                            .PreprocessEmployeeWorkData(result);
                        lock (_calculatedHourlyEmployeeWorkDatas)
                        {
                            _calculatedHourlyEmployeeWorkDatas
                                .AddRange(hourlyEmployeeWorkData);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure, the original items go forward marked with a preprocess
                        // error, so no reference drops out of the pipeline.
                        ExceptionTypeExtender.Publish(ex, "Error On Calculation Preprocess");
                        foreach (var item in result)
                        {
                            item.AddError(CalculationProcessErrors
                                .CalculationStatusUnknownErrorOnPreprocess);
                        }
                        lock (_calculatedHourlyEmployeeWorkDatas)
                        {
                            _calculatedHourlyEmployeeWorkDatas
                                .AddRange(result);
                        }
                    }
                }
                // A pause between polls; each stage polls its input list rather than waiting on a
                // signal.
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Stage three: runs the work calculator on each batch and forwards the batch to saving.
        /// </summary>
        void SaveProcess()
        {
            while (true)
            {
                NewCalculationHourlyEmployeeWorkData[] result;
                lock (_calculatedHourlyEmployeeWorkDatas)
                {
                    result = _calculatedHourlyEmployeeWorkDatas
                        .Take(Constants.OvertimeCalculationReferenceProcessCount)
                        .ToArray();

                    if (result.Any())
                    {
                        _calculatedHourlyEmployeeWorkDatas
                            .RemoveRange(0, result.Length);
                    }
                    else if (_isFinish)
                    {
                        _isFinishSave = true;
                        break;
                    }
                }

                if (result.Any())
                {
                    // With calculation disabled, the batch is forwarded unchanged.
                    if (_karEngineConfiguration.CalculationEngineIsEnabled)
                    {
                        try
                        {
                            // Works on the batch items themselves; the same array is forwarded
                            // below, whether or not this call throws.
                            _calculationProcessCalculator.ProcessEmployees(result);
                        }
                        catch (Exception ex)
                        {
                            ExceptionTypeExtender.Publish(ex, "Error On Calculation Process");
                            foreach (var item in result)
                            {
                                item.AddError(CalculationProcessErrors
                                    .CalculationStatusUnknownErrorOnCalculationProcess);
                            }
                        }
                    }
                    // Sits outside the try, so failed batches still reach the save stage with
                    // their added error.
                    lock (_calculationSaveHourlyEmployeeWorkDatas)
                    {
                        _calculationSaveHourlyEmployeeWorkDatas
                            .AddRange(result);
                    }
                }

                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Stage four: writes batches to the database, records them, and sets the completion event
        /// when done.
        /// </summary>
        void DataSaveProcess()
        {
            while (true)
            {
                NewCalculationHourlyEmployeeWorkData[] result;
                lock (_calculationSaveHourlyEmployeeWorkDatas)
                {
                    result = _calculationSaveHourlyEmployeeWorkDatas
                        .Take(Constants.OvertimeCalculationReferenceProcessCount)
                        .ToArray();

                    if (result.Any())
                    {
                        _calculationSaveHourlyEmployeeWorkDatas
                            .RemoveRange(0, result.Length);
                    }
                    else if (_isFinishSave)
                    {
                        break;
                    }
                }
                if (result.Any())
                {
                    try
                    {
                        // With None, nothing is written, but the batch is still recorded in the
                        // finally block.
                        if (_karEngineConfiguration.CalculationSaveProcess
                            != CalculationSaveProcessEumeration.None)
                        {
                            // Only items with WorkDataIsValid are written; the others are still
                            // recorded in the result.
                            var lists = result
                                .Where(x => x.WorkDataIsValid)
                                .ToList();
                            // Writing is grouped by day number, giving one combined SQL command
                            // per distinct day in the batch.
                            var dayNumbers =
                                lists
                                    .Select(x => x.DayInfo.DayNumber)
                                    .Distinct()
                                    .ToList();
                            foreach (var dayNumber in dayNumbers)
                            {
                                // A per-iteration copy that the filter lambda below reads.
                                var result1 = dayNumber;
                                var forEachReferences = lists
                                    .Where(x => x.DayInfo.DayNumber == result1)
                                    .ToList();
                                // Date settings for the whole day group come from the group's
                                // first item.
                                var dateInfo =
                                    forEachReferences.First().DateInfo;
                                // All three writers start on, so a CalculationSaveProcess value
                                // not listed in the switch keeps all three.
                                var saveByApproval = true;
                                var saveByTrack = true;
                                var saveByKarkard = true;
                                switch (_karEngineConfiguration.CalculationSaveProcess)
                                {
                                    // Every writer is turned off, so no SQL is produced for this
                                    // mode.
                                    case CalculationSaveProcessEumeration.SaveInExtensionHavingTrack:
                                        saveByApproval = false;
                                        saveByTrack = false;
                                        saveByKarkard = false;
                                        break;
                                    // The daily work writer is always off here. The approval and
                                    // track writers turn off only when the day's date is after
                                    // EndOfMonth and EndDate is also after EndDateEndOfMonth;
                                    // otherwise both stay on.
                                    case CalculationSaveProcessEumeration.SaveInKarkardExtensionWithinTheMonthHavingTrack:
                                        var startdate = dateInfo.Date.Date;
                                        if (startdate > dateInfo.EndOfMonth.Date)
                                        {
                                            var enddate = dateInfo.EndDate.Date;
                                            if (enddate > dateInfo.EndDateEndOfMonth.Date)
                                            {
                                                saveByApproval = false;
                                                saveByTrack = false;
                                            }
                                        }
                                        saveByKarkard = false;
                                        break;
                                    // Each writer follows its own configuration switch.
                                    case CalculationSaveProcessEumeration.SaveInKarkardHavingTrack:
                                        saveByApproval = _karEngineConfiguration.EnableApprove;
                                        saveByTrack = _karEngineConfiguration.EnableTrack;
                                        saveByKarkard = _karEngineConfiguration.EnableSave;
                                        break;
                                }

                                // Text from the selected writers is joined in a fixed order
                                // (approval, track, daily work) and run as one command.
                                var sb = new StringBuilder();
                                if (saveByApproval)
                                {
                                    var workerApprovalComponent =
                                        new
                                            NewPartTimeComponent
                                            (_dalnoroRepositoryFactory,
                                            _sharedRepositoryFactory,
                                            _sharedParameters);
                                    sb.Append
                                        (workerApprovalComponent.
                                            BuildWorkDataKeyString(forEachReferences));
                                }
                                if (saveByTrack)
                                {
                                    var workerFileComponent =
                                        new
                                            NewDataFileComponent(_dalnoroRepositoryFactory
                                            , _sharedRepositoryFactory,
                                            _sharedParameters);
                                    sb.Append(workerFileComponent
                                        .BuildDataFileContent(forEachReferences));
                                }
                                if (saveByKarkard)
                                {
                                    var workerComponent =
                                        new
                                            NewKarkardComponent(_dalnoroRepositoryFactory,
                                            _sharedRepositoryFactory,
                                            _sharedParameters);
                                    sb.Append(workerComponent.BuildDailyWorkScript(forEachReferences));
                                }

                                var saveResult = sb.ToString();
                                // The database call is skipped when no writer produced any text.
                                if (!saveResult.IsNullOrWhiteSpace())
                                {
                                    _sharedRepositoryFactory
                                        .CalculationEngineLogRepository.ExecuteSqlCommand(saveResult);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure marks every item of the batch, including items in day groups
                        // whose command already ran.
                        ExceptionTypeExtender.Publish(ex,
                            "Error On Calculation Save Data");
                        for (var j = 0; j < result.Length; j++)
                        {
                            result[j].AddError
                                (CalculationProcessErrors.
                                    CalculationEngine_CaculationSaveProcess);
                        }
                    }
                    finally
                    {
                        // Each taken batch is recorded exactly once, whatever the outcome of the
                        // save.
                        lock (_saveEndResult)
                        {
                            _saveEndResult
                                .AddRange(result);
                        }
                    }
                }

                Thread.Sleep(200);
            }

            // Reached only after _isFinishSave was seen with an empty queue; this releases the
            // waiting caller.
            _dataOraganizationOfEachMission.Set();
        }
    }
}
