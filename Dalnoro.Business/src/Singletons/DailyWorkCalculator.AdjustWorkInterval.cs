/*
 * Splits one timed interval into per-period, per-card-category minute counters and tracks a
 * carried-over minute balance. AdjustWorkInterval acts only on intervals longer than 96 minutes,
 * choosing a period block (Morning, Afternoon, Evening or Night) from dayCategory and a counter
 * from cardCategory. Holiday, Weekend and Bonus cards add the whole duration to their own counter.
 * Standard and Overtime cards are capped by a balance above 96: the capped part goes to the
 * Standard or Overtime counter, and any excess is written to the period's Holiday or Weekend
 * counter. Counters change on param.CalcDailyWorkParameter, and the new balance is the return
 * value.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Helper method to populate parameter into (NewCalculationDailyWorkParameterTemp) class in minute unit
        /// </summary>
        /// <param name="durationInMinute">some duration in minute</param>
        /// <param name="leftOverFromPrevDays">in minute  left over from prev days that now realize</param>
        /// <returns>left over minute until current date time</returns>
        private static int? AdjustWorkInterval(int durationInMinute, int? leftOverFromPrevDays, CardCategory cardCategory, DayCategory dayCategory, NewCalculationDayRelatedDataInInterval param)
        {
            // Working copy of the balance. It is returned as-is on every path that does not
            // reassign it: intervals of 96 minutes or less, a null balance, a balance at or below
            // 96, and the Holiday, Weekend, Bonus and unhandled categories.
            var tmpLeftOverFromPrevDays = leftOverFromPrevDays;
            // Intervals of 96 minutes or less fall straight through to the return and leave every
            // counter untouched. For example, durationInMinute 90 with a balance of 300 returns
            // 300 and records nothing.
            if (durationInMinute > 96)
            {
                // The four period blocks below share one shape, and only the counter names differ
                // (Morning*, Afternoon*, Evening*, Night*). A change to one block usually has to
                // be repeated in the other three.
                switch (dayCategory)
                {
                    case DayCategory.Morning:
                        {
                            // Inside this inner switch a break, including one nested in an if,
                            // leaves only the card switch. The outer break after the block then
                            // leaves the period switch.
                            switch (cardCategory)
                            {
                                // Standard: with no balance the whole duration counts as standard.
                                // With a balance above 96, the balance caps how much is standard.
                                case CardCategory.Standard:
                                    // When IsNotNull reports a value, the balance rules below read
                                    // .Value. Otherwise the else branch counts the full duration
                                    // as standard.
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        // A balance of 96 or less skips the card entirely, so no
                                        // counter changes and the balance is returned unchanged.
                                        // The consumed path below resets the balance to exactly
                                        // 96, so a later Standard or Overtime call given that
                                        // value also records nothing.
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        // Standard gets the smaller of balance and duration. For
                                        // example, balance 150 with duration 200 adds 150, and
                                        // balance 300 with duration 200 adds 200.
                                        paramX.MorningStandardMinutes = paramX.MorningStandardMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        // Equal values take this branch, which gives an excess of
                                        // zero.
                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            // The excess beyond the balance goes to the holiday
                                            // counter by plain assignment, which replaces any
                                            // earlier value rather than adding to it. With balance
                                            // 150 and duration 200, MorningHolidayMinutes becomes
                                            // 50 and the call returns 96.
                                            param.CalcDailyWorkParameter.MorningHolidayMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            // Once the balance is used up it is set to 96, not
                                            // zero. That value makes the next consuming call take
                                            // the skip branch above.
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            // When the balance is only partly used, the returned
                                            // balance shrinks by the duration, e.g. 300 - 200 =
                                            // 100. It can drop to 96 or below, e.g. 150 - 100 =
                                            // 50, after which the skip branch applies.
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        // With no balance at all, the full duration counts as
                                        // standard and the returned value stays null. Repeated
                                        // calls with null therefore keep adding everything to the
                                        // standard counter.
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.MorningStandardMinutes = paramX.MorningStandardMinutes + durationInMinute;
                                    }
                                    break;
                                // Overtime follows the Standard rules exactly. The capped part
                                // goes to the overtime counter and the excess goes to the weekend
                                // counter of the same period.
                                case CardCategory.Overtime:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        // This uses the same cap as Standard: overtime gets
                                        // min(balance, duration). For example, balance 500 with
                                        // duration 120 adds 120 and returns 380.
                                        paramX.MorningOvertimeMinutes = paramX.MorningOvertimeMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            // The excess is assigned, not added, as with the
                                            // holiday excess in the Standard case. Balance 120
                                            // with duration 130 sets MorningWeekendMinutes to 10
                                            // and returns 96.
                                            param.CalcDailyWorkParameter.MorningWeekendMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.MorningOvertimeMinutes = paramX.MorningOvertimeMinutes + durationInMinute;
                                    }
                                    break;
                                // Holiday, Weekend and Bonus add the whole duration to their own
                                // counter. They neither read nor change the balance, even when it
                                // is null.
                                case CardCategory.Holiday:
                                    var paramH = param.CalcDailyWorkParameter;
                                    paramH.MorningHolidayMinutes = paramH.MorningHolidayMinutes + durationInMinute;
                                    break;
                                case CardCategory.Weekend:
                                    var paramW = param.CalcDailyWorkParameter;
                                    paramW.MorningWeekendMinutes = paramW.MorningWeekendMinutes + durationInMinute;
                                    break;
                                case CardCategory.Bonus:
                                    var paramB = param.CalcDailyWorkParameter;
                                    paramB.MorningBonusMinutes = paramB.MorningBonusMinutes + durationInMinute;
                                    break;
                                // Any other card category records nothing, and the incoming
                                // balance is still returned.
                                default:
                                    break;
                            }
                        }
                        break;
                    // Afternoon repeats the Morning logic against the Afternoon* counters,
                    // including the 96 skip, the Math.Min cap and the assigned excess.
                    case DayCategory.Afternoon:
                        {
                            switch (cardCategory)
                            {
                                case CardCategory.Standard:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.AfternoonStandardMinutes = paramX.AfternoonStandardMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            param.CalcDailyWorkParameter.AfternoonHolidayMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.AfternoonStandardMinutes = paramX.AfternoonStandardMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Overtime:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        // Example: balance 100 with duration 100 adds 100 to
                                        // AfternoonOvertimeMinutes, sets AfternoonWeekendMinutes
                                        // to 0 and returns 96.
                                        paramX.AfternoonOvertimeMinutes = paramX.AfternoonOvertimeMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            param.CalcDailyWorkParameter.AfternoonWeekendMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.AfternoonOvertimeMinutes = paramX.AfternoonOvertimeMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Holiday:
                                    var paramH = param.CalcDailyWorkParameter;
                                    paramH.AfternoonHolidayMinutes = paramH.AfternoonHolidayMinutes + durationInMinute;
                                    break;
                                case CardCategory.Weekend:
                                    var paramW = param.CalcDailyWorkParameter;
                                    paramW.AfternoonWeekendMinutes = paramW.AfternoonWeekendMinutes + durationInMinute;
                                    break;
                                case CardCategory.Bonus:
                                    var paramB = param.CalcDailyWorkParameter;
                                    paramB.AfternoonBonusMinutes = paramB.AfternoonBonusMinutes + durationInMinute;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    // Evening repeats the same rules against the Evening* counters.
                    case DayCategory.Evening:
                        {
                            switch (cardCategory)
                            {
                                case CardCategory.Standard:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        // Balance 97 with duration 97 is the smallest pair that
                                        // reaches this line. It adds 97, sets
                                        // EveningHolidayMinutes to 0 and returns 96.
                                        paramX.EveningStandardMinutes = paramX.EveningStandardMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            param.CalcDailyWorkParameter.EveningHolidayMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.EveningStandardMinutes = paramX.EveningStandardMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Overtime:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.EveningOvertimeMinutes = paramX.EveningOvertimeMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            param.CalcDailyWorkParameter.EveningWeekendMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.EveningOvertimeMinutes = paramX.EveningOvertimeMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Holiday:
                                    var paramH = param.CalcDailyWorkParameter;
                                    paramH.EveningHolidayMinutes = paramH.EveningHolidayMinutes + durationInMinute;
                                    break;
                                case CardCategory.Weekend:
                                    var paramW = param.CalcDailyWorkParameter;
                                    paramW.EveningWeekendMinutes = paramW.EveningWeekendMinutes + durationInMinute;
                                    break;
                                case CardCategory.Bonus:
                                    var paramB = param.CalcDailyWorkParameter;
                                    paramB.EveningBonusMinutes = paramB.EveningBonusMinutes + durationInMinute;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    // Night repeats the same rules against the Night* counters.
                    case DayCategory.Night:
                        {
                            switch (cardCategory)
                            {
                                case CardCategory.Standard:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        // Example: balance 250 with duration 180 adds 180 to
                                        // NightStandardMinutes, leaves NightHolidayMinutes
                                        // untouched and returns 70. A later call given 70 would
                                        // skip the Standard and Overtime counters.
                                        paramX.NightStandardMinutes = paramX.NightStandardMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            param.CalcDailyWorkParameter.NightHolidayMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.NightStandardMinutes = paramX.NightStandardMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Overtime:
                                    if (leftOverFromPrevDays.IsNotNull())
                                    {
                                        if (leftOverFromPrevDays.Value <= 96)
                                        {
                                            break;
                                        }
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.NightOvertimeMinutes = paramX.NightOvertimeMinutes + Math.Min(leftOverFromPrevDays.Value, durationInMinute);

                                        if (durationInMinute >= leftOverFromPrevDays.Value)
                                        {
                                            // Night overtime excess lands in NightWeekendMinutes
                                            // by assignment, matching the other three periods.
                                            param.CalcDailyWorkParameter.NightWeekendMinutes = durationInMinute - leftOverFromPrevDays.Value;
                                            tmpLeftOverFromPrevDays = 96;
                                        }
                                        else
                                        {
                                            tmpLeftOverFromPrevDays = leftOverFromPrevDays.Value - durationInMinute;
                                        }
                                    }
                                    else
                                    {
                                        var paramX = param.CalcDailyWorkParameter;
                                        paramX.NightOvertimeMinutes = paramX.NightOvertimeMinutes + durationInMinute;
                                    }
                                    break;
                                case CardCategory.Holiday:
                                    var paramH = param.CalcDailyWorkParameter;
                                    paramH.NightHolidayMinutes = paramH.NightHolidayMinutes + durationInMinute;
                                    break;
                                case CardCategory.Weekend:
                                    var paramW = param.CalcDailyWorkParameter;
                                    paramW.NightWeekendMinutes = paramW.NightWeekendMinutes + durationInMinute;
                                    break;
                                case CardCategory.Bonus:
                                    var paramB = param.CalcDailyWorkParameter;
                                    paramB.NightBonusMinutes = paramB.NightBonusMinutes + durationInMinute;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    // A period value outside the four handled ones changes no counter, and the
                    // incoming balance is returned.
                    default:
                        break;
                }
            }
            // The returned balance depends on the path. A null input stays null, since it is never
            // reassigned on that path. A fully used balance returns 96, and a partly used one
            // returns balance minus duration. Every other path returns the input value unchanged.
            return tmpLeftOverFromPrevDays;
        }
    }
}
