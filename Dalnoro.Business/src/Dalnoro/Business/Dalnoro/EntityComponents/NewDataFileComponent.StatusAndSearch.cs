/*
 * Changes the recorded card status of employees' attendance records for one day, and searches
 * stored attendance data files. PutStatus validates its inputs, finds employees through the
 * employee component and runs the calculation engine for that single day. For each employee whose
 * first record of the day falls in the time window with the expected card type, it builds a new
 * data file, then saves them all in one batch. The two search methods either build a date and
 * employee filter or add employee restrictions to the caller's paging data, then pass it to the
 * data file paging search or the repository.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        /// <summary>
        /// محاسبه بر اساس جداول ماموریت و مرخصی ومحاسبه مجدد ثبت ریخت و پاشهای کاربران
        /// </summary>
        /// <param name="datePersian"> What Day(yours is current single day></param>
        /// <param name="currentStatus">What status sort exist(Enter || exited || full day || exit for task )</param>
        /// <param name="newStatus">new status sort (Enter || exited || unexit || workflow sortexit)</param>
        public int PutStatus(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime datePersian, int startTime,
            int endTime, CardNumberEnumeration currentStatus,
            CardNumberEnumeration newStatus, int duration)
        {
            NewDalnoroEmployeeComponent empManager = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, EntityFactory, UnitOfWork);
            NewCardComponent cardManager = new NewCardComponent(DalnoroRepoFactory, EntityFactory, UnitOfWork);
            // Durations below five are rejected before any calculation work, and IsValidTimeInput
            // applies its own check as a second condition.
            if (duration < 5 || !IsValidTimeInput(duration))
            {
                throw new InputParameterValidationException(OperationResultStatus.InputDataForPutStatusMustBeGraterThanFive);
            }
            // The engine is created before the try so the finally block disposes it on every exit
            // path, including validation throws and the early return of 0.
            CalculationEngineComponent calcEngine = new CalculationEngineComponent(null, UnitOfWork);
            try
            {
                // The custom or mission status skips the claim-group check; any other target
                // status must be one that the current user's claim group allows.
                if (newStatus != CardNumberEnumeration.CustomOrFromMissionTable)
                {
                    if (GlobalRouting.ClaimGroupPtr.GetCardNumbersForPuttingStatusFromCurrentStatus().All(c => c != newStatus))
                        throw new InputParameterValidationException(OperationResultStatus.ForThisStateCardShouldBeOne);
                }

                var allCardNumberEnumerations = cardManager.GetCardNumbers();
                if (allCardNumberEnumerations.All(c => c != currentStatus))
                    throw new InputParameterValidationException(OperationResultStatus
                        .TheCurrentStatusShouldBeOneOfTheCardNumberEnumeration);

                if (allCardNumberEnumerations.All(c => c != newStatus))
                    throw new InputParameterValidationException(OperationResultStatus
                        .InputStatusShouldBeOneOfTheCardNumberEnumeration);

                // Exactly one of the two statuses must be CustomOrFromMissionTable. Both custom or
                // both non-custom throws, so every change goes either into or out of the custom
                // status.
                if (currentStatus == CardNumberEnumeration.CustomOrFromMissionTable && newStatus == CardNumberEnumeration.CustomOrFromMissionTable
                    || currentStatus != CardNumberEnumeration.CustomOrFromMissionTable && newStatus != CardNumberEnumeration.CustomOrFromMissionTable
                    )
                    throw new InputParameterValidationException(OperationResultStatus
                        .PleaseSetCardValueForTaskStatusBetterConditionPutStatusProcess);

                // Equal start and end times are allowed and then match only records at exactly
                // that time.
                if (startTime > endTime)
                    throw new InputParameterValidationException(OperationResultStatus.InvalidTimeInterval
                    );
                var dataFileToSaveByEmployee = new List<NewDataFile>();



                // The save process is set to data files only, so the engine run below does not
                // save its other results.
                var config = new CalculationEngineConfiguration("DataFile", string.Empty,
                  false,
                  false,
                  false,
                  false,
                  false,
                  false,
                  false,
                  false,
                  false, CalculationSaveProcessEumeration.OnlyDataFile,
                  false,
                  false,
                  false,
                  false,
                  false,
                  false, null, false, CalculationLoadTypeEumeration.NotSpecified,
                    false
                );

                // The integer date is compared with each data file's DateInt. datePersian is
                // passed by ref, so the converter may update it.
                int dateInt = DatetimeConvertor.GetIntDate(ref datePersian);
                var status = (short)newStatus;
                searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
                // Only employee numbers are kept for the engine. An empty result returns 0 without
                // running the calculation.
                var empsNumber = empManager.SearchEmployeesByPagingInfo(searchInfo, true, false, false).Select(c => c.EmployeeNumber).ToList();
                if (CollectionHelper.IsCollectionNullOrEmpty(empsNumber))
                {
                    return 0;
                }

                // The same date is used as start and end, so the calculation covers only that one
                // day.
                var calculatedResult =
                    calcEngine.PerformCalculationForEmployeeListAndMission(empsNumber, datePersian,
                        datePersian, false, config);
                foreach (var emp in calculatedResult)
                {
                    if (emp != null)
                    {
                        if (emp.AllUserDayRelatedData != null && emp.AllUserDayRelatedData.Any())
                        {
                            foreach (var item in emp.AllUserDayRelatedData)
                            {
                                CalculationDayRelatedDataInInterval dayInfo = emp.GetUserDataDayInfoAtSpecificDate(item);
                                var dayStatus = dayInfo.DayStatus;
                                // Only normal working days with at least one data file are
                                // considered. Only the first file of the day is examined, so later
                                // records that day stay unchanged even if they fall in the window.
                                if (dayStatus == DayStatusEmployeeWorkProgramEnumeration.Normal && dayInfo.AllDataFileCount > 0)
                                {
                                    var value = dayInfo.AllEmployeeDataFilesToday[0];
                                    if (value.DateInt == dateInt)
                                    {
                                        // The window is inclusive on both ends. With startTime 480
                                        // and endTime 600, records at 480, 500 and 600 match, and
                                        // 601 does not.
                                        if (value.RawDataEntity.Time >= startTime)
                                        {
                                            if (value.RawDataEntity.Time <= endTime)
                                            {
                                                if (value.CardType == currentStatus)
                                                {
                                                    // The new record keeps the original date and time
                                                    // but carries the new card type. DeviceNumber holds
                                                    // the duration and Direction holds the current
                                                    // application's value.
                                                    var model = new NewDataFile();
                                                    model.EmployeeNumber = emp.EmployeeNumber;
                                                    model.DeviceNumber = duration;
                                                    model.Direction = (int)UnitOfWork.CurrentApplication.Value;
                                                    model.CardType = status;
                                                    model.DateInt = value.DateInt;
                                                    model.Time = value.RawDataEntity.Time;
                                                    var dataFileOfEmp = model;
                                                    dataFileToSaveByEmployee.Add(dataFileOfEmp);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // These column names are passed to SaveDataFile together with its flag arguments
                // for saving the batch.
                var columnList = new List<string>();
                columnList.Add("Direction");
                columnList.Add("DeviceNumber");
                columnList.Add("PrevDay");
                SaveDataFile(dataFileToSaveByEmployee, true, false, false, false, false, false, false, false,
                    columnList);
                // The result is the number of records built for saving, which is 0 when no
                // employee's first record matched.
                return dataFileToSaveByEmployee.Count;
            }
            finally
            {
                // The check is only a guard, since calcEngine is assigned before the try.
                if (calcEngine != null)
                {
                    calcEngine.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads the data files of the given employees whose integer date lies between the start
        /// and end dates, starting from an empty paging definition.
        /// </summary>
        public List<NewDataFile> SearchForEmployeeNumbersBetweenDates(List<long> employeeNumbers, PersianDateTime startDatePersian,
PersianDateTime endDatePersian)
        {
            NewDalnoroEmployeeComponent empManager = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, EntityFactory, UnitOfWork);
            var employees = empManager.GetEmployeeCachesByEmployeeNumbers(employeeNumbers);

            var pagingInfo = GenerateEmptyPagingData<DataFileFilter, DataFileSortEnumeration>();
            // searchInfo refers to the same object as pagingInfo, so the Filter assigned through
            // it is the one GetDataFilesByPaging receives.
            var searchInfo = pagingInfo; // search all dataFiles
            var filter = CreateEmptyFilter<DataFileFilter>();
            filter.EmployeeNumber = employeeNumbers;
            filter.StartDateInteger = DatetimeConvertor.GetIntDate(ref startDatePersian);
            filter.EndDateInteger = DatetimeConvertor.GetIntDate(ref endDatePersian);
            searchInfo.Filter = filter;
            var allEmployeeDataFileOfTerm = GetDataFilesByPaging(pagingInfo);
            return allEmployeeDataFileOfTerm;
        }

        /// <summary>
        /// Adds employee filters to the caller's paging data, according to applyActiveEmployees,
        /// and runs the repository's current-user data file search on the result.
        /// </summary>
        public List<NewDataFile> SearchCurrentUserDataFile(
            PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo, bool applyActiveEmployees)
        {
            return dataFileRepository.SearchCurrentUserDataFiles(PopulatePagingEmployeeFilters(searchInfo, applyActiveEmployees));
        }

    }
}
