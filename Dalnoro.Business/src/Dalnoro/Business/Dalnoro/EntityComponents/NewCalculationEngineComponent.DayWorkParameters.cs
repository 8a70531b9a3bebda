/*
 * Flattens calculation results into per-employee, per-date work parameter records, builds daily
 * and hourly employee work data by handing the request to processor objects, and derives status
 * codes from a day's interval data. GetDayWorkParameters runs CreateDayWorkParameters, then walks
 * its BasedOnDay and BasedOnHour arrays and copies each item into a DtoNewEmployeeWorkParameter.
 * The build methods share one pattern: they take the component's StateObject, DatabaseContext and
 * GatewayContext, construct a processor with the employee list, date range and configuration, and
 * return that processor's result. The static helpers compute status values from a single
 * NewCalculationDayRelatedDataInInterval without touching instance state.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        #region شماهای مد نظر
        /// <summary>
        /// Returns daily records first and hourly records after them, each group in source array
        /// order; the list is empty when both result arrays are null or empty.
        /// </summary>
        public List<DtoNewEmployeeWorkParameter> GetDayWorkParameters(List<long> employeeNumbers , PersianDateTime startDatePersian , PersianDateTime endDatePersian)
        {
            List<DtoNewEmployeeWorkParameter> result = new List<DtoNewEmployeeWorkParameter>();
            // The load is by employee number, with every boolean option passed as false.
            var calculationResult = this.CreateDayWorkParameters(employeeNumbers, startDatePersian, endDatePersian, false, CalculationLoadTypeEumeration.ByEmployeeNumber, false, false, false, false, false, false, false);
            // The null check must come before Any(), because Any() on a null array throws
            // ArgumentNullException.
            if (calculationResult.BasedOnDay != null)
            {
                if (calculationResult.BasedOnDay.Any())
                {
                    var items = calculationResult.BasedOnDay;
                    for (int i = 0; i < items.Length; i++)
                    {
                        var item = items[i];
                        // A generated day produces exactly one record with no start or end time; a
                        // normal day produces one record per interval in DayRelatedDataInInterval.
                        if (item.IsGeneratedDayRelatedData)
                        {
                            result.Add(new DtoNewEmployeeWorkParameter()
                            {
                                EmployeeNumber = item.EmployeeNumber,
                                WorkDate = NewBaseShared.GetDatePersianFromNullable(item.WorkDate), //value type
                                IsGeneratedDayRelatedData = item.IsGeneratedDayRelatedData
                            });
                        }else{
                            var intervals = item.DayRelatedDataInInterval;
                            for (int o = 0; o < intervals.Length; o++)
                            {
                                var interval = intervals[o];
                                // The interval's start and end times are derived from the item and
                                // the interval together, so two intervals on the same date give
                                // two records with different times.
                                var workParameterResult = NewBaseShared.CreateWorkParameters(item, interval , false);
                                result.Add(new DtoNewEmployeeWorkParameter()
                                {
                                    EmployeeNumber = item.EmployeeNumber,
                                    WorkDate = NewBaseShared.GetDatePersianFromNullable(item.WorkDate), //value type
                                    StartTime = new DtoTimeSpan( workParameterResult.StartTime),
                                    EndTime= new DtoTimeSpan( workParameterResult.EndTime),
                                    IsGeneratedDayRelatedData = item.IsGeneratedDayRelatedData
                                });
                            }
                        }
                    }
                }
            }
            if (calculationResult.BasedOnHour != null)
            {
                if (calculationResult.BasedOnHour.Any())
                {
                    var items  = calculationResult.BasedOnHour;
                    for (int i = 0; i < items.Length; i++)
                    {
                        var item = items[i];
                        // Whichever branch runs, each hourly item produces one record carrying
                        // only employee number, work date and the generated flag, with no start or
                        // end times.
                        if (item.IsGeneratedDayRelatedData)
                        {
                            result.Add(new DtoNewEmployeeWorkParameter()
                            {
                                EmployeeNumber = item.EmployeeNumber,
                                WorkDate = NewBaseShared.GetDatePersianFromNullable(item.WorkDate), //value type
                                IsGeneratedDayRelatedData = item.IsGeneratedDayRelatedData
                            });
                        }else{
                            result.Add(new DtoNewEmployeeWorkParameter()
                            {
                                EmployeeNumber = item.EmployeeNumber,
                                WorkDate = NewBaseShared.GetDatePersianFromNullable(item.WorkDate), //value type
                                IsGeneratedDayRelatedData = item.IsGeneratedDayRelatedData
                            });
                        }
                    }
                }
            }
            return result;

        }
        #endregion
        #region زیر مجموعه شماهای مد نظر
        internal List<NewCalculationEmployeeWorkData> BuildEmployeeWorkData(List<long> employeeNumbers , PersianDateTime startDatePersian , PersianDateTime endDatePersian , bool loadEmployeeData, NewCalculationEngineConfiguration newCalculationEngineConfiguration)
        {
            NewDalnoroEmployeeComponent dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.StateObject, this.DatabaseContext, this.GatewayContext);
            if (loadEmployeeData)
            {
                var items = dalnoroEmployeeComponent.GetMultimpleEmployeeByEmployeeNumberCache(employeeNumbers);
            }
            // The processor gets the same employee list and range as the caller, and
            // ProcessCalculation produces the returned list.
            EmployeeCalculationProcessor component = new EmployeeCalculationProcessor(this.StateObject, this.DatabaseContext, this.GatewayContext, employeeNumbers, startDatePersian, endDatePersian,  newCalculationEngineConfiguration);
            return component.ProcessCalculation();
        }

        internal List<NewCalculationHourlyEmployeeWorkData> BuildHourlyWorkData(List<long> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool loadEmployeeData, NewCalculationHourlyEngineConfiguration newCalculationEngineConfiguration)
        {
            NewDalnoroEmployeeComponent dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.StateObject, this.DatabaseContext, this.GatewayContext);
            if (loadEmployeeData)
            {
                var items = dalnoroEmployeeComponent.GetMultimpleEmployeeByEmployeeNumberCache(employeeNumbers);
            }
            // This mirrors BuildEmployeeWorkData but takes the hourly configuration and returns
            // hourly work data from CalculateHourlyWorkData.
            HourlyCalculationProcessor component = new HourlyCalculationProcessor(this.StateObject, this.DatabaseContext, this.GatewayContext, employeeNumbers, startDatePersian, endDatePersian, newCalculationEngineConfiguration);
            return component.CalculateHourlyWorkData();
        }
        #endregion
        #region توابع استاتیک محاسبه سریع و کم مصرف
        /// <summary>
        /// Checks run in a fixed order, and the first match decides the code, with 200 as the
        /// default. A holiday gives 200. An item with a HoldingPolicyEmployeeWorkProgram always
        /// ends at 200, whether or not DayStatus is set. Otherwise an absent state other than None
        /// gives 51, and the departure-and-arrival flag gives 52. Next, a turnover supplies its
        /// ShiftOrder, and a non-None DayStatus supplies its enum value as an int. For example, a
        /// non-holiday item with no program, no absence, no flag and no turnover takes its
        /// DayStatus value.
        /// </summary>
        internal static int GetDayStatusCode(NewCalculationDayRelatedDataInInterval item)
        {
            int result = 200;
            // The holiday flag outranks every other check, so a holiday with an absence still
            // returns 200.
            if( item.WorkProcessFlags.HasFlag(CalculationProcessFlags.IsHoliday)) return result;
            if( item.HoldingPolicyEmployeeWorkProgram != null )
            { 
                if( item.DayStatus != null )
                { 
                    return result;
                }
            }
            else if( item.DayAbsentState != CalculationDayAbsentStateEnumeration.None )
            {
                result = 51;
            }else if( item.WorkProcessFlags.HasFlag(CalculationProcessFlags.IsProcessedWithDepartureAndArrival)){
                result = 52;
                return result;
            }
            else if( item.IndividualDayOutputResourceTurnOver != null )
            {
                result = item.IndividualDayOutputResourceTurnOver.ShiftOrder;
            }
            else{
                if( item.DayStatus != null )
                {
                    if( item.DayStatus.Value != DayStatusEmployeeWorkProgramEnumeration.None)
                    {
                        result = (int) item.DayStatus.Value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the item or its DayStatus is null; a DayStatus of None is replaced by
        /// the day type computed from WorkDate.
        /// </summary>
        internal static short? GetDayStatusNullable(NewCalculationDayRelatedDataInInterval item)
        {
            short? result = null;
            if( item != null )
            {
                var dayStatus = item.DayStatus;
                if( dayStatus != null)
                {
                    // An explicit status is cast straight to short; only None falls back to the
                    // calendar-based day type.
                    var dayTypeType =  item.DayStatus.Value ==  DayStatusEmployeeWorkProgramEnumeration.None ? NewBaseShared.GetDayType(item.WorkDate) : (short) item.DayStatus.Value;
                    result = dayTypeType;
                }
            }
            return result;
        }

        /// <summary>
        /// Collapses the nullable status to 0, so callers cannot tell a missing item from a missing
        /// DayStatus.
        /// </summary>
        internal static short GetDayStatusValue(NewCalculationDayRelatedDataInInterval item)
        {
            var result = GetDayStatusNullable(item);
            return result == null ? (short) 0 : result.Value;
        }
        #endregion


        /// <summary>
        /// Compares dates only: if the end date falls after today, today's date at midnight is
        /// returned. Otherwise the input is returned unchanged, time of day included.
        /// </summary>
        private static PersianDateTime ClampToValidDate(PersianDateTime endDatePersian)
        {
            var endDateBasedOnEndDate = endDatePersian.Date;
            var endDateThresholdYesterday = PersianDateTime.Now;
            // The comparison uses both values truncated to their dates, so an end date later today
            // is not treated as greater.
            if( DatePersianShared.IsGreaterThan(endDateBasedOnEndDate,endDateThresholdYesterday.Date))
            {
                endDateThresholdYesterday = PersianDateTime.Now;
                  return endDateThresholdYesterday.Date;
            }
            return endDatePersian;
        }
    }
}
