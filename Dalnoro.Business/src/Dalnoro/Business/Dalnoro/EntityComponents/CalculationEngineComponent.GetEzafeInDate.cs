/*
 * Calculates overtime figures for one Persian date for the employees a predicate selects.
 * EmployeeComponent supplies the employee numbers. A CalculationWorker then runs the day with a
 * configuration that loads overtime, I/O, mission and overad data and does not write to the
 * database. Each calculated day is filtered by the optional minimum and maximum overtime minutes.
 * It is then copied into a DtoCalculationEzafeInDate with its overad hours, optional I/O entries,
 * overtime text and unused-over minutes. With calculateUnusedOvers set, a row is kept only when
 * its EzafeMinutes is below its UnUsedEzafeTimes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        public List<DtoCalculationEzafeInDate> GetEzafeInDate(
            Common.Predicate.ServicePredicateBuilder<EmployeeSummaryInformation> predicate
            , PersianDateTime datePersian
            , int? minimumEzafe
            , int? maximumEzafe
            , bool returnIo
            , bool calculateUnusedOvers
        )
        {
            Utilities.AutoMapper.AutoMapperConfiguration.Configure();

            var empNos = new List<int>();
            using (var empComponent = new EmployeeComponent(BoCore, CtxCore))
            {
                var employees = empComponent.QuerySummaries(predicate);

                empNos = employees.Select(x => x.Emp_No).ToList();

                // Returning early here means the worker is never built or run when the predicate
                // matches nobody.
                if (empNos.IsCollectionNullOrEmpty())
                {
                    return new List<DtoCalculationEzafeInDate>();
                }
            }

            // This one local feeds both the configuration and the choice below of which
            // unused-over parts to sum, so the two stay consistent.
            var mergeUnusedOversWithEzafe = true;

            var config = new CalculationEngineConfiguration(
                fromEzafeTime: true
                , toEzafeTime: true
                , returnIo: returnIo
                , onlyEzafeMission: true
                , convertIoToEzafe: true
                , calculateUnusedOvers: calculateUnusedOvers
                , mergeUnusedOversWithEzafe: mergeUnusedOversWithEzafe
                , mergeUnusedOversWithEzafeAfterIo: true
                , roundDownUnusedOvers: false
                , roundUpUnusedOvers: true
                , loadProfessionStatus: true
                , loadAbsences: false
                , loadIo: true
                , loadMission: true
                , loadExitTimeRelatedCalcs: false
                , saveProcess: CalculationSaveProcessEumeration.NotSaveToDatabase
                , loadOverad: true
                , returnEnterExitTimes: false
                , loadCalculationRelatedChanges: false
                , loadEzafeRelatedCalcOutputs: true
                , loadCurrentProCalcSnapShots: false
                , loadType: CalculationLoadTypeEumeration.ApiCalc
                , applyPickupTimes: false
            );

            var calculationData = new List<CalculationEmployeeWorkData>();
            // The from and to dates are both datePersian, so the run covers that single date; the
            // worker is disposed as soon as RunCalculation returns.
            using (var job =
                new CalculationWorker(BoCore, CtxCore, empNos, datePersian, datePersian, config))
            {
                calculationData = job.RunCalculation();
            }

            var result = new List<DtoCalculationEzafeInDate>();

            foreach (var employee in calculationData)
            {
                var ezafeInDate = new DtoCalculationEzafeInDate();
                ezafeInDate.EmpNo = employee.EmpNo;
                // EmpName is filled from BuildEmployeeErrorsAndFlags, and the check below drops
                // every employee for whom it gives null or empty.
                ezafeInDate.EmpName = BuildEmployeeErrorsAndFlags(employee);

                if (!string.IsNullOrEmpty(ezafeInDate.EmpName))
                {
                    // Only the day at index 0 of the calculated data is read.
                    var day = employee.GetDay(0);
                    // There is no overtime when the day is null or empty, or when it carries the
                    // NoEnterExitTime flag.
                    var hasEzafe = !day.IsCollectionNullOrEmpty() && !day.If(CalculationProcessFlags.NoEnterExitTime);

                    if (hasEzafe)
                    {
                        // If EzafeValue is null, the lifted comparison with null is false, so
                        // neither bound excludes the day. For example, with minimumEzafe 30 and 20
                        // overtime minutes, 30 > 20 and the employee is skipped.
                        if (minimumEzafe != null && minimumEzafe.Value > day.EzafeValue?.TotalMinutes())
                        {
                            continue;
                        }

                        if (maximumEzafe != null && maximumEzafe.Value < day.EzafeValue?.TotalMinutes())
                        {
                            continue;
                        }

                        var ezafeInDateDay = ezafeInDate;


                        // The work-program status is used when it is nonzero; otherwise the value
                        // of DayWorkStatusEnum is used, and either result is narrowed to short.
                        ezafeInDateDay.DayStatusEmployeeWorkProgram =
                            (short) (day.DayStatusEmployeeWorkProgram.GetValueOrDefault() != 0
                                ? (int) day.DayStatusEmployeeWorkProgram.GetValueOrDefault()
                                : day.DayWorkStatusEnum.GetValue());

                        ezafeInDate.EzafeDate = employee.DateTimeMiladi.D2SPer();

                        // The four overad totals are set only when OverAdTimes exists, and each is
                        // rounded to a string; otherwise they keep the DTO's defaults.
                        if (day.OverAdTimes != null)
                        {
                            ezafeInDateDay.OverAdHoursDay =
                                day.OverAdTimes.SumHours().Value.RoundToString();

                            ezafeInDateDay.OverAdHoursNight =
                                day.OverAdTimes.GetNightHours().RoundToString();

                            ezafeInDateDay.OverAdHoursFriday =
                                day.OverAdTimes.GetFridayHours().RoundToString();

                            ezafeInDateDay.OverAdHoursHoliday =
                                day.OverAdTimes.GetHolidayHours().RoundToString();
                        }


                        if (returnIo)
                        {
                            // I/O entries are converted and attached only when the caller asked
                            // for them.
                            ezafeInDateDay.Io = ToCalculationDataFileArrayFromInfo(day.IoHours);
                        }

                        if (day.EzafeValue != null)
                        {
                            ezafeInDateDay.EzafeDtoTime = day.EzafeValue.ToStringTime();
                            ezafeInDateDay.EzafeDtoTimeHour = day.EzafeValue.Hours.ToString();
                        }

                        // Because mergeUnusedOversWithEzafe is true, the start, merged and end
                        // parts are added and null parts are skipped. For example, 20, null and 15
                        // give 35 minutes.
                        if (calculateUnusedOvers && day.CalculatedUnusedOver != null)
                        {
                            var unusedOver = 0;

                            var correcrPara = day.CalculatedUnusedOver;

                            if (mergeUnusedOversWithEzafe)
                            {
                                if (correcrPara.StartTimeRelatedWithParameter != null)
                                {
                                    unusedOver += correcrPara.StartTimeRelatedWithParameter.Value;
                                }

                                if (correcrPara.MergeCorrectionParameterWithNotCorrectedTimes != null)
                                {
                                    unusedOver += correcrPara
                                        .MergeCorrectionParameterWithNotCorrectedTimes.Value;
                                }

                                if (correcrPara.EndTimeRelatedWithParameter != null)
                                {
                                    unusedOver += correcrPara.EndTimeRelatedWithParameter.Value;
                                }
                            }
                            else
                            {
                                if (correcrPara.CalculatedUnusedOver != null)
                                {
                                    unusedOver += correcrPara.CalculatedUnusedOver.Value;
                                }
                            }

                            // When overtime is shorter than the unused over, only the excess is
                            // reported. For example, 25 overtime minutes against 35 gives 10.
                            // Otherwise, including when EzafeValue is null, the whole sum is
                            // reported.
                            if (day.EzafeValue != null && day.EzafeValue.TotalMinutes() < unusedOver)
                            {
                                ezafeInDateDay.UnUsedEzafeTimes = unusedOver - day.EzafeValue.TotalMinutes();
                            }
                            else
                            {
                                ezafeInDateDay.UnUsedEzafeTimes = unusedOver;
                            }
                        }

                        // In unused-over mode, a row is kept only when the DTO's EzafeMinutes is
                        // below its UnUsedEzafeTimes; in any other mode, each day that passed the
                        // bounds is added.
                        if (calculateUnusedOvers)
                        {
                            if (ezafeInDateDay.EzafeMinutes < ezafeInDateDay.UnUsedEzafeTimes)
                            {
                                result.Add(ezafeInDate);
                            }
                        }
                        else
                        {
                            result.Add(ezafeInDate);
                        }
                    }
                }
            }

            // Employees with no qualifying overtime day, an empty name, or minutes outside the
            // bounds do not appear in the list.
            return result;
        }
    }
}
