/*
 * Builds per-employee attendance reports for a Persian-calendar date range. GetAttendance turns
 * the predicate into employee numbers through EmployeeComponent, then runs CalculationWorker over
 * those ids and dates. It maps each worker result to a DtoCalculationAttendance with monthly
 * totals and an optional day-by-day array. The three flags control whether employees whose work
 * match type is Complete are detailed, and whether raw data-file traces are attached per day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.CustomRoutine;
using MD.PersianDateTime;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        public List<DtoCalculationAttendance> GetAttendance(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool getDataFile, bool reportCompleteWorks)
        {
            List<int> listEmployeeId = new List<int>();
            // The configuration passes the NoSave and NoHistory enum values, with every boolean
            // flag false and the numeric arguments zero.
            CalculationEngineConfiguration calculationEngineConfiguration = new CalculationEngineConfiguration(0, 0, false, false, false, false, false, false, false, false, false, CalculationSaveProcessEumeration.NoSave, false, false, false, false, false, false, null, false, CalculationLoadTypeEumeration.NoHistory, false);
            var result = new List<DtoCalculationAttendance>();
            // The employee component is disposed once the ids are read, so only the id list
            // reaches the worker.
            using (var employeeComponent = new EmployeeComponent(Database, CurrentResource))
            {
                var query = employeeComponent.QuerySummaries(predicate);
                listEmployeeId = query.Select(row => row.Emp_No).ToList();
                // When no employee matches, the method returns an empty list and never creates a
                // CalculationWorker.
                if (CollectionHelper.IsCollectionNullOrEmpty(listEmployeeId))
                    return new List<DtoCalculationAttendance>();
            }
            using (CalculationWorker calculationWorker = new CalculationWorker(Database, CurrentResource, listEmployeeId, startDatePersian, endDatePersian, calculationEngineConfiguration))
            {
                foreach (var employeeWorkData in calculationWorker.RunCalculation())
                {
                    DtoCalculationAttendance dtoAttendance = new DtoCalculationAttendance();
                    dtoAttendance.EmployeeId = employeeWorkData.EmployeeId;
                    dtoAttendance.StartDate = BuildEmployeeErrorsAndFlags(employeeWorkData);
                    // The DTO is added to the result before its totals are filled; because it is
                    // the same reference, later assignments still appear in the returned list.
                    var dto = dtoAttendance;
                    result.Add(dto);
                    // Employees without a work parameter stay in the result with only EmployeeId
                    // and StartDate set.
                    if (!employeeWorkData.GetIsWorkParameterNull)
                    {
                        // With reportCompleteWorks false, only employees whose end-of-work match
                        // type is not Complete get totals and day rows.
                        if (reportCompleteWorks || !employeeWorkData.GetCalculateEndWorkInfo().WorkNoMatchType.Equals(WorkNoMatchTypeEumeration.Complete))
                        {
                            CalculationMonthlyWorkParameter calculationResult = employeeWorkData.GetWorkParameter();
                            dtoAttendance.AbsenceCurrentMonth = calculationResult.NotWorkCurrentMonth;
                            dtoAttendance.AbsenceInTowMonth = calculationResult.NotWorkInTowMonth;
                            // History absence is the sum of the two fields; for example,
                            // ReducedWork 30 and RedundancyAbsence 15 give 45.
                            dtoAttendance.AbsenceInHistory = calculationResult.ReducedWork + calculationResult.RedundancyAbsence;
                            // Future work is moved out of automatic time and reported separately
                            // as monthly leave; for example, 480 and 60 give 420 here and 60
                            // below.
                            dtoAttendance.AutomaticTimeWork = calculationResult.AutomaticTimeWork - calculationResult.TotalFutureWork;
                            dtoAttendance.WidthExcessStockWork = calculationResult.AllDaysHasExcessWork;
                            dtoAttendance.MergedDays = calculationResult.MergedDays;
                            dtoAttendance.LeaveMonthlyCurrentMonth = calculationResult.TotalFutureWork;
                            List<DtoCalculationAttendanceDayData> listAttendanceDayData = new List<DtoCalculationAttendanceDayData>();
                            var calculationMonthlyWorkInformation = employeeWorkData.GetCalculationMonthlyWorkInformation();
                            // Steps by one, so every entry becomes a day row.
                            for (int month = 0; month < calculationMonthlyWorkInformation.Length; month++)
                            {
                                var calculationDayRelatedDataInInterval = employeeWorkData.GetSpecifyMonthInformation(calculationMonthlyWorkInformation[month]);
                                DtoCalculationAttendanceDayData monthData = new DtoCalculationAttendanceDayData();
                                monthData.Date = calculationDayRelatedDataInInterval.CalendarDate.Date;
                                monthData.Enter = calculationDayRelatedDataInInterval.EnterHour;
                                monthData.Exit = calculationDayRelatedDataInInterval.ExitHour;
                                monthData.WorkNoMatchType = (int)calculationDayRelatedDataInInterval.WorkNoMatchType;
                                if (getDataFile)
                                {
                                    // Traces are attached only when RepeatCause is above 1; at 0
                                    // or 1, DataFile is left unset.
                                    if (calculationDayRelatedDataInInterval.RepeatCause > 1)
                                    {
                                        var traceList = new List<DtoCalculationDataFile>();
                                        // An even RepeatCause, such as 4, takes the first and last
                                        // data entries of the day; an odd one, such as 3, takes
                                        // only the first.
                                        if (calculationDayRelatedDataInInterval.RepeatCause % 2 == 0)
                                        {
                                            traceList.Add(this.ToCalculationDataFileFromInfo(calculationDayRelatedDataInInterval.DataInfoInThisDay.First()));
                                            traceList.Add(this.ToCalculationDataFileFromInfo(calculationDayRelatedDataInInterval.DataInfoInThisDay.Last()));
                                        }
                                        else
                                        {
                                            traceList.Add(this.ToCalculationDataFileFromInfo(calculationDayRelatedDataInInterval.DataInfoInThisDay[0]));
                                        }
                                        monthData.DataFile = traceList.ToArray();
                                    }
                                }
                                listAttendanceDayData.Add(monthData);
                            }
                            // The day array is assigned only inside the detail branch, so
                            // filtered-out employees carry no day rows.
                            dtoAttendance.AttendanceDayByDayData = listAttendanceDayData.ToArray();
                        }
                    }
                }
            }
            return result;
        }
    }
}
