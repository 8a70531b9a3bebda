/*
 * Builds hourly certification rows for a Persian date range. It first selects employees with
 * working hours in the range, then runs the calculation engine over them. Work records of each
 * calculated day whose card is one of three chosen types become rows. The rows are then filtered
 * by card and duration and grouped in employee order. Employees who never punched get a single
 * placeholder row carrying their errors and flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns null when the search finds no employee; otherwise returns a list, which the
        /// filters may leave empty.
        /// </summary>
        public List<DtoNewCalculationHourlyList> HourlyCertificationList(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? minDuration, int? maxDuration, List<CardNumberEnumeration> cards)
        {

            // The employee-type restriction goes into the paging data before the search, so it
            // narrows the employee list that everything below uses.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            // The working-hour search keeps only employees with hours between the two dates. Its
            // result feeds the paged employee search, which is asked to return work duration as
            // well.
            var dalnoroEmployeeList = new NewDalnoroEmployeeComponent().GetNewDalnoroEmployeeSummaryList(
                new NewDalnoroEmployeeComponent().NewDalnoroEmployeeSearchProcessor(
                new NewEmployeeWorkingHourInRangeComponent().NewEmployeeWorkingHourInRangeSearchProcessor(this, startDatePersian, endDatePersian), searchInfo, null,null,returnWorkDuration: true));
            var employeeCodes = dalnoroEmployeeList.Select(x => x.NewEmployeeCode).ToList();

            // Callers must handle null here, not an empty list.
            if (!employeeCodes.Any())
                return null;

            // Runs as a reprocessing call with transactional saving and day sums, and no in, out
            // or rule-break logs. It loads overall data and calculates without creating daily
            // assignments, carrying forward or removing calculation data.
            var config = new NewCalculationEngineConfiguration(ipAddress: MandatoryConfigurations.Instance.IPAddress, runningTaskConfiguration: MandatoryConfigurations.Instance.DalnoroRunningTaskConfiguration,
                               saveProcessMode: CalculationSaveProcessEumeration.SaveWithTransaction,
                               isCalledFromReprocessingScreen: true, keepExceptionOccured: false, isTestMode: false,
                               keepProcessLogEvenInCaseOfAnyExceptionOccured: false, inLog: false, outLog: false, daySum: true,
                               ruleBreakLog: false, removeCalculationData: false, createDailyAssignment: false, isCarryForward: false,
                               calculationLoadTypeOption: CalculationLoadTypeEumeration.LoadOverallNCalculate, nightWork: false);

            // Yields one work-data entry per employee code, which the loop below walks.
            var calculationWorkData = new EmployeeCalculationProcessor(this, startDatePersian, endDatePersian, employeeCodes, config).ProcessCalculation();
            // Only work records whose card is in this set produce rows in the day loop. Records
            // with any other card are ignored there.
            List<CardNumberEnumeration> cardTypesToBeSaved = new List<CardNumberEnumeration>();
            cardTypesToBeSaved.Add(CardNumberEnumeration.Card22);
            cardTypesToBeSaved.Add(CardNumberEnumeration.Card27);
            cardTypesToBeSaved.Add(CardNumberEnumeration.Card35);
            var l = new List<DtoNewCalculationHourlyList>();
            foreach (var employeeWorkData in calculationWorkData)
            {
                // A never-punched employee gets exactly one row, and none of their days is
                // examined.
                if (employeeWorkData.IsNeverPunched())
                {
                    var itemRow = new DtoNewCalculationHourlyList();
                    itemRow.CreateNeverPunchedRow(employeeWorkData.NewEmployeeCode);
                    itemRow.InsertPersonalInfoData(CollectErrorsAndFlags(employeeWorkData));
                    l.Add(itemRow);
                }
                else
                {
                    foreach (var calculationDayInterval in employeeWorkData.AllCalculationDayIntervalList())
                    {
                        var currentDayWork = employeeWorkData.CalculationDayData(calculationDayInterval);
                        // A day is processed only when the DayStatusExceedsMaximumSequences flag
                        // is set on it; every other day is skipped.
                        if (currentDayWork.IsFlagOff(CalculationProcessFlags.DayStatusExceedsMaximumSequences))
                            continue;

                        var maxSequencesCount = currentDayWork.MaxSequencesCount();
                        if (maxSequencesCount > 0)// this day has atleast a work seuqence
                        {
                            // The first record of the day is emitted on its own, with the same
                            // record as both start and end. The file info from the holder is
                            // passed as the fourth argument instead of a work record.
                            if (cardTypesToBeSaved.Contains(currentDayWork.CalculationEmployeeShiftCalendarWork[0].CardNumber))
                            {
                                var startTime = currentDayWork.CalculationEmployeeShiftCalendarWork[0].StartTime;
                                if (startTime.HasValue)
                                {
                                    if (startTime.Value > 0)
                                    {
                                        l.Add(CreateHourlyList(employeeWorkData.NewEmployeeCode,
                                            currentDayWork.CalculationEmployeeShiftCalendarWork[0],
                                            currentDayWork.CalculationEmployeeShiftCalendarWork[0],
                                            NewDataFileInfoHolder.NewDataFileInfo));
                                    }
                                }
                            }
                            // Walks records as start/end pairs. With 5 records, i takes 0 and 2,
                            // giving pairs (0,1) and (2,3), and index 4 is left for the tail step
                            // below. With 4 records the pairs are the same, and index 3 is both
                            // the end of the last pair and the tail record.
                            for (var i = 0; i < maxSequencesCount - 1; i = i + 2)
                            {
                                if (cardTypesToBeSaved.Contains(currentDayWork.CalculationEmployeeShiftCalendarWork[i].CardNumber))
                                {
                                    var startDateTime = currentDayWork.CalculationEmployeeShiftCalendarWork[i].StartTime;
                                    if (startDateTime.HasValue)
                                    {
                                        // A start time that is missing or not positive produces no
                                        // row for this pair.
                                        if (startDateTime.Value > 0)
                                        {
                                            var startWork = currentDayWork.CalculationEmployeeShiftCalendarWork[i];
                                            var endWork = currentDayWork.CalculationEmployeeShiftCalendarWork[i + 1];
                                            l.Add(CreateHourlyList(employeeWorkData.NewEmployeeCode, startWork, endWork, startWork));
                                            // An end record flagged as a window request adds a
                                            // second row for that record alone, using the holder's
                                            // file info as the fourth argument.
                                            var isWindowRequest = endWork.IsWindowRequest;
                                            if (isWindowRequest.HasValue)
                                            {
                                                if (isWindowRequest.Value)
                                                {
                                                    l.Add(CreateHourlyList(employeeWorkData.NewEmployeeCode, endWork, endWork, NewDataFileInfoHolder.NewDataFileInfo));
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            // The last record is emitted with a null end. It is skipped when it is
                            // flagged as a window request.
                            if (cardTypesToBeSaved.Contains(currentDayWork.CalculationEmployeeShiftCalendarWork[maxSequencesCount - 1].CardNumber))
                            {
                                var startDateTime = currentDayWork.CalculationEmployeeShiftCalendarWork[maxSequencesCount - 1].StartTime;
                                if (startDateTime.HasValue)
                                {
                                    if (startDateTime.Value > 0)
                                    {
                                        var isWindowRequest = currentDayWork.CalculationEmployeeShiftCalendarWork[maxSequencesCount - 1].IsWindowRequest;
                                        if (!(isWindowRequest.HasValue && isWindowRequest.Value))
                                        {
                                            l.Add(CreateHourlyList(employeeWorkData.NewEmployeeCode,
                                                currentDayWork.CalculationEmployeeShiftCalendarWork[maxSequencesCount - 1],
                                                null,
                                                currentDayWork.CalculationEmployeeShiftCalendarWork[maxSequencesCount - 1]));
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }

            var result = new List<DtoNewCalculationHourlyList>();

            // Card29 rows are always dropped, even if the caller lists Card29 in cards. RemoveAll
            // returns the number of removed rows, not a list.
            var filteredList = l.RemoveAll(x => x.CardNumber == CardNumberEnumeration.Card29);
            if (cards != null)
            {
                if (cards.Any())
                {
                    // A null or empty cards list applies no card filter. Otherwise only rows whose
                    // card is listed are kept.
                    filteredList = l.RemoveAll(x => !cards.Contains(x.CardNumber));
                }
            }
            if (minDuration.HasValue)
            {
                // With minDuration 30, a row of 20 minutes is removed and a row of exactly 30 is
                // kept. maxDuration works the same way from the other side.
                filteredList = l.RemoveAll(x => x.MinutesCount < minDuration);
            }
            if (maxDuration.HasValue)
                filteredList = l.RemoveAll(x => x.MinutesCount > maxDuration);
            result.AddRange(l);

            // The inner join orders rows by the position of their code in employeeCodes and keeps
            // each employee's rows in their original order. Rows whose code is not in the list are
            // dropped, and a code listed twice would duplicate that employee's rows.
            result = employeeCodes.Join(result, x => x, y => y.NewEmployeeCode, (x, y) => y).ToList();

            return result;

        }
    }
}
