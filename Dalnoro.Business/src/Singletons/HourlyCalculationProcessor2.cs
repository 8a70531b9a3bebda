/*
 * Runs an hourly work calculation for a list of employees over a date range as a four-stage
 * pipeline, each stage on its own thread: read, day-situation preprocessing, calculation and
 * saving. Stages pass record batches forward through lock-guarded lists, each taking up to the
 * pagination-size setting's worth of records from the head of its input list. Finish flags move
 * forward, so a stage exits only when its input list is empty and the stage before it has
 * finished. BuildEmployeeWorkData starts the threads and blocks on an AutoResetEvent that the save
 * stage sets as it exits. A failure inside a stage is logged and stored as an error code on the
 * affected records, and the pipeline carries on.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using System.Threading;

namespace Singletons
{
    internal sealed class HourlyCalculationProcessor2 : BaseComponent
    {
        #region Private Fields

        /// <summary>
        /// Shared by every stage: passed to each stage component and read for the logging,
        /// calculation and save switches.
        /// </summary>
        private readonly CalculationHourlyEngineConfiguration engineConfigurations;


        /// <summary>
        /// Created in BuildEmployeeWorkData before the threads start, so the stages can rely on it
        /// being set.
        /// </summary>
        private HourlyCalculator constructor;
        private HourlyEmployeeProcessor daySituationModification;
        private HourlyWorkCalculator2 calculationComponent;

        private readonly List<int> employeeIds;
        private readonly PersianDateTime fromDate;
        private readonly PersianDateTime toDate;

        /// <summary>
        /// Number of read batches attempted, successful or not; multiplied by the page size to get
        /// the Skip offset for the next batch.
        /// </summary>
        private int readProcessedCountCount;
        /// <summary>
        /// Read batches loaded but not yet taken by the correction stage; reading pauses while it
        /// is 5 or more.
        /// </summary>
        private int pendingReadCount;

        /// <summary>
        /// Set once a read page comes back empty; the correction stage may exit only after this is
        /// true and its input list is empty.
        /// </summary>
        private bool isReadFininished;
        /// <summary>
        /// Created unsignaled; only the end of SaveProcess sets it, which releases
        /// BuildEmployeeWorkData.
        /// </summary>
        private readonly AutoResetEvent signalReceivedEvent;
        private bool isCorrectionFinished;
        private bool isCalculationFinished;

        /// <summary>
        /// Stage queues in pipeline order: read output, preprocessed output, calculated output and
        /// saved output, each locked on itself when touched.
        /// </summary>
        private readonly List<CalculationHourlyEmployeeWorkData> employeeWorkData;
        private readonly List<CalculationHourlyEmployeeWorkData> employeeWorkedDataGenerated;
        private readonly List<CalculationHourlyEmployeeWorkData> employeeCorrectedWorkData;
        /// <summary>
        /// Not readonly because BuildEmployeeWorkData may replace it with a filtered copy.
        /// </summary>
        private List<CalculationHourlyEmployeeWorkData> employeeWorkedDataSavingResult;
        #endregion

        #region Ctor

        public HourlyCalculationProcessor2(DalnoroEntities context, SharedParameters sharedParameters, List<int> employeeIds,
            PersianDateTime fromDate, PersianDateTime toDate, CalculationHourlyEngineConfiguration engineConfigurations)
            : base(context, sharedParameters)
        {
            // The caller's ids are copied into this list further down, so later changes to the
            // caller's list do not affect the run.
            this.employeeIds = new List<int>();
            this.signalReceivedEvent = new AutoResetEvent(Convert.ToBoolean(0));
            this.employeeWorkData = new List<CalculationHourlyEmployeeWorkData>();
            this.employeeWorkedDataGenerated = new List<CalculationHourlyEmployeeWorkData>();
            this.employeeCorrectedWorkData = new List<CalculationHourlyEmployeeWorkData>();
            employeeWorkedDataSavingResult = new List<CalculationHourlyEmployeeWorkData>();

            this.engineConfigurations = engineConfigurations;

            // A null or empty id list is rejected before any work starts.
            if (employeeIds == null || !employeeIds.Any())
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.CalculationConfigurationException);
            }

            // Only the date parts are compared, so equal dates are accepted and give a one-day
            // range.
            if (fromDate.Date > toDate.Date)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.CalculationConfigurationException);
            }

            this.employeeIds.AddRange(employeeIds);
            // Times of day are dropped here, so every stage works on whole dates.
            this.fromDate = fromDate.Date;
            this.toDate = toDate.Date;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the processed record for each requested employee after all four stages have
        /// drained.
        /// </summary>
        public List<CalculationHourlyEmployeeWorkData> BuildEmployeeWorkData()
        {
            // The stage components are created per call, before any thread that uses them is
            // started.
            constructor = new HourlyCalculator(DateContext, engineConfigurations);
            daySituationModification = new HourlyEmployeeProcessor(engineConfigurations);
            calculationComponent = new HourlyWorkCalculator2(engineConfigurations);

            #region Parallel Threads

            // Threads start in pipeline order; each loops until its upstream stage is done, so
            // start order does not affect correctness.
            new Thread(ReadProcess).Start();
            new Thread(DaySituationCorrectionProcess).Start();
            new Thread(CalculationProcess).Start();
            new Thread(SaveProcess).Start();

            #endregion

            // Blocks the caller until SaveProcess has exited its loop.
            signalReceivedEvent.WaitOne();

            if (engineConfigurations.IsDetailedLogEnabled)
            {
                // With detailed logging enabled, records flagged with a calculation error are
                // dropped from the result; otherwise they are returned carrying their error codes.
                employeeWorkedDataSavingResult = employeeWorkedDataSavingResult.Where(dt => !dt.IsCalculationError).ToList();
            }

            // Joining on the original id list returns records grouped in the order the ids were
            // given; an id that is listed twice yields its records twice.
            return employeeIds.Join(employeeWorkedDataSavingResult, id => id, dt => dt.UserId, (id, dt) => dt).ToList();
        }

        #endregion

        #region Private Methods

        private void ReadProcess()
        {
            while (true)
            {
                // Throttle: while five loaded batches are still waiting, the loop keeps spinning
                // without reading.
                if (this.pendingReadCount < 5)
                {
                    // Example with a page size of 50 and 120 ids: batch 0 takes ids 0 to 49, batch
                    // 1 takes 50 to 99, batch 2 takes 100 to 119, and batch 3 is empty, which ends
                    // reading.
                    var taskEmployeeIds = employeeIds.Skip(this.readProcessedCountCount *
                       Dalnoro.Common.MathHelper.Abs(Dalnoro.Business.Properties.Settings.Default.PaginationSize))
                        .Take(Dalnoro.Common.MathHelper.Abs(Dalnoro.Business.Properties.Settings.Default.PaginationSize)).ToList();

                    try
                    {
                        if (taskEmployeeIds.Any())
                        {
                            var readData = this.constructor.LoadWorkData(taskEmployeeIds, fromDate, toDate);

                            lock (employeeWorkData)
                            {
                                employeeWorkData.AddRange(readData);
                                this.pendingReadCount++;
                            }

                            // Skips the finish step below so the next page is read.
                            continue;
                        }

                        // An empty page means every id has been handed out.
                        isReadFininished = Convert.ToBoolean(1);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // A failed batch still produces one placeholder record per employee,
                        // marked ReadError and carrying only the UserId, so those employees still
                        // reach the result.
                        LogCalculationProcessException(exception, "Error On Calculation Data Organization");

                        lock (employeeWorkData)
                        {
                            foreach (var workData in taskEmployeeIds.Select(item => new CalculationHourlyEmployeeWorkData(CalculationProcessErrors.ReadError)
                            {
                                UserId = item
                            }))
                            {
                                employeeWorkData.Add(workData);
                            }
                        }
                    }
                    finally
                    {
                        // Runs on success and on failure, so a failed batch is skipped rather than
                        // retried.
                        this.readProcessedCountCount = 1 + this.readProcessedCountCount;
                    }
                }
            }
        }

        private void DaySituationCorrectionProcess()
        {
            while (true)
            {
                CalculationHourlyEmployeeWorkData[] readData;

                lock (employeeWorkData)
                {
                    // Takes up to one page from the head of the read queue; it may span more or
                    // less than one read batch.
                    readData = this.employeeWorkData.Take(Dalnoro.Common.MathHelper.Abs(Dalnoro.Business.Properties.Settings.Default.PaginationSize)).ToArray();

                    if (readData.Any())
                    {
                        employeeWorkData.RemoveRange(0, Convert.ToInt32(readData.Count()));
                        // Each take counts as one consumed batch for the read throttle.
                        this.pendingReadCount--;
                    }
                    else if (this.isReadFininished)
                    {
                        this.isCorrectionFinished = Convert.ToBoolean(1);
                        break;
                    }
                }

                if (readData.Any())
                {
                    // Correction Process
                    CalculationHourlyEmployeeWorkData[] correctedData;
                    try
                    {
                        // Preprocessing returns the array that is forwarded in place of the input.
                        correctedData = daySituationModification.PreprocessEmployeeWorkData(readData);
                    }
                    catch (Exception exception)
                    {
                        // On failure the unmodified input records go forward with a preprocess
                        // error, so later stages still see every employee.
                        LogCalculationProcessException(exception, "Error On Calculation Preprocess");

                        foreach (var workData in readData)
                        {
                            workData.AddError(CalculationProcessErrors.CalculationStatusUnknownErrorOnPreprocess);
                        }
                        correctedData = readData;
                    }

                    lock (employeeWorkedDataGenerated)
                    {
                        employeeWorkedDataGenerated.AddRange(correctedData);
                    }
                }

                // Short pause so an empty queue does not keep a core busy.
                Thread.Sleep(10);
            }
        }

        private void CalculationProcess()
        {
            while (true)
            {
                CalculationHourlyEmployeeWorkData[] readData;

                lock (employeeWorkedDataGenerated)
                {
                    readData = employeeWorkedDataGenerated.Take(Dalnoro.Common.MathHelper.Abs(Dalnoro.Business.Properties.Settings.Default.PaginationSize)).ToArray();

                    if (readData.Any())
                    {
                        employeeWorkedDataGenerated.RemoveRange(0, Convert.ToInt32(readData.Count()));
                    }
                    else if (this.isCorrectionFinished)
                    {
                        this.isCalculationFinished = Convert.ToBoolean(1);
                        break;
                    }
                }

                if (readData.Any())
                {
                    // Recalculation process
                    if (engineConfigurations.IsCalculationEnabled)
                    {
                        try
                        {
                            // Nothing is taken from this call; the same record objects are
                            // forwarded, so any changes it makes to them are what the save stage
                            // sees.
                            calculationComponent.CalculateEmployees(readData);
                        }
                        catch (Exception exception)
                        {
                            LogCalculationProcessException(exception, "Error On Calculation Process");

                            // Every record in the failed batch is marked, since it is not known
                            // which record caused the failure.
                            foreach (var workData in readData)
                            {
                                workData.AddError(CalculationProcessErrors.CalculationStatusUnknownErrorOnCalculationProcess);
                            }
                        }
                    }

                    lock (employeeCorrectedWorkData)
                    {
                        employeeCorrectedWorkData.AddRange(readData);
                    }
                }

                Thread.Sleep(10);
            }
        }

        private void SaveProcess()
        {
            while (true)
            {
                CalculationHourlyEmployeeWorkData[] readData;

                lock (employeeCorrectedWorkData)
                {
                    readData = employeeCorrectedWorkData.Take(Dalnoro.Common.MathHelper.Abs(Dalnoro.Business.Properties.Settings.Default.PaginationSize)).ToArray();

                    if (readData.Any())
                    {
                        employeeCorrectedWorkData.RemoveRange(0, Convert.ToInt32(readData.Count()));
                    }
                    else if (this.isCalculationFinished)
                    {
                        // Unlike the earlier stages, no flag is set here; leaving the loop leads
                        // to the event being set below.
                        break;
                    }
                }

                if (readData.Any())
                {
                    try
                    {
                        // With no data source, nothing is written, but the records still go into
                        // the result list.
                        if (engineConfigurations.DataSource != CalculationSaveProcessEumeration.None)
                        {
                            // Records with a calculation error are written only when forced.
                            var saveData = readData.Where(a => a.IsForceSave || !a.IsCalculationError).ToList();

                            // Output is built and executed per employee, keyed on Employee.Id.
                            foreach (var employeeId in saveData.Select(a => a.Employee.Id).Distinct().ToList())
                            {
                                var saveDataDetail = saveData.Where(a => a.Employee.Id == employeeId).ToList();
                                // The first record's date info stands for all of this employee's
                                // records in the batch.
                                var dateInfo = saveDataDetail.First().DateInfo;
                                var isSaveDataPartTime = false;
                                var isSaveDataFileProject = false;
                                var isSaveKarKerd = false;

                                switch (engineConfigurations.DataSource)
                                {
                                    case CalculationSaveProcessEumeration.PartTime:
                                        isSaveDataPartTime = true;
                                        isSaveDataFileProject = false;
                                        isSaveKarKerd = false;
                                        break;
                                    // Project writes part-time and data-file output only when the
                                    // range covers exactly one whole month, with FromDate equal to
                                    // MonthStartDate and ToDate equal to MonthEndDate; any other
                                    // range writes nothing for this source.
                                    case CalculationSaveProcessEumeration.Project:
                                        if (dateInfo.FromDate.Date == dateInfo.MonthStartDate.Date &&
                                            dateInfo.ToDate.Date == dateInfo.MonthEndDate.Date)
                                        {
                                            isSaveDataPartTime = true;
                                            isSaveDataFileProject = true;
                                        }
                                        isSaveKarKerd = false;
                                        break;
                                    // Karkerd leaves each of the three outputs to its own
                                    // configuration switch.
                                    case CalculationSaveProcessEumeration.Karkerd:
                                        isSaveDataPartTime = engineConfigurations.SavePartTime;
                                        isSaveDataFileProject = engineConfigurations.SaveDataFile;
                                        isSaveKarKerd = engineConfigurations.SaveKarkerd;
                                        break;
                                }

                                // Collects the SQL text from the part-time and data-file builders
                                // so it runs as one command at the end.
                                var saveLog = new StringBuilder();

                                if (isSaveDataPartTime)
                                {
                                    using (PartTimeComponent partTimeComponent =
                                        new PartTimeComponent(Context,
                                            DateContext))
                                    {
                                        saveLog.Append(partTimeComponent.BuildHourlyWorkDataText(saveDataDetail));
                                    }
                                }

                                if (isSaveDataFileProject)
                                {
                                    using (DataFileComponent dataFileComponent =
                                        new DataFileComponent(Context,
                                            DateContext))
                                    {
                                        saveLog.Append(dataFileComponent.BuildHourlyEmployeeDataFileReport(saveDataDetail));
                                    }
                                }

                                if (isSaveKarKerd)
                                {
                                    using (KarkerdComponent karkerdComponent = new KarkerdComponent(Context,
                                        DateContext))
                                    {
                                        var karkerdLog = new StringBuilder();
                                        var _index = 0;

                                        // Karkerd output is built and run in chunks of 10 records;
                                        // for example, 23 records give chunks of 10, 10 and 3, and
                                        // the fourth pass finds an empty chunk and stops.
                                        while (true)
                                        {
                                            _index += 1;
                                            var finalResult = saveDataDetail.Skip((_index - 1) * 10).Take(10).ToList();

                                            /* if result is empty break */
                                            if (Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty(finalResult))
                                            {
                                                break;
                                            }

                                            karkerdLog.Append(karkerdComponent.BuildEmployeeDailyWorkText(finalResult));
                                            // Each chunk runs as its own command, and the builder
                                            // is cleared for reuse.
                                            Context.Database.ExecuteSqlCommand(karkerdLog.ToString().Trim());
                                            karkerdLog.Clear();
                                        }
                                    }
                                }

                                var saveLogResult = saveLog.ToString().Trim();
                                // The collected command runs only when the builders produced
                                // meaningful text.
                                if (saveLogResult.IsMeaningfulString())
                                {
                                    Context.Database.ExecuteSqlCommand(saveLogResult);
                                }
                            }/* End for on all users */
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any failure marks every record in the batch with SaveError, including
                        // those of employees whose commands already ran.
                        LogCalculationProcessException(exception, "Error On Calculation Save Data");

                        foreach (var workData in readData)
                        {
                            workData.ChangeErrorCode(CalculationProcessErrors.SaveError);
                        }
                    }
                    finally
                    {
                        // Runs whether the batch was saved, skipped or failed, so every record
                        // reaches the result list.
                        lock (employeeWorkedDataSavingResult)
                        {
                            employeeWorkedDataSavingResult.AddRange(readData);
                        }
                    }
                }

                Thread.Sleep(10);
            }

            // Signalled only after the save loop ends, which happens only after all earlier stages
            // have finished.
            signalReceivedEvent.Set();
        }


        /// <summary>
        /// Work is done only when disposing is true: the reader and calculation components are
        /// released, each stage queue is cleared under its lock, and the event is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            constructor.SafeDispose();
            calculationComponent.SafeDispose();
            lock (employeeWorkData)
            {
                employeeWorkData.Clear();
            }
            lock (employeeWorkedDataGenerated)
            {
                employeeWorkedDataGenerated.Clear();
            }
            lock (employeeCorrectedWorkData)
            {
                employeeCorrectedWorkData.Clear();
            }
            lock (employeeWorkedDataSavingResult)
            {
                employeeWorkedDataSavingResult.Clear();
            }
            try
            {
                // A failure while disposing the event is logged rather than thrown.
                signalReceivedEvent.Dispose();
            }
            catch (Exception e)
            {
                LogCalculationProcessException(e, "Exception in disposing AutoResetEvent");
            }
        }

        #endregion
    }
}
