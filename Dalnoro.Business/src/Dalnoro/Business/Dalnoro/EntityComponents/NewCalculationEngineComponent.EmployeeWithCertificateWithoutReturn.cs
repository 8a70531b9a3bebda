/*
 * Builds per-day attendance rows for a filtered set of employees over a Persian date range. It
 * keeps only days whose final card record carries a card number from an allowed set. The employee
 * summaries are split by scheduling category: one group goes through the daily calculation engine
 * and the other through the hourly engine. Both loops read each day's card records the same way
 * and append to one shared result list, so daily rows always come before hourly rows. The method
 * returns null rather than an empty list when no summaries match or no allowed card numbers
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using System.Linq.Expressions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns one row per qualifying employee day, plus one error row for each employee whose
        /// calculation reports an error; cards narrows the allowed card numbers, and a null or
        /// empty list means no extra narrowing.
        /// </summary>
        public List<DtoNewCalculationEmployeeDayAttendance> EmployeeWithCertificateWithoutReturn ( PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo , PersianDateTime startDatePersian , PersianDateTime endDatePersian , List<CardNumberEnumeration> cards )
        {
            List<DtoNewCalculationEmployeeDayAttendance> dtoNewCalculationEmployeeDayAttendances = new List<DtoNewCalculationEmployeeDayAttendance>();
            // The three boolean arguments are passed through unchanged to the summary query; only
            // EmployeeHrmId and SchedulingCategoryDescription are used afterwards.
            List<NewDalnoroEmployeeSummary> summaries = new NewDalnoroComponent(ReadUnitOfWork, WriteUnitOfWork).GetEmployeeSummaryListForHourByEmployee ( searchInfo , true , false , true ).ToList ();
            // With no matching employees the method stops here, before any card list is built or
            // any engine is run.
            if ( !summaries.Any () ) return null;

            // Every summary whose category text differs from the fixed description goes to the
            // daily engine, including any with a null description.
            List<long> dailyEmployees =
                    summaries
                    .Where ( s => s.SchedulingCategoryDescription != "ساعتی" )
                    .Select ( s => s.EmployeeHrmId )
                    .ToList ();

            // Only an exact match of the fixed description sends an employee to the hourly engine;
            // together with the daily list this puts each summary in exactly one group.
            List<long> hourlyEmployees =
                    summaries
                    .Where ( s => s.SchedulingCategoryDescription == "ساعتی" )
                    .Select ( s => s.EmployeeHrmId )
                    .ToList ();
            NewCardComponent cardComponent = new NewCardComponent(ReadUnitOfWork, WriteUnitOfWork);
            
            CardNumberEnumeration[] intersectCard;

            List<CardNumberEnumeration> cardsCorrectList = new List<CardNumberEnumeration>();
            // The allowed set combines both correct-card lists, so card numbers from either list
            // can qualify a day.
            cardsCorrectList.AddRange(CalculationWorkTimeCollection.CorrectCardList);
            cardsCorrectList.AddRange ( CalculationWorkTimeCollection.NightCorrectCardList );

            CardNumberEnumeration[] systemCards = cardComponent.GetCardNumberList();

            // Intersect removes duplicates, so systemCards ends up holding distinct card numbers
            // present both in the system list and in the correct-card lists.
            systemCards = systemCards.Intersect(cardsCorrectList).ToArray();

            // For example, system cards {A, B, C}, correct lists {B, C, D} and cards {C} give
            // intersectCard {C}; with cards empty it stays {B, C}.
            if (cards == null || !cards.Any())
            {
                intersectCard = systemCards;
            }
            else
            {
                intersectCard = systemCards.Intersect(cards).ToArray();
            }

            // An empty allowed set returns null even when employees exist, so callers must handle
            // null in two separate cases.
            if (intersectCard.Count() == 0)
            {
                return null;
            }
            
            if ( dailyEmployees.Any () )
            {
                // SaveNothing means the engine computes results without persisting them, so this
                // method only reads data.
                NewCalculationEngineConfiguration conf = new NewCalculationEngineConfiguration(workTimingTable: true, lastTurnTable: true, missionAndPass: true, truncAndEmergencyLeave: true, annualLeave: true, businessDaysOff: true, holidays: true, processCommandAndServices: true, nightWorkCommand: true, correctCardNumbers: true, ignoreGracePeriodBase: false, saveProcessType: CalculationSaveProcessEumeration.SaveNothing, getRestDayAndHoliday: true, calculateOvertime: true, getOnCallOvertime: true, getOnMissionOvertime: true, getOnOrderOvertime: true, getOnCommandOvertime: true, getOnOvertimPassOvertime: true, overlimitSetOff: false, childSickLeave: true, calculationLoadType: CalculationLoadTypeEumeration.CalculationLoadTypeNormal, secendryMonthBasedCorrection: false);
                // Enumerating the engine yields one work-data object per daily employee over the
                // whole start-to-end range.
                foreach ( NewCalculationEmployeeWorkData newCalculationEmployeeWorkData in new NewCalculationDailyEngine(ReadUnitOfWork , WriteUnitOfWork , dailyEmployees , startDatePersian , endDatePersian , conf ) )
                {
                    // A failed employee yields a row holding only the employee id and the error
                    // flag, and none of that employee's days are examined.
                    if ( newCalculationEmployeeWorkData.HasError )
                    {
                        DtoNewCalculationEmployeeDayAttendance dtoNewCalculationEmployeeDayAttendancee = new DtoNewCalculationEmployeeDayAttendance();
                        dtoNewCalculationEmployeeDayAttendancee.SetDalnoroEmployeeId ( newCalculationEmployeeWorkData.DalnoroEmployeeId );

                        dtoNewCalculationEmployeeDayAttendancee.SetHasError ( newCalculationEmployeeWorkData.HasError );
                        dtoNewCalculationEmployeeDayAttendances.Add ( dtoNewCalculationEmployeeDayAttendancee );
                        continue;
                    }
                    // The returned values are used as day indexes for ResultPerDay, so each
                    // iteration looks at one day that appears in the employee's card list.
                    int[ ] employeeCardList = newCalculationEmployeeWorkData.GetEmployeeCardList ();

                    for ( int i = 0; i < employeeCardList.Length; i++ )
                    {
                        int dayIndex = employeeCardList[ i ];

                        NewCalculationDayRelatedDataInInterval newCalculationDayRelatedDataInInterval = newCalculationEmployeeWorkData.ResultPerDay(dayIndex);

                        // Days flagged with an internal error or incomplete data are skipped
                        // silently and produce no row.
                        if ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.InternalError ) ) continue;
                        if ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.IncompleteData ) ) continue;

                        if ( newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () > 0 )
                        {
                            // Only the element at index count minus one is examined; for example,
                            // with three card records on a day, only the one at index 2 decides
                            // whether the day is reported.
                            NewCalculationDataFileInfo calculationDataFileInfo = newCalculationDayRelatedDataInInterval.GetEmployeeCardDate () [ newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () - 1 ];
                            // A day is reported only when that final record's card number is in
                            // the allowed set; earlier records on the same day are ignored.
                            if ( intersectCard.Contains ( calculationDataFileInfo.CardNumber ))
                            {
                                // The row carries the record's presence date and card number;
                                // because internal-error days were skipped above, the error flag
                                // passed here is false.
                                dtoNewCalculationEmployeeDayAttendances.Add (
                                    new DtoNewCalculationEmployeeDayAttendance ().SetEmployeeInfoFromWorkTiming ( newCalculationEmployeeWorkData ).SetAttendanceRow ( calculationDataFileInfo.PresenceDate ).SetHasError ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.InternalError ) ).SetDeviceStatus ( newCalculationDayRelatedDataInInterval.GetEmployeeCardDate () [ newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () - 1 ].CardNumber ) );
                            }
                        }

                    }
                }
            }
            // The hourly pass runs independently of the daily pass and appends to the same list,
            // so both groups can appear in one result.
            if ( hourlyEmployees.Any () )
            {
                // The hourly configuration takes a smaller set of options than the daily one and
                // also saves nothing.
                NewCalculationHourlyEngineConfiguration newCalculationHourlyEngineConfiguration = new NewCalculationHourlyEngineConfiguration(workTimingTable: true, lastTurnTable: true, missionAndPass: true, businessDaysOff: true, saveProcessType: CalculationSaveProcessEumeration.SaveNothing, nightWorkCommand: true, correctCardNumbers: true, ignoreGracePeriodBase: false, getRestDayAndHoliday: true, calculateOvertime: true, calculationLoadType: CalculationLoadTypeEumeration.CalculationLoadTypeNormal, secendryMonthBasedCorrection: false);
                foreach ( NewCalculationHourlyEmployeeWorkData newCalculationHourlyEmployeeWorkData in new NewCalculationHourlyEngine(ReadUnitOfWork, WriteUnitOfWork , hourlyEmployees , startDatePersian , endDatePersian , newCalculationHourlyEngineConfiguration ) )
                {
                    // Hourly employees with an error get the same id-plus-error row as daily ones.
                    if ( newCalculationHourlyEmployeeWorkData.HasError )
                    {
                        DtoNewCalculationEmployeeDayAttendance dtoNewCalculationEmployeeDayAttendancee = new DtoNewCalculationEmployeeDayAttendance();
                        dtoNewCalculationEmployeeDayAttendancee.SetDalnoroEmployeeId ( newCalculationHourlyEmployeeWorkData.DalnoroEmployeeId );

                        dtoNewCalculationEmployeeDayAttendancee.SetHasError ( newCalculationHourlyEmployeeWorkData.HasError );
                        dtoNewCalculationEmployeeDayAttendances.Add ( dtoNewCalculationEmployeeDayAttendancee );
                        continue;
                    }
                    // The day selection and final-record test below repeat the daily loop exactly,
                    // using the hourly engine's result types.
                    int[ ] employeeCardList = newCalculationHourlyEmployeeWorkData.GetEmployeeCardList ();

                    for ( int i = 0; i < employeeCardList.Length; i++ )
                    {
                        int dayIndex = employeeCardList[ i ];

                        NewCalculationHourlyDayRelatedDataInInterval newCalculationDayRelatedDataInInterval = newCalculationHourlyEmployeeWorkData.ResultPerDay(dayIndex);

                        if ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.InternalError ) ) continue;
                        if ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.IncompleteData ) ) continue;

                        if ( newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () > 0 )
                        {
                            // For example, if a day's final record has a card number outside
                            // intersectCard, the day is dropped even if an earlier record on that
                            // day was allowed.
                            NewCalculationDataFileInfo calculationDataFileInfo = newCalculationDayRelatedDataInInterval.GetEmployeeCardDate () [ newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () - 1 ];
                            if ( intersectCard.Contains ( calculationDataFileInfo.CardNumber ) )
                            {
                                dtoNewCalculationEmployeeDayAttendances.Add ( new DtoNewCalculationEmployeeDayAttendance ().SetEmployeeInfoFromWorkTiming ( newCalculationHourlyEmployeeWorkData ).SetAttendanceRow(calculationDataFileInfo.PresenceDate).SetHasError ( newCalculationDayRelatedDataInInterval.HasFlag ( CalculationProcessFlags.InternalError ) ).SetDeviceStatus ( newCalculationDayRelatedDataInInterval.GetEmployeeCardDate () [ newCalculationDayRelatedDataInInterval.GetEmployeeCardCount () - 1 ].CardNumber ) );
                            }
                        }

                    }
                }
            }


            // When both passes add nothing, the result is an empty list rather than null.
            return dtoNewCalculationEmployeeDayAttendances;
        }
    }
}
