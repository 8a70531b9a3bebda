/*
 * Turns calculation engine output into flat lists of per-employee work parameter rows, runs
 * time-off and hourly calculations through disposable worker objects, and derives day status
 * values from a per-day calculation request. GetDayWorkParameters calls CalculateDayWorkParameters
 * once and walks its DayWorkParameters and HourlyWorkParameters arrays in that order, so daily
 * rows always come before hourly rows. The time-off and hourly methods share one shape: create an
 * EmployeeComponent, optionally fetch cached employee information, run a worker inside a using
 * block, and dispose the component in finally. The status helpers choose a value by fixed priority
 * and fall back to zero or null.
 */
using System.Collections.Generic;
using System.Linq;

using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using System.Data.Entity;
using MD.PersianDateTime;

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

using Newtonsoft.Json;

using Singletons;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Represents the calculation engine component
    /// </summary>
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns the day work parameters
        /// </summary>
        /// <param name="employeeNumbers"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <returns></returns>
        public List<DtoEmployeeWorkParameter> GetDayWorkParameters(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // Starts empty and is returned as-is when the calculation yields no day or hourly
            // data.
            var result = new List<DtoEmployeeWorkParameter>();

            // The load type and every boolean are literals, so all callers get the same stateless
            // full recalculation with the same switches.
            var employeeDayWorkParameters = CalculateDayWorkParameters(employeeNumbers, startDatePersian,
                endDatePersian, true, CalculationLoadTypeEumeration.ReCalculateStatelessAll, false, false, false, false, false, false);


            // The null-conditional covers both a null calculation result and a null array; either
            // case skips the daily rows.
            if (employeeDayWorkParameters?.DayWorkParameters != null)
            {
                if (employeeDayWorkParameters.DayWorkParameters.Any())
                {
                    var dayWorkGroupByStandardStatus = employeeDayWorkParameters.DayWorkParameters;

                    for (int dayIndex = 0; dayIndex < dayWorkGroupByStandardStatus.Length; dayIndex++)
                    {
                        var dayWork = dayWorkGroupByStandardStatus[dayIndex];
                        // A standard day adds exactly one row, carrying StandardTraffic but no
                        // date or status; a non-standard day adds one row per detail entry
                        // instead.
                        if (dayWork.IsStandardDay)
                        {
                            result.Add(new DtoEmployeeWorkParameter
                            {
                                EmployeeNumber = dayWork.EmployeeNumber,
                                StandardTraffic = BuildEmployeeErrorsAndFlags(dayWork),
                                FlextimeDayTraffic = false,
                            });
                        }
                        else
                        {
                            // Each detail entry becomes its own row, so a non-standard item with
                            // three entries adds three rows for the same employee.
                            var dayRelatedGrouped = dayWork.DetailsInformation;
                            for (int dayRelatedGroupIndex = 0; dayRelatedGroupIndex < dayRelatedGrouped.Length; dayRelatedGroupIndex++)
                            {
                                var dayRelatedGroup = dayRelatedGrouped[dayRelatedGroupIndex];

                                // Only DayStatus and DayStatusState are taken from this result;
                                // the third argument is passed as false for every entry.
                                var calculatedBaseWorkTimeResult = GetDayWorkParameterBaseTimeWorkResult(dayWork, dayRelatedGroup, false);

                                // The entry date is converted to a Persian date before being
                                // stored on the row.
                                result.Add(new DtoEmployeeWorkParameter
                                {
                                    EmployeeNumber = dayWork.EmployeeNumber,
                                    PersianEntityDate = dayRelatedGroup.PersianEntityDate.ConvertMiladiDateTimeToPersianDate(),
                                    DayStatus = calculatedBaseWorkTimeResult.DayStatus,
                                    DayStatusState = calculatedBaseWorkTimeResult.DayStatusState,
                                    FlextimeDayTraffic = false,
                                });
                            }

                        }

                    }
                }

            }


            // Add calculated hourly parameter data
            if (employeeDayWorkParameters?.HourlyWorkParameters != null)
            {
                // Runs after the daily loop, so hourly rows are appended behind all daily rows in
                // the returned list.
                if (employeeDayWorkParameters.HourlyWorkParameters.Any())
                {
                    var hourlyParameterData = employeeDayWorkParameters.HourlyWorkParameters;

                    for (int dayIndex = 0; dayIndex < hourlyParameterData.Length; dayIndex++)
                    {
                        var hourlyDayWork = hourlyParameterData[dayIndex];
                        // Standard hourly days carry flags from BuildHourlyErrorsAndFlags; any
                        // other hourly day yields a row with only the employee number.
                        if (hourlyDayWork.IsStandardDay)
                        {
                            result.Add(new DtoEmployeeWorkParameter
                            {
                                EmployeeNumber = hourlyDayWork.EmployeeNumber,
                                StandardTraffic = BuildHourlyErrorsAndFlags(hourlyDayWork),
                                FlextimeDayTraffic = false,
                            });
                        }
                        else
                        {
                            result.Add(new DtoEmployeeWorkParameter
                            {
                                EmployeeNumber = hourlyDayWork.EmployeeNumber,
                                FlextimeDayTraffic = false,
                            });
                        }

                    }
                }

            }

            // FlextimeDayTraffic is set to false on every row built above.
            return result;
        }


        #region Time-off

        /// <summary>
        /// Calculate employee time-off work parameters for specified employee group by date
        /// </summary>
        /// <param name="employeeNumbers">List of employee numbers</param>
        /// <param name="startDatePersian">Start persian date</param>
        /// <param name="endDatePersian">End persian date</param>
        /// <param name="recalculateCalculatedItems">Recalculate previously calculated items</param>
        /// <param name="configuration">Calculation configuration</param>
        /// <returns></returns>
        internal List<CalculationEmployeeWorkData> CalculateTimeOffDayWorkParameters(List<int> employeeNumbers,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian, bool recalculateCalculatedItems, CalculationEngineConfiguration configuration)
        {
            // Created before the try so the finally block can dispose it; if the constructor
            // throws, finally is never entered.
            var employeeComponent = new EmployeeComponent(Proxy, Repository);
            try
            {
                // The cached employee lookup runs only when previously calculated items are to be
                // recalculated.
                if (recalculateCalculatedItems)
                {
                    var employeeCacheList = employeeComponent.GetCashedEmployeeInformations(employeeNumbers);
                }

                // The using block disposes the worker once RunCalculation returns or throws,
                // before the finally disposes the employee component.
                using (var calculationWorker = new CalculationWorker(Proxy, Repository, employeeNumbers, startDatePersian, endDatePersian, configuration))
                {
                    return calculationWorker.RunCalculation();
                }
            }
            finally
            {
                if (employeeComponent != null)
                {
                    employeeComponent.Dispose();
                }
            }
        }

        #endregion


        #region HourlyImplementation
        /// <summary>
        /// Calculate employee hourly work parameters for specified employee group by date
        /// </summary>
        /// <param name="employeeNumbers">List of employee numbers</param>
        /// <param name="startDatePersian">Start persian date</param>
        /// <param name="endDatePersian">End persian date</param>
        /// <param name="recalculateCalculatedItems">Recalculate previously calculated items</param>
        /// <param name="configuration">Calculation configuration</param>
        /// <returns></returns>
        internal List<CalculationHourlyEmployeeWorkData> CalculateHourlyDayWorkParameters(List<int> employeeNumbers,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian, bool recalculateCalculatedItems, CalculationHourlyEngineConfiguration configuration)
        {
            var employeeComponent = new EmployeeComponent(Proxy, Repository);
            try
            {
                if (recalculateCalculatedItems)
                {
                    var employeeCacheList = employeeComponent.GetCashedEmployeeInformations(employeeNumbers);
                }

                // Same lifetime rule as the time-off path: the processor is disposed first, then
                // the employee component in finally.
                using (var hourlyCalculationProcessor = new HourlyCalculationProcessor2(Proxy, Repository, employeeNumbers, startDatePersian, endDatePersian, configuration))
                {
                    return hourlyCalculationProcessor.BuildEmployeeWorkData();
                }
            }
            finally
            {
                if (employeeComponent != null)
                {
                    employeeComponent.Dispose();
                }
            }
        }

        #endregion


        #region CalculationParameter

        /// <summary>
        /// Gets the calculation day status of the request
        /// </summary>
        /// <param name="calculationRequest"></param>
        /// <returns></returns>
        internal static int GetCalculationDayStatus(CalculationDayRelatedDataInInterval calculationRequest)
        {
            // Zero means no day status is set and is the result whenever no rule below applies.
            var result = 0;

            // This flag short-circuits every other rule, so even an absent day reports zero.
            if (calculationRequest.HasCalculationOption(CalculationProcessFlags.IgnoreSettedDayStatus))
            {
                return result;
            }

            // A suspended absent limit also returns zero before the absent-state check is reached.
            if (calculationRequest.IsAbsentLimitSuspended())
            {
                return result;
            }
            else if (calculationRequest.CalculationDayAbsentState() != CalculationDayAbsentStateEnumeration.NormalDay)
            {
                // Any absent state other than NormalDay wins over the calendar day-off option, the
                // work program and the calendar status.
                result = (int)CalculationDayStatusEnumeration.AbsentInShift;
            }
            else if (calculationRequest.HasCalculationOption(CalculationProcessFlags.IgnoreCalendarDayOffEffect))
            {
                // Reached only for a normal, non-suspended day; the calendar day-off option then
                // outranks any work program or calendar status.
                result = (int)CalculationDayStatusEnumeration.IgnoredEconomicDayOff;
            }
            else if (calculationRequest.WorkProgramOptionalDayStatus() != null)
            {
                // The work program's optional status is used when present; the call is evaluated
                // twice, once for the check and once for the value.
                result = (int)calculationRequest.WorkProgramOptionalDayStatus();
            }
            else
            {
                // Last fallback: a missing calendar status or one equal to zero leaves the result
                // at zero, for example a null calendar status returns 0.
                var dayStatus = calculationRequest.WorkCalenderDayStatus();
                if (dayStatus.HasValue)
                {
                    if ((int)dayStatus.Value != 0)
                    {
                        result = (int)dayStatus.Value;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the calculation day status state of the request
        /// </summary>
        /// <param name="calculationRequest"></param>
        /// <returns></returns>
        internal static short? GetCalculationDayStatusState(CalculationDayRelatedDataInInterval calculationRequest)
        {
            // Stays null when the request is null or the calendar has no status, which callers can
            // tell apart from an explicit zero.
            short? result = null;

            if (calculationRequest != null)
            {
                var dayStatus = calculationRequest.WorkCalenderDayStatus();
                if (dayStatus.HasValue)
                {
                    int dayStatusState;
                    // A nonzero calendar status is used directly; a zero calendar status falls
                    // back to the work program, for example calendar 0 and work program 3 gives 3.
                    if ((int)dayStatus.Value != 0)
                    {
                        dayStatusState = (int)dayStatus.Value;
                    }
                    else
                    {
                        dayStatusState = (int)calculationRequest.WorkProgramDayStatus();
                    }

                    // Narrowed to short, so the status value must fit in the short range.
                    result = (short)dayStatusState;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the calculation day status state of the request, or zero when there is none
        /// </summary>
        /// <param name="calculationRequest"></param>
        /// <returns></returns>
        internal static short GetCalculationDayStatusStateValue(CalculationDayRelatedDataInInterval calculationRequest)
        {
            var dayStatusState = GetCalculationDayStatusState(calculationRequest);
            // A null state, from a null request or a missing calendar status, becomes 0.
            return dayStatusState.GetValueOrDefault();
        }

        /// <summary>
        /// Limits the end date to the current date
        /// </summary>
        /// <param name="endDatePersian"></param>
        /// <returns></returns>
        private static PersianDateTime GetEndDateLimitedToToday(PersianDateTime endDatePersian)
        {
            // Only the date parts are compared, so an end date later today still counts as not in
            // the future and is returned with its time intact.
            if (endDatePersian.Date <= PersianDateTime.Now.Date)
            {
                return endDatePersian;
            }

            // A future end date is replaced by today's date at midnight, for example an end date
            // of tomorrow becomes today at 00:00.
            return PersianDateTime.Now.Date;
        }

        #endregion


    }
}
