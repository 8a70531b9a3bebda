/*
 * Runs the calculation engine over the employees a predicate selects and turns its output into
 * report rows. Both methods follow the same path: add the permission condition to the predicate,
 * load employee summaries through EmployeeComponent, pass their Emp_No values and the date range
 * to a CalculationWorker, then walk the per-employee results from RunCalculation. An employee
 * flagged EmployeeNotFounded gets a single row built from BuildEmployeeErrorsAndFlags instead of
 * figures. GetHozourTimeInDay emits one row per day that passes optional range filters, while
 * HourlyCertificationStatistics emits one row of totals per employee.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent
    {
        #region HozourInDay

        /// <summary>
        /// Returns one row per employee day that is not flagged Error and passes every supplied
        /// bound. A null bound skips its check, and all bounds are inclusive because only strict
        /// less-than or greater-than excludes a day.
        /// </summary>
        public List<DtoCalculationEmployeeHozourInDay> GetHozourTimeInDay(ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? minShiftHozour, int? maxShiftHozour, int? minEzafeHozour, int? maxEzafeHozour)
        {
            var result = new List<DtoCalculationEmployeeHozourInDay>();
            // The condition is added before QuerySummaries, so it shapes which employees are
            // loaded; adding it after the query would have no effect on this call.
            predicate.WithMinDataCalculationPermission();

            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                var employeeQueryResult = employeeComponent.QuerySummaries(predicate);
                var employeeIdInPredicate = employeeQueryResult.Select(row => row.Emp_No).ToList();
                // With no matching employees, the method returns the empty list and no worker is
                // created.
                if (!employeeIdInPredicate.Any()) return result;

                // Every boolean switch is false and both numeric modes are 0.
                // HourlyCertificationStatistics builds an identical configuration, so a change
                // here does not reach that method unless it is repeated there.
                var calculationConfig = new CalculationEngineConfiguration(startDate: startDatePersian, endDate: endDatePersian, geoCalcProcess: false,
                           advanceCalcProcess: false, generalCalcProcess: false, prepareBalanceProcess: false, barnameHafteahCalcprocess: false, nobatkariCalcProcess: false,
                           wageProcess: false, hozourInDayProcess: false, totalAbsenceDayCalcProcess: false, holidayWorkCalcProcess: false, passedAbsenceCodeProcess: false,
                           saveProcessFlag: 0, postCalcDataProcess: false, siftTanzim: false, loadTypeMode: 0, reCalcOvertimeDailyFromBarnamehafteh: false);

                // The filters below read these locals rather than the parameters directly.
                int? finalMinShiftHozour = minShiftHozour;
                int? finalMaxShiftHozour = maxShiftHozour;

                int? finalMinEzafeHozour = minEzafeHozour;
                int? finalMaxEzafeHozour = maxEzafeHozour;

                // The using statement has no braces, so the foreach is its whole body and the
                // worker is disposed once the loop ends or throws.
                using (var calculationEngine = new CalculationWorker(Database, SharedParameter, employeeIdInPredicate, startDatePersian, endDatePersian, calculationConfig))
                foreach (var calculationEmployeeData in calculationEngine.RunCalculation())
                {
                    // Unknown employees still yield a row carrying their input id and error flags,
                    // so they are reported rather than silently dropped.
                    if (calculationEmployeeData.EmployeeNotFounded)
                    {
                        var employeeResult = new DtoCalculationEmployeeHozourInDay();
                        employeeResult.SetBaseProperty(calculationEmployeeData.CalculationDtoDatabaseInfo.FindActionInputId);
                        employeeResult.SetCustomProperty(BuildEmployeeErrorsAndFlags(calculationEmployeeData));
                        result.Add(employeeResult);
                        continue;
                    }
                    // Days flagged Error are skipped entirely and produce no row, not even an
                    // error row.
                    foreach (var dayId in calculationEmployeeData.CalculationDaysDtoIdList)
                    {
                        var employeeWorkData = calculationEmployeeData.GetWorkingInDay(dayId);
                        if (!employeeWorkData.CheckCalculationFlag(CalculationProcessFlags.Error))
                        {
                            var workParameters = employeeWorkData.CalculationWorkParameterFinal;
                            bool sendResult = true;

                            // Example: with minShiftHozour 480, a day whose StartWorkTimeShiftOnly
                            // is 450 is dropped, and one starting at exactly 480 is kept.
                            if (finalMinShiftHozour.HasValue)
                            {
                                if (workParameters.StartWorkTimeShiftOnly < finalMinShiftHozour.Value)
                                {
                                    sendResult = false;
                                }
                            }
                            if (finalMaxShiftHozour.HasValue)
                            {
                                if (workParameters.StartWorkTimeShiftOnly > finalMaxShiftHozour.Value)
                                {
                                    sendResult = false;
                                }
                            }

                            // The Ezafe bounds test the span from StartWorkTimeShiftOnly to
                            // EndWorkTime, not EndWorkTime alone. Example: EndWorkTime 1020 minus
                            // StartWorkTimeShiftOnly 480 gives 540, so minEzafeHozour 600 drops
                            // the day, while maxEzafeHozour 540 keeps it.
                            if (finalMinEzafeHozour.HasValue)
                            {
                                if (workParameters.EndWorkTime - workParameters.StartWorkTimeShiftOnly < finalMinEzafeHozour.Value)
                                {
                                    sendResult = false;
                                }
                            }
                            if (finalMaxEzafeHozour.HasValue)
                            {
                                if (workParameters.EndWorkTime - workParameters.StartWorkTimeShiftOnly > finalMaxEzafeHozour.Value)
                                {
                                    sendResult = false;
                                }
                            }

                            // The four checks only ever clear sendResult, so one failed bound is
                            // enough to exclude the day whatever the others decide.
                            if (sendResult)
                            {
                                var finalResult = new DtoCalculationEmployeeHozourInDay();
                                finalResult.SetBaseProperty(calculationEmployeeData.CalculationDtoDatabaseInfo.FindActionInputId);
                                
                                var selectedDate = employeeWorkData.PersianDate;
                                finalResult.SelectedDate = selectedDate.ToString();
                                
                                // Collects absence code titles from both BarnamehRow and
                                // TardieyOrTaajol entries into one JSON array string, in the order
                                // the entries are returned.
                                finalResult.AbsenceCodeTitleList = JsonConvert.SerializeObject(employeeWorkData.GetDayRelatedDataByType()
                                                                                                            .Where(r => r.DayTimeInfoRelatedType == CalculationDayRelatedType.BarnamehRow || r.DayTimeInfoRelatedType == CalculationDayRelatedType.TardieyOrTaajol)
                                                                                                            .Select(row => row.AbsenceCodeTitle));
                                // Shift titles come only from BarnamehRow entries and are
                                // serialized through the JsonSerialize extension instead of
                                // JsonConvert.
                                finalResult.ShiftTitleList = employeeWorkData.GetDayRelatedDataByType(CalculationDayRelatedType.BarnamehRow)
                                                                                            .Select(row => row.ShiftInfo.ShiftTitle).JsonSerialize();
                                // HourOfDay and TotalWorkInDay are formatted from the same start
                                // value and span that the filters above tested.
                                finalResult.HourOfDay = workParameters.StartWorkTimeShiftOnly.DoubleToTime();
                                finalResult.TotalWorkInDay = (workParameters.EndWorkTime - workParameters.StartWorkTimeShiftOnly).DoubleToTime();
                                result.Add(finalResult);
                            }
                        }
                        
                    }
                }
            
            }
            return result;
        }

        #endregion

        #region HourlyCertificationStatistics

        /// <summary>
        /// Returns one row per employee that holds the engine's totals for the range. Unlike
        /// GetHozourTimeInDay, it takes no bounds and drops no employee.
        /// </summary>
        public List<DtoCalculationHourlyStatistics> HourlyCertificationStatistics(ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            var result = new List<DtoCalculationHourlyStatistics>();
            // The condition is added before the query, as in GetHozourTimeInDay, so it limits
            // which employees reach the engine.
            predicate.WithMinDataCalculationPermission();

            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                var employeeQueryResult = employeeComponent.QuerySummaries(predicate);
                var employeeIdInPredicate = employeeQueryResult.Select(row => row.Emp_No).ToList();
                // An empty selection returns an empty list before any calculation starts.
                if (!employeeIdInPredicate.Any()) return result;

                var calculationConfig = new CalculationEngineConfiguration(startDate: startDatePersian, endDate: endDatePersian, geoCalcProcess: false,
                    advanceCalcProcess: false, generalCalcProcess: false, prepareBalanceProcess: false, barnameHafteahCalcprocess: false, nobatkariCalcProcess: false,
                    wageProcess: false, hozourInDayProcess: false, totalAbsenceDayCalcProcess: false, holidayWorkCalcProcess: false, passedAbsenceCodeProcess: false,
                    saveProcessFlag: 0, postCalcDataProcess: false, siftTanzim: false, loadTypeMode: 0, reCalcOvertimeDailyFromBarnamehafteh: false);

                // The worker is disposed after the unbraced foreach finishes.
                using (var calculationEngine = new CalculationWorker(Database, SharedParameter, employeeIdInPredicate, startDatePersian, endDatePersian, calculationConfig))
                foreach (var calculationEmployeeData in calculationEngine.RunCalculation())
                {
                    // An employee marked EmployeeNotFounded gets an error row and no totals.
                    if (calculationEmployeeData.EmployeeNotFounded)
                    {
                        var employeeResult = new DtoCalculationHourlyStatistics();
                        employeeResult.SetBaseProperty(calculationEmployeeData.CalculationDtoDatabaseInfo.FindActionInputId);
                        employeeResult.SetCustomProperty(BuildEmployeeErrorsAndFlags(calculationEmployeeData));
                        result.Add(employeeResult);
                        continue;
                    }

                    // The five totals are copied as they are from the object
                    // GetWorkingInDayNotError returns; no value is recomputed or checked here.
                    var employeeWorkData = calculationEmployeeData.GetWorkingInDayNotError();
                    var finalResult = new DtoCalculationHourlyStatistics();
                    finalResult.SetBaseProperty(calculationEmployeeData.CalculationDtoDatabaseInfo.FindActionInputId);
                    finalResult.TotalDayExistInCalculation = employeeWorkData.TotalDayExistInCalculation;
                    finalResult.TotalHourlyAbsenceExistInCalculation = employeeWorkData.TotalHourlyAbsenceExistInCalculation;
                    finalResult.TotalHourlyOvertimeExistInCalculation = employeeWorkData.TotalHourlyOvertimeExistInCalculation;
                    finalResult.TotalDailyOvertimeExistInCalculation = employeeWorkData.TotalDailyOvertimeExistInCalculation;
                    finalResult.TotalWorkTimeExistInCalculation = employeeWorkData.TotalWorkTimeExistInCalculation;
                    result.Add(finalResult);
                }
            }

            return result;
        }

        #endregion
    }
}
