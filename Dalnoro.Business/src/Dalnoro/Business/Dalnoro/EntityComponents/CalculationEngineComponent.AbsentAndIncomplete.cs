/*
 * Builds a per-day troubleshooting report of absent and incomplete days for one employee over a
 * Persian date range. The employee summary is looked up first, and an unknown number raises an
 * OperationResultException. Hourly employees are run through
 * HourlyCalculationProcessor2.BuildEmployeeWorkData, and all others through
 * CalculationWorker.RunCalculation. Both paths run in troubleshoot-one-employee, calculate-only
 * mode. A result with calculation errors returns only the error list. Otherwise there is one item
 * per day key, which starts as Good and is overwritten by the derived day state; the general path
 * also marks excused days and uses data file dates to flag likely absences.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.CustomRoutine;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns null when the worker yields no result for the employee; otherwise either
        /// EmployeeErrors or CalculationItemsResult is filled, never both.
        /// </summary>
        public DtoCalculationOneEmployeeTrubleshooting SingleEmployeeAbsentAndIncompleteState(int employeeNumber, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // Stays null unless a result comes back, so callers must handle a null return.
            DtoCalculationOneEmployeeTrubleshooting returnValue = null;

            // The EmployeeComponent shares this component's Database and SharedParameter, and its
            // using block encloses both calculation paths, so it is disposed only after either one
            // returns.
            using (var comp = new EmployeeComponent(this.Database, this.SharedParameter))
            {

                // If more than one summary matches the number, only the first is used.
                var emp = comp.QuerySummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();
                if (emp == null)
                {
                    throw new OperationResultException(OperationResultStatus.IncorrectOperationWithMessage,
                        LocalizationRecourses.Instance.Employee_EmployeeNumberNotFoundForCalculationOperation.I18N(employeeNumber));
                }

                // Hourly employees are handled entirely inside this block and return from it;
                // every other calculation type falls through to the general engine below.
                if (emp.CalculationType == (int)EmployeeCalculationTypeEnumeration.Hourly)
                {
                    // Every flag is off and the save process is JustCalculateProcess, so this run
                    // only reads and calculates; the employee is passed through the worker's
                    // constructor list, not through employeeList.
                    var parameters = new CalculationHourlyEngineConfiguration(updateDataFromSources: false, hardReset: false, refreshData: false, saveProcess: CalculationSaveProcessEumeration.JustCalculateProcess, reviewMonthlyEntries: false,
                        reviewHourlyEntries: false, employeeList: null, isDraftProcess: false, doCalculation: false, calculationLoadType: CalculationLoadTypeEumeration.TrubleshootOneEmployee, forceReReadAllFiles: false);

                    using (var worker = new HourlyCalculationProcessor2(this.Database, this.SharedParameter, new List<int> { emp.Emp_No }, startDatePersian, endDatePersian, parameters))
                    {
                        // The list holds a single employee number, so at most one work-data entry
                        // is expected and only the first is used.
                        var result = worker.BuildEmployeeWorkData().FirstOrDefault();

                        if (result != null)
                        {
                            // On a calculation error the day items are not built, because errors
                            // replace the per-day report.
                            if (result.HasCalculationError)
                            {
                                returnValue = new DtoCalculationOneEmployeeTrubleshooting();
                                returnValue.EmployeeErrors = BuildHourlyErrorsAndFlags(result);
                                return returnValue;
                            }

                            returnValue = new DtoCalculationOneEmployeeTrubleshooting();
                            // Sized to the number of day keys, so the loop below fills every slot
                            // in key order.
                            returnValue.CalculationItemsResult = new DtoCalculationOneEmployeeTrubleshootingItems[result.DayRelatedDataKeys.Length];

                            var dayKeys = result.DayRelatedDataKeys;
                            for (int index = 0; index < dayKeys.Length; index++)
                            {
                                var relatedData = dayKeys[index];
                                var calculationSingleDayRelatedData = result.GetCalculationDayRelatedData(relatedData);
                                // The hourly path maps only Absent and Incomplete; every other
                                // state, leave and holidays included, is reported as Good.
                                var calculationDayState = DeriveHourlyDayState(calculationSingleDayRelatedData);

                                var itemData = new DtoCalculationOneEmployeeTrubleshootingItems();
                                itemData.Date = calculationSingleDayRelatedData.Date.ToShortDateString();
                                // Good is the default, and the item is stored before the checks
                                // below; they change the same object that is already in the array.
                                itemData.DayState = CalculationTrubleshootingDayState.Good;

                                returnValue.CalculationItemsResult[index] = itemData;

                                if (calculationDayState == CalculationDayState.Absent)
                                {
                                    itemData.DayState = CalculationTrubleshootingDayState.Absent;
                                }
                                else if (calculationDayState == CalculationDayState.Incomplete)
                                {
                                    itemData.DayState = CalculationTrubleshootingDayState.Incomplete;
                                }
                            }
                        }
                    }

                    return returnValue;
                }

                // Same calculate-only settings as the hourly path, but for the general engine,
                // which has no review or doCalculation flags.
                var engineParameters = new CalculationEngineConfiguration(updateDataFromSources: false, hardReset: false, refreshData: false, saveProcess: CalculationSaveProcessEumeration.JustCalculateProcess,
                    employeeList: null, isDraftProcess: false, calculationLoadType: CalculationLoadTypeEumeration.TrubleshootOneEmployee, forceReReadAllFiles: false);

                using (var worker = new CalculationWorker(this.Database, this.SharedParameter, new List<int> { emp.Emp_No }, startDatePersian, endDatePersian, engineParameters))
                {
                    // Only the first result is used, matching the single employee number passed
                    // in.
                    var result = worker.RunCalculation().FirstOrDefault();

                    if (result != null)
                    {
                        if (result.HasCalculationError)
                        {
                            returnValue = new DtoCalculationOneEmployeeTrubleshooting();
                            returnValue.EmployeeErrors = BuildEmployeeErrorsAndFlags(result);
                            return returnValue;
                        }

                        returnValue = new DtoCalculationOneEmployeeTrubleshooting();
                        returnValue.CalculationItemsResult = new DtoCalculationOneEmployeeTrubleshootingItems[result.DayRelatedDataKeys.Length];

                        var dayKeys = result.DayRelatedDataKeys;
                        for (int index = 0; index < dayKeys.Length; index++)
                        {
                            var relatedData = dayKeys[index];
                            var calculationSingleDayRelatedData = result.GetCalculationDayRelatedData(relatedData);
                            // States are checked in order: Absent, Incomplete, then the excused
                            // group, then the data-file test.
                            var calculationDayState = DeriveDayState(calculationSingleDayRelatedData);

                            var itemData = new DtoCalculationOneEmployeeTrubleshootingItems();
                            itemData.Date = calculationSingleDayRelatedData.Date.ToShortDateString();
                            itemData.DayState = CalculationTrubleshootingDayState.Good;

                            returnValue.CalculationItemsResult[index] = itemData;

                            if (calculationDayState == CalculationDayState.Absent)
                            {
                                itemData.DayState = CalculationTrubleshootingDayState.Absent;
                            }
                            else if (calculationDayState == CalculationDayState.Incomplete)
                            {
                                itemData.DayState = CalculationTrubleshootingDayState.Incomplete;
                            }
                            else if (calculationDayState == CalculationDayState.DailyLeave
                                || calculationDayState == CalculationDayState.DailyMission
                                || calculationDayState == CalculationDayState.OfficialHoliday
                                || calculationDayState == CalculationDayState.WeeklyHoliday
                                || calculationDayState == CalculationDayState.DayOff
                                || calculationDayState == CalculationDayState.Rest)
                            {
                                // Leave, mission, official holiday, weekly holiday, day off and
                                // rest all count as Excused, so they are never flagged by the
                                // data-file checks below.
                                itemData.DayState = CalculationTrubleshootingDayState.Excused;
                            }
                            else if (calculationSingleDayRelatedData.DataFileCount > 0)
                            {
                                // Reached only for a day in none of the states above that has at
                                // least one data file; without a work-program day status it stays
                                // Good.
                                var dayStatus = calculationSingleDayRelatedData.GetEmployeeWorkProgramDayStatus();
                                if (dayStatus.HasValue)
                                {
                                    // With no work program, the day is judged against a review
                                    // window set by the program's DaysToReview.
                                    if (calculationSingleDayRelatedData.GetEmployeeWorkProgramDayStatus().Value == DayStatusEmployeeWorkProgramEnumeration.NoWorkProgram)
                                    {
                                        // For example, with the day on the 10th and DaysToReview
                                        // 3, the window ends on the 13th. A last data file dated
                                        // the 14th marks the day Absent_WithNoWorkProgram, while a
                                        // file dated the 13th keeps it Good.
                                        var reviewUntilDate = calculationSingleDayRelatedData.Date.AddDays(calculationSingleDayRelatedData.GetEmployeeWorkProgram().DaysToReview);
                                        var maxDataFileDate = calculationSingleDayRelatedData.GetDataFile().Last().FileDate;

                                        // Only the date parts are compared, so the time of day on
                                        // either value has no effect.
                                        if (maxDataFileDate.Date > reviewUntilDate.Date)
                                        {
                                            itemData.DayState = CalculationTrubleshootingDayState.Absent_WithNoWorkProgram;
                                        }
                                    }
                                    else
                                    {
                                        // With a work program there is no review window. A last
                                        // data file dated after the day itself, for example the
                                        // 11th for a day on the 10th, gives
                                        // MaybeAbsent_WithWorkProgram.
                                        var maxDataFileDate = calculationSingleDayRelatedData.GetDataFile().Last().FileDate.Date;

                                        if (maxDataFileDate > calculationSingleDayRelatedData.Date.Date)
                                        {
                                            itemData.DayState = CalculationTrubleshootingDayState.MaybeAbsent_WithWorkProgram;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Null here means RunCalculation produced no result for the employee.
                    return returnValue;
                }
            }
        }
    }
}
