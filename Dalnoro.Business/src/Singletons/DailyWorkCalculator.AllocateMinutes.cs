/*
 * Spends a daily minute budget across the time pools named in a priority list, and credits the
 * spent minutes to per-day-type entitlement fields. For each status in the list, the matching pool
 * is used: Pending uses FingerWorkedTime, Approved uses HourlyMissionTime and Rejected uses
 * DailyLeaveTime. If the pool fits in the remaining budget, all of it is credited. Otherwise only
 * the budget is credited and the rest stays in the pool. Pools and entitlement totals are updated
 * on calculationParameter, and the leftover budget is returned.
 */
using System;
using System.Collections.Generic;

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;


namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Takes the budget in maxWorkSumLimit, the statuses in priority order, the day type that
        /// picks which entitlement fields get credited, and the parameter object whose pools and
        /// entitlements are read and changed. Returns the budget left after allocation.
        /// </summary>
        private static int AllocateMinutes(int maxWorkSumLimit, List<AccountCode> sortedDailyStateTypeList, EntryFilter dayType, NewCalculationDailyWorkParameterFinal calculationParameter)
        {
            // List order is the priority: earlier statuses draw on the budget first. If a status
            // appears twice, its second pass sees the pool as the first pass left it. Statuses
            // other than the three handled below do nothing.
            foreach (var sortedStatus in sortedDailyStateTypeList)
            {
                // Budgets at or below the threshold read from embedded data skip every remaining
                // status, but the loop still runs to the end rather than exiting.
                if (maxWorkSumLimit > EmbeddedDataReader.ReadInt32(96824))
                {
                    switch (sortedStatus)
                    {
                        // Overtime allocation works on FingerWorkedTime and the four Overtime
                        // entitlement fields.
                        case AccountCode.Pending:
                            {
                                // Pools at or below the embedded threshold contribute nothing.
                                // Continue moves to the next status, just as the closing break
                                // would.
                                if (calculationParameter.FingerWorkedTime <= EmbeddedDataReader.ReadInt32(96828))
                                    continue;

                                // Whole-pool case. For example, with a budget of 300 and a
                                // FingerWorkedTime of 120, the budget drops to 180 and 120 minutes
                                // are credited.
                                if (calculationParameter.FingerWorkedTime <= maxWorkSumLimit)
                                {
                                    maxWorkSumLimit = maxWorkSumLimit - calculationParameter.FingerWorkedTime;
                                    // The day type picks the entitlement field to credit. Full
                                    // credits both the Three and the One fields with the same
                                    // minutes. A day type outside these four cases credits
                                    // nothing, yet the budget and pool still change.
                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneOvertimeEntitlement += calculationParameter.FingerWorkedTime;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoOvertimeEntitlement += calculationParameter.FingerWorkedTime;
                                            break;
                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeOvertimeEntitlement += calculationParameter.FingerWorkedTime;
                                            calculationParameter.WorkDayOneOvertimeEntitlement += calculationParameter.FingerWorkedTime;
                                            break;
                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourOvertimeEntitlement += calculationParameter.FingerWorkedTime;
                                            break;
                                    }
                                    // Once fully allocated, the pool is overwritten with an
                                    // embedded value rather than reduced by subtraction.
                                    calculationParameter.FingerWorkedTime = EmbeddedDataReader.ReadInt32(96832);
                                }
                                else
                                {
                                    // Partial case. For example, with a budget of 180 and a pool
                                    // of 250, the pool keeps 70 and 180 minutes are credited.
                                    calculationParameter.FingerWorkedTime = calculationParameter.FingerWorkedTime - maxWorkSumLimit;
                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneOvertimeEntitlement += maxWorkSumLimit;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoOvertimeEntitlement += maxWorkSumLimit;
                                            break;
                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeOvertimeEntitlement += maxWorkSumLimit;
                                            calculationParameter.WorkDayOneOvertimeEntitlement += maxWorkSumLimit;
                                            break;

                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourOvertimeEntitlement += maxWorkSumLimit;
                                            break;
                                    }
                                    // After a partial fill, the budget is set from embedded data
                                    // rather than computed. Whether later statuses still get
                                    // minutes then depends on the check at the top of the loop.
                                    maxWorkSumLimit = EmbeddedDataReader.ReadInt32(96836);

                                }

                                // Ends this case only; the loop moves on to the next status.
                                break;
                            }
                        // Mission allocation follows the overtime steps exactly, but on
                        // HourlyMissionTime and the Mission entitlement fields.
                        case AccountCode.Approved:
                            {
                                // A mission pool at or below its embedded threshold is skipped
                                // without touching the budget.
                                if (calculationParameter.HourlyMissionTime <= EmbeddedDataReader.ReadInt32(96840))
                                    continue;

                                // Whole mission pool fits, so it is subtracted from the budget and
                                // credited in full.
                                if (calculationParameter.HourlyMissionTime <= maxWorkSumLimit)
                                {
                                    maxWorkSumLimit = maxWorkSumLimit - calculationParameter.HourlyMissionTime;

                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneMissionEntitlement += calculationParameter.HourlyMissionTime;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoMissionEntitlement += calculationParameter.HourlyMissionTime;
                                            break;
                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeMissionEntitlement += calculationParameter.HourlyMissionTime;
                                            calculationParameter.WorkDayOneMissionEntitlement += calculationParameter.HourlyMissionTime;
                                            break;
                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourMissionEntitlement += calculationParameter.HourlyMissionTime;
                                            break;
                                    }
                                    // A fully used mission pool is overwritten from embedded data.
                                    calculationParameter.HourlyMissionTime = EmbeddedDataReader.ReadInt32(96844);
                                }

                                else
                                {
                                    // The mission pool keeps what exceeds the budget, and the
                                    // whole remaining budget is credited.
                                    calculationParameter.HourlyMissionTime = calculationParameter.HourlyMissionTime - maxWorkSumLimit;
                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneMissionEntitlement += maxWorkSumLimit;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoMissionEntitlement += maxWorkSumLimit;
                                            break;

                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeMissionEntitlement += maxWorkSumLimit;
                                            calculationParameter.WorkDayOneMissionEntitlement += maxWorkSumLimit;
                                            break;

                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourMissionEntitlement += maxWorkSumLimit;
                                            break;
                                    }
                                    // After a partial mission fill, the budget comes from embedded
                                    // data, just as in the overtime case.
                                    maxWorkSumLimit = EmbeddedDataReader.ReadInt32(96848);

                                }

                                break;
                            }

                        // Leave allocation uses DailyLeaveTime and the Leave entitlement fields.
                        // Its threshold test wraps the work in an if block instead of using
                        // continue, with the same outcome.
                        case AccountCode.Rejected:
                            if (calculationParameter.DailyLeaveTime > EmbeddedDataReader.ReadInt32(96852))
                            {

                                // Whole leave pool fits inside the remaining budget.
                                if (calculationParameter.DailyLeaveTime <= maxWorkSumLimit)
                                {
                                    maxWorkSumLimit = maxWorkSumLimit - calculationParameter.DailyLeaveTime;
                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneLeaveEntitlement += calculationParameter.DailyLeaveTime;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoLeaveEntitlement += calculationParameter.DailyLeaveTime;
                                            break;
                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeLeaveEntitlement += calculationParameter.DailyLeaveTime;
                                            calculationParameter.WorkDayOneLeaveEntitlement += calculationParameter.DailyLeaveTime;
                                            break;
                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourLeaveEntitlement += calculationParameter.DailyLeaveTime;
                                            break;
                                    }
                                    // A fully used leave pool is overwritten from embedded data.
                                    calculationParameter.DailyLeaveTime = EmbeddedDataReader.ReadInt32(96856);
                                }

                                else
                                {
                                    // The leave pool keeps only its excess over the budget.
                                    calculationParameter.DailyLeaveTime = calculationParameter.DailyLeaveTime - maxWorkSumLimit;
                                    switch (dayType)
                                    {
                                        case EntryFilter.Zero:
                                            calculationParameter.WorkDayOneLeaveEntitlement += maxWorkSumLimit;
                                            break;
                                        case EntryFilter.Half:
                                            calculationParameter.WorkDayTwoLeaveEntitlement += maxWorkSumLimit;
                                            break;

                                        case EntryFilter.Full:
                                            calculationParameter.WorkDayThreeLeaveEntitlement += maxWorkSumLimit;
                                            calculationParameter.WorkDayOneLeaveEntitlement += maxWorkSumLimit;
                                            break;

                                        case EntryFilter.Double:
                                            calculationParameter.WorkDayFourLeaveEntitlement += maxWorkSumLimit;
                                            break;
                                    }
                                    // After a partial leave fill, the budget is reset from
                                    // embedded data.
                                    maxWorkSumLimit = EmbeddedDataReader.ReadInt32(96860);

                                }
                            }
                            break;
                    }
                }
            }

            // The result is the input budget minus every whole pool allocated, or, after any
            // partial fill, the embedded value plus or minus whatever later statuses took from it.
            return maxWorkSumLimit;
        }
    }
}
