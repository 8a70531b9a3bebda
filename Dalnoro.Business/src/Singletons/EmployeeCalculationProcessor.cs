/*
 * Runs a payroll work calculation for a list of codes over a date range as a four-stage pipeline,
 * each stage on its own thread. The organization stage pages through the codes and fetches their
 * work data. The execution stage preprocesses it, the filter stage runs the daily calculation, and
 * the save stage writes SQL scripts per month group. Each stage hands batches to the next through
 * a shared list guarded by that list's lock. A stage stops once its input list is empty and the
 * stage before it has set its finished flag, and the last stage signals an event that releases the
 * caller. Failures are logged and recorded on the items as error codes, and the pipeline keeps
 * going.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Singletons
{
    internal sealed partial class EmployeeCalculationProcessor
    {
        /// <summary>
        /// Builds the stage calculators, starts the four worker threads and blocks until the save
        /// worker signals completion, then returns the collected items. The workers end in pipeline
        /// order, because each one waits for the previous stage's finished flag.
        /// </summary>
        public List<NewCalculationEmployeeWorkData> ProcessCalculation()
        {
            // The calculators are created per run. The organization, execution and filter workers
            // each use their own one of the three.
            _currentExecutionStack_PersonnelCodes = new PayrollCalculator(
                                                                _SharedParameters,
                                                                _NewCalculationEngineConfiguration,
                                                                _DalnoroRepositoryFactory,
                                                                _SharedRepositoryFactory);

            _currentExecutionStack_DataFiles = new EmployeeWorkCalculator2(_NewCalculationEngineConfiguration);
            _currentExecutionStack_Errors = new DailyWorkCalculator(_NewCalculationEngineConfiguration);
            
            new Thread(new ThreadStart(DataOrganizationWorker)).Start();
            
            new Thread(new ThreadStart(CalculationExecutionWorker)).Start();
            
            new Thread(new ThreadStart(CalculationResultFilterWorker)).Start();
            
            new Thread(new ThreadStart(CalculationSaveProcessWorker)).Start();

            
            // The event is set only at the end of CalculationSaveProcessWorker. That worker stops
            // only after the filter worker, which in turn waits for the execution and organization
            // workers, so returning from WaitOne means every stage has ended.
            bool successNotification = _WorkerThreadFinishNotificationMonitor.WaitOne();

            // In read mode, items whose CreationDateForSortBy is before the configured minimum
            // date are dropped from the result.
            if (_NewCalculationEngineConfiguration.ReadProcess)
                _CurrentDataOrganizationResultList = _CurrentDataOrganizationResultList.Where(q => q.CreationDateForSortBy >= AppModuleConfigurationHelper.MinimumDateInpersianForSortingCalculationGridFunctional).ToList();

            // The join walks the input codes in order and pairs each with the items carrying that
            // EmployeeJobPositionCode. The output therefore follows the input code order, not
            // thread completion order. Items whose code is not in the input are dropped, and a
            // code listed twice yields its items twice.
            return _KarkardCodesForExecution.Join(_CurrentDataOrganizationResultList,
                perCode => perCode,
                dataOrg => dataOrg.EmployeeJobPositionCode, (perCode, dataOrg) => dataOrg).ToList();
        }


        /// <summary>
        /// Producer stage: reads the codes one memory pack at a time and fetches their work data
        /// for the date range. It starts a new page only while fewer than MaximumAllowedPages pages
        /// sit unconsumed, so it cannot run far ahead of the execution worker.
        /// </summary>
        private void DataOrganizationWorker()
        {
            while (true)
            {
                // When the page limit is reached, the loop keeps rechecking without sleeping until
                // the execution worker takes a batch.
                if (_pagesInProcess < MaximumAllowedPages)
                {
                    // Example with a pack size of 100 and 250 codes: page 0 takes codes 0–99, page
                    // 1 takes 100–199, page 2 takes 200–249, and page 3 is empty, which ends this
                    // worker.
                    List<long> codesForOrganizationInCurrentPage = _KarkardCodesForExecution.Skip(_currentPage * AppModuleConfigurationHelper.Current.CalculationSettings.NumberOfCodesInEachMemoryPack).Take(AppModuleConfigurationHelper.Current.CalculationSettings.NumberOfCodesInEachMemoryPack).ToList();

                    try
                    {
                        if (codesForOrganizationInCurrentPage.Any())
                        {
                            NewCalculationEmployeeWorkData[] searchResult = _currentExecutionStack_PersonnelCodes.CalculateWorkData(codesForOrganizationInCurrentPage,
                                                                                                                                    _persianFromDate,
                                                                                                                                    _persianToDate);

                            // The page is added and counted under the same lock the execution
                            // worker takes, so that worker sees the list and _pagesInProcess
                            // change together.
                            lock (_pageDataOrganizationInProcessChunk)
                            {
                                _pageDataOrganizationInProcessChunk.AddRange(searchResult);
                                _pagesInProcess += 1;
                            }
                        }
                        else
                        {
                            // Set only after the last page has been added, so a consumer that
                            // finds this flag set and its list empty knows no more data will
                            // arrive.
                            _dataOrganizationFinished = true;
                            break;
                        }
                    }
                    catch (Exception dataOrgEx)
                    {
                        LogException(dataOrgEx, "Error On Calculation Data Organization");
                        // On failure every code of the page is still passed on as a GeneralError
                        // placeholder, so it appears in the final result. _pagesInProcess is not
                        // increased for such a page.
                        lock (_pageDataOrganizationInProcessChunk)
                        {
                            foreach (long KarkardCode in codesForOrganizationInCurrentPage)
                            {
                                NewCalculationEmployeeWorkData newCalculationEmployeeWorkData = new NewCalculationEmployeeWorkData(CalculationProcessErrors.GeneralError)
                                {
                                    EmployeeJobPositionCode = KarkardCode
                                };
                                _pageDataOrganizationInProcessChunk.Add(newCalculationEmployeeWorkData);
                            }
                        }
                    }
                    finally
                    {
                        //incremebt current page in any condition ( for avoiding exception while execution progress )
                        _currentPage += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Second stage: repeatedly takes up to one memory pack of items from the front of the
        /// organization list, preprocesses them and appends them to the execution result list. It
        /// sleeps ThreadWaitingTimeMilliseconds between rounds.
        /// </summary>
        private void CalculationExecutionWorker()
        {
            while (true)
            {
                NewCalculationEmployeeWorkData[] results;
                lock (_pageDataOrganizationInProcessChunk)
                {
                    results = _pageDataOrganizationInProcessChunk.Take(AppModuleConfigurationHelper.Current.CalculationSettings.NumberOfCodesInEachMemoryPack).ToArray();
                    
                    if (results.Any())
                    {
                        _pageDataOrganizationInProcessChunk.RemoveRange(0, results.Length);
                        // Each batch taken frees one page slot, which lets the organization worker
                        // fetch another page.
                        _pagesInProcess -= 1;
                    }
                    else if (_dataOrganizationFinished)
                    {
                        // Reached only when the list is empty and organization has finished, so
                        // nothing is left for this stage. The flag then lets the filter worker
                        // stop.
                        _calculationExcutionFinished = true;
                        break;
                    }
                }

                if (results.Any())
                {
                    NewCalculationEmployeeWorkData[] preparedResults;
                    try
                    {
                        preparedResults = _currentExecutionStack_DataFiles.PreprocessEmployeeWorkData(results);
                    }
                    catch (Exception preprocessEx)
                    {
                        // If preprocessing throws, the raw batch is forwarded with every item
                        // marked GeneralError, so later stages still receive it.
                        LogException(preprocessEx, "Error On Calculation Execution");
                        foreach (NewCalculationEmployeeWorkData item in results)
                        {
                            item.SetProcessError(CalculationProcessErrors.GeneralError);
                        }
                        preparedResults = results;
                    }
                    lock (_CurrentCalculationExecutionResultList)
                    {
                        _CurrentCalculationExecutionResultList.AddRange(preparedResults);
                    }
                }
                Thread.Sleep(ThreadWaitingTimeMilliseconds);
            }
        }

        /// <summary>
        /// Third stage: the same take-and-forward loop as the execution worker. It runs the daily
        /// work calculation on each batch when saving is enabled; with NoSave the batch goes to the
        /// save list unchanged.
        /// </summary>
        private void CalculationResultFilterWorker()
        {
            while (true)
            {
                NewCalculationEmployeeWorkData[] results;
                lock (_CurrentCalculationExecutionResultList)
                {
                    results = _CurrentCalculationExecutionResultList.Take(AppModuleConfigurationHelper.Current.CalculationSettings.NumberOfCodesInEachMemoryPack).ToArray();
                    if (results.Any())
                    {
                        _CurrentCalculationExecutionResultList.RemoveRange(0, results.Length);
                    }
                    else
                    {
                        if (_calculationExcutionFinished)
                        {
                            // Set only after the execution worker has finished and this stage's
                            // input list is drained. The save worker waits for it.
                            _filteringFinished = true;
                            break;
                        }
                    }
                }
                
                if (results.Any())
                {
                    if (_NewCalculationEngineConfiguration.SaveProcess != CalculationSaveProcessEumeration.NoSave)
                    {
                        try
                        {
                            NewCalculationEmployeeWorkData[] results1 = _currentExecutionStack_Errors.CalculateEmployees(results);
                        }
                        catch (Exception filterEx)
                        {
                            // A failed daily calculation marks the whole batch GeneralError, which
                            // makes the save worker skip writing those items.
                            LogException(filterEx, "Error On Calculation Daily Work");
                            foreach (NewCalculationEmployeeWorkData item in results)
                            {
                                item.SetProcessError(CalculationProcessErrors.GeneralError);
                            }
                        }
                    }

                    lock (_CurrentSaveProcessList)
                    {
                        _CurrentSaveProcessList.AddRange(results);
                    }
                }
                Thread.Sleep(ThreadWaitingTimeMilliseconds);
            }
        }

        /// <summary>
        /// Last stage: writes each batch to the database when saving is enabled, then moves it to
        /// the result list. After its loop ends it releases ProcessCalculation.
        /// </summary>
        private void CalculationSaveProcessWorker()
        {
            while (true)
            {
                NewCalculationEmployeeWorkData[] results;
                lock (_CurrentSaveProcessList)
                {
                    results = _CurrentSaveProcessList.Take(AppModuleConfigurationHelper.Current.CalculationSettings.NumberOfCodesInEachMemoryPack).ToArray();
                    if (results.Any())
                    {
                        _CurrentSaveProcessList.RemoveRange(0, results.Length);
                    }
                    else if (_filteringFinished)
                    {
                        break;
                    }
                }

                if (results.Any())
                {
                    try
                    {
                        if (_NewCalculationEngineConfiguration.SaveProcess != CalculationSaveProcessEumeration.NoSave)
                        {
                            // Only items still at NoError are written. Items with an earlier error
                            // skip saving but are still added to the result in the finally block.
                            List<NewCalculationEmployeeWorkData> orderedResult = results.Where(q => q.CalculationWorkResult == CalculationProcessErrors.NoError).ToList();

                            // Items are grouped by the month number of KarDate, and each group is
                            // saved separately.
                            var organizedByKarDate = orderedResult.Select(a => a.KarDate.Month).Distinct().ToList();

                            foreach (int IterateDates in organizedByKarDate)
                            {
                                var result = orderedResult.Where(o => o.KarDate.Month == IterateDates).ToList();

                                // The first item's date stands for the whole group when the switch
                                // below checks it against the requested range.
                                var persianDate = result.First().KarDate;

                                bool kar = false;
                                bool dayStatus = false;
                                bool morMam = false;
                                bool files = false;

                                switch (_NewCalculationEngineConfiguration.SaveProcess)
                                {
                                    // OverwriteAll always writes data files and never writes daily
                                    // work or day status. The MorMam reports are written when the
                                    // group date lies within the from–to range, or when a job type
                                    // filter is configured.
                                    case CalculationSaveProcessEumeration.OverwriteAll:
                                        kar = false;
                                        dayStatus = false;
                                        files = true;
                                        morMam = false;

                                        if (persianDate.ConvertTo<PersianDateTime>() >= _persianFromDate && persianDate.ConvertTo<PersianDateTime>() <= _persianToDate)
                                        {
                                            morMam = true;
                                        }
                                        else if (_NewCalculationEngineConfiguration.EmployeeJobTypeId != null)
                                        {
                                            morMam = true;
                                        }

                                        break;
                                    // DeleteOldWork writes all four parts only for groups whose
                                    // date lies inside the range; groups outside it write nothing.
                                    case CalculationSaveProcessEumeration.DeleteOldWork:
                                        if (persianDate.ConvertTo<PersianDateTime>() >= _persianFromDate && persianDate.ConvertTo<PersianDateTime>() <= _persianToDate)
                                        {
                                            kar = true;
                                            dayStatus = true;
                                            morMam = true;
                                            files = true;
                                        }
                                        break;
                                    // Append takes each part straight from the configuration
                                    // switches. Any other mode leaves all four flags false, so
                                    // nothing is written.
                                    case CalculationSaveProcessEumeration.Append:
                                        kar = _NewCalculationEngineConfiguration.SaveKarkard;
                                        dayStatus = _NewCalculationEngineConfiguration.SaveDayStatus;
                                        morMam = _NewCalculationEngineConfiguration.SaveMorMam;
                                        files = _NewCalculationEngineConfiguration.SaveDataFiles;
                                        break;
                                }

                                ICommandRunnerRepository RepositoryToCreateSharedEntities = _SharedRepositoryFactory.GetCommandRepository();

                                if (kar)
                                {
                                    // Daily work is written in sections of 500 items, with one
                                    // ExecuteNonQuery per section. Example: 1,200 items run
                                    // sections of 500, 500 and 200, and the fourth, empty section
                                    // ends the loop.
                                    NewKarkardComponent karkardComponent = new NewKarkardComponent(_DalnoroRepositoryFactory, _SharedRepositoryFactory, _SharedParameters);
                                    
                                    StringBuilder finalSql = new StringBuilder();
                                    int indexer = 0;
                                    int saveSectionSize = 500;
                                    while (true)
                                    {
                                        indexer += 1;
                                        List<NewCalculationEmployeeWorkData> saveSection = result.Skip((indexer - 1) * saveSectionSize).Take(saveSectionSize).ToList();
                                        if (saveSection.IsCollectionNullOrEmpty())
                                            break;
                                        
                                        StringBuilder sqlForCurrentCodes = karkardComponent.BuildDailyWorkScript(saveSection);
                                        finalSql.Append(sqlForCurrentCodes);
                                        RepositoryToCreateSharedEntities.ExecuteNonQuery(finalSql.ToString().Trim());
                                        // Clearing the builder after each execution keeps the next
                                        // section from resending the previous statements.
                                        StringBuilder temp = finalSql.Clear();
                                    }
                                }

                                // Day status, data file and MorMam scripts are gathered into one
                                // builder and run as a single command after the daily work
                                // sections.
                                StringBuilder dataFileFinalSql = new StringBuilder();

                                if (dayStatus)
                                {
                                    NewKarkardComponent dayStatusComponent = new NewKarkardComponent(_DalnoroRepositoryFactory, _SharedRepositoryFactory, _SharedParameters);
                                    dataFileFinalSql.Append(dayStatusComponent.BuildDayStatusScript(result));
                                }

                                if (files)
                                {
                                    NewDataFileComponent dataFileComponent = new NewDataFileComponent(_DalnoroRepositoryFactory, _SharedRepositoryFactory, _SharedParameters);
                                    dataFileFinalSql.Append(dataFileComponent.BuildDataFileReport(result));
                                }

                                if (morMam)
                                {
                                    NewMorMamComponent morMamComponent = new NewMorMamComponent(_DalnoroRepositoryFactory, _SharedRepositoryFactory, _SharedParameters);
                                    dataFileFinalSql.Append(morMamComponent.BuildMorMamReport2(result, true));
                                    dataFileFinalSql.Append(morMamComponent.BuildMorMamReport5(result, false));
                                    dataFileFinalSql.Append(morMamComponent.BuildMorMamReport4(result, true));
                                    dataFileFinalSql.Append(morMamComponent.BuildMorMamReport(result, false));
                                    dataFileFinalSql.Append(morMamComponent.BuildMorMamReport3(result, true));
                                }

                                string dataFileSql = dataFileFinalSql.ToString().Trim();
                                // Skipped when no part was selected, so an empty command is never
                                // sent.
                                if (dataFileSql.IsNotNullOrEmpty())
                                {
                                    RepositoryToCreateSharedEntities.ExecuteNonQuery(dataFileSql);
                                }
                            }
                        }
                    }
                    catch (Exception saveProcessException)
                    {
                        // Any failure marks the whole batch InsertWorkDataProcessError, replacing
                        // earlier error codes too. Statements already executed for earlier groups
                        // or sections are not undone here.
                        LogException(saveProcessException, "Error On Calculation Save Data");
                        NewCalculationEmployeeWorkData[] input = results;

                        for (int i = 0; i < input.Length; i++)
                        {
                            input[i].SetProcessError(CalculationProcessErrors.InsertWorkDataProcessError);
                        }
                    }
                    finally
                    {
                        // The finally block passes every batch to the final list, whether it was
                        // saved, failed or skipped.
                        lock (_CurrentDataOrganizationResultList)
                        {
                            _CurrentDataOrganizationResultList.AddRange(results);
                        }
                    }
                }
                Thread.Sleep(ThreadWaitingTimeMilliseconds);
            }
            // Reached only after the filter stage has finished and the save list is empty, so this
            // wakes ProcessCalculation once the pipeline is done.
            _WorkerThreadFinishNotificationMonitor.Set();
            
        }


        #region FIeldsAndCtor

        private readonly NewCalculationEngineConfiguration _NewCalculationEngineConfiguration;
        private PayrollCalculator _currentExecutionStack_PersonnelCodes;
        private EmployeeWorkCalculator2 _currentExecutionStack_DataFiles;
        private DailyWorkCalculator _currentExecutionStack_Errors;
        /// <summary>
        /// Final output: each item leaving the save stage is appended here under this list's lock,
        /// and ProcessCalculation reads the list after the finish event.
        /// </summary>
        private List<NewCalculationEmployeeWorkData> _CurrentDataOrganizationResultList;
        private readonly List<long> _KarkardCodesForExecution;
        private readonly PersianDateTime _persianFromDate;
        private readonly PersianDateTime _persianToDate;
        /// <summary>
        /// Index of the next code page to fetch. It is advanced in the finally block even when a
        /// page fails, so a failed page is not retried.
        /// </summary>
        private int _currentPage;
        /// <summary>
        /// Number of fetched pages not yet taken by the execution worker; it bounds how many pages
        /// wait in memory.
        /// </summary>
        private int _pagesInProcess;
        /// <summary>
        /// The finished flags form a chain: each stage sets its own flag only after its
        /// predecessor's flag is set and its input list is empty.
        /// </summary>
        private bool _dataOrganizationFinished;
        /// <summary>
        /// Starts unset. It is set once by the save worker and consumed by the WaitOne in
        /// ProcessCalculation.
        /// </summary>
        private readonly AutoResetEvent _WorkerThreadFinishNotificationMonitor;
        private bool _calculationExcutionFinished;
        private bool _filteringFinished;
        /// <summary>
        /// Hand-off queues between the stages. Each worker takes from the front of one queue and
        /// appends to the next, under the lock of the list it is touching.
        /// </summary>
        private readonly List<NewCalculationEmployeeWorkData> _pageDataOrganizationInProcessChunk;
        private readonly List<NewCalculationEmployeeWorkData> _CurrentCalculationExecutionResultList;
        private readonly List<NewCalculationEmployeeWorkData> _CurrentSaveProcessList;
        private readonly SharedParameters _SharedParameters;
        private readonly IDalnoroRepositoryFactory _DalnoroRepositoryFactory;
        private readonly ISharedRepositoryFactory _SharedRepositoryFactory;


        /// <summary>
        /// Validates the inputs and copies the code list, so later changes to the caller's list do
        /// not affect the run. A null or empty code list, or a start date after the end date
        /// (compared by date part), throws InputParameterValidationException.
        /// </summary>
        public EmployeeCalculationProcessor(
            IDalnoroRepositoryFactory repositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters sharedParameters, 
            List<long> KarkardCodesForExecution, 
            PersianDateTime persianFromDate, 
            PersianDateTime persianToDate, 
            NewCalculationEngineConfiguration newCalculationEngineConfiguration)
        {
            _KarkardCodesForExecution = new List<long>();
            _WorkerThreadFinishNotificationMonitor = new AutoResetEvent(false);
            _pageDataOrganizationInProcessChunk = new List<NewCalculationEmployeeWorkData>();
            _CurrentCalculationExecutionResultList = new List<NewCalculationEmployeeWorkData>();
            _CurrentSaveProcessList = new List<NewCalculationEmployeeWorkData>();
            _CurrentDataOrganizationResultList = new List<NewCalculationEmployeeWorkData>();
            _NewCalculationEngineConfiguration = newCalculationEngineConfiguration;

            if (KarkardCodesForExecution == null || (!KarkardCodesForExecution.Any()))
                throw new InputParameterValidationException(OperationResultStatus.InputParameterValidationFailed);
            if (persianFromDate.Date > persianToDate.Date)
                throw new InputParameterValidationException(OperationResultStatus.InputParameterValidationFailed);
            _KarkardCodesForExecution.AddRange(KarkardCodesForExecution);
            // Both bounds are stored as their date part only, and the save stage's range checks
            // compare against these values.
            _persianFromDate = persianFromDate.Date;
            _persianToDate = persianToDate.Date;

            _DalnoroRepositoryFactory = repositoryFactory;
            _SharedRepositoryFactory = sharedRepositoryFactory;
            _SharedParameters = sharedParameters;
        }

        #endregion
    }
}
