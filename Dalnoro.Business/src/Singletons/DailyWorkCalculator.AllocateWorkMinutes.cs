/*
 * Splits one worked interval, given as start and end minutes, into minute totals on a day's
 * parameter record, and returns how much of an overtime base is left. AllocateWorkMinutes first
 * asks BuildOverTimeSummary for an IntervalSpan covering the interval and its overtime entries,
 * and takes that span's two parts out of the interval length. It then picks a set of totals by day
 * category: the two span parts are credited first, and the remaining minutes are routed by
 * calculation kind. The Regular and Night kinds split minutes between a capped total and an excess
 * total. Every write reads the current total and adds to it rather than replacing it.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities;
using static Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Adds minutes to totals on the record returned by DailyParameterProvider and returns the
        /// overtime base after this interval. When the base is null, it is returned as null. When
        /// no Regular or Night kind split runs, it is returned unchanged. When a split runs, the
        /// method returns base minus remaining minutes if the interval is shorter than the base, or
        /// a value read from embedded data if the interval covers the base.
        /// </summary>
        private static int? AllocateWorkMinutes(int startMinute, int endMinute, int? overtimeBaseMinutes, CalculationKind calculationKind, DayCategory dayCategory, NewCalculationOverTimeInfo[] overTimes, NewCalculationDayRelatedDataInInterval calculationRemainingDataInDay)
        {
            // Raw interval length. It is negative when endMinute is before startMinute, and
            // nothing here rejects that.
            int remainingMinutes = endMinute - startMinute;

            // The span built from the overtime entries for this interval has two parts,
            // ElapsedMinutes and SpanOffsetMinutes. They are credited to their own totals below,
            // not to the kind-based totals.
            IntervalSpan restTimeInfo = BuildOverTimeSummary(startMinute, endMinute, overTimes);
            // Example: 480 to 1020 gives 540, and span parts of 30 and 15 leave 495. Both parts
            // are subtracted before the category switch, so they leave remainingMinutes even when
            // a part does not pass its threshold or no category case matches.
            remainingMinutes -= ElapsedMinutes.Invoke(restTimeInfo) + SpanOffsetMinutes.Invoke(restTimeInfo);

            // Starts as the incoming base, so every path that does not assign result returns the
            // base unchanged, including a null base.
            int? result = overtimeBaseMinutes;
            NewCalculationDailyWorkParameterTemp dailyParameters;

            // Each of the four categories writes to its own set of totals, using the same branch
            // shape. A category value with no case writes nothing and returns the base as passed
            // in.
            switch (dayCategory)
            {
                // Regular category: the elapsed part goes to PaidMinutes and the offset part to
                // NightMinutes. The Regular kind splits between Overtime and Regular, and the
                // Night kind between PaidMinutes and NightMinutes. Holiday adds to Regular,
                // Weekend to NightMinutes, and Unpaid to Holiday.
                case DayCategory.Regular:
                    // بروزرسانی بخش رفاه
                    if (ElapsedMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96364))
                    {
                        // The record is fetched again through DailyParameterProvider before every
                        // write, instead of being kept from an earlier fetch.
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        PaidMinutesWriter.Invoke(dailyParameters, PaidMinutesReader.Invoke(dailyParameters) + ElapsedMinutes.Invoke(restTimeInfo));
                    }
                    // The offset part goes to the same total that the Night kind below uses for
                    // its excess minutes.
                    if (SpanOffsetMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96368))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        NightMinutesWriter.Invoke(dailyParameters, NightMinutesReader.Invoke(dailyParameters) + SpanOffsetMinutes.Invoke(restTimeInfo));
                    }
                    // Remaining minutes must pass a threshold read from embedded data before any
                    // kind-based allocation. If they do not, only the span parts above are
                    // credited and the base is returned unchanged.
                    if (remainingMinutes > EmbeddedDataReader.ReadInt32(96372))
                    {
                        switch (calculationKind)
                        {
                            case CalculationKind.Regular:
                                // A present base caps what goes to Overtime. A null base skips the
                                // cap and sends the whole remainder to Overtime.
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    // Only a base above its threshold triggers the split.
                                    // Otherwise the whole remainder bypasses Overtime.
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96376))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Overtime gets at most the base. Example: base 120 with
                                        // remaining 90 adds 90, and base 60 with remaining 90 adds
                                        // 60.
                                        OvertimeWriter.Invoke(dailyParameters, OvertimeReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        // Equality counts as covering the base. With base 90 and
                                        // remaining 90, Regular gets 0 added and result takes the
                                        // embedded value.
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to the current Regular total,
                                            // following the read-plus-add pattern used elsewhere
                                            // in this method.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            RegularWriter.Invoke(dailyParameters, RegularReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            // When the interval covers the base, the return value
                                            // is read from embedded data rather than computed from
                                            // the minutes.
                                            result = EmbeddedDataReader.ReadInt32(96380);
                                        }
                                        else
                                        {
                                            // The interval fell short of the base. Example: base
                                            // 120 with remaining 90 returns 30.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // The base is present but does not pass its threshold: all
                                        // remaining minutes go to Regular, none to Overtime, and
                                        // result stays equal to the base.
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        RegularWriter.Invoke(dailyParameters, RegularReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    // No base: all remaining minutes go to Overtime, and the
                                    // method returns null.
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    OvertimeWriter.Invoke(dailyParameters, OvertimeReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            // Night kind follows the Regular kind's shape. PaidMinutes is the
                            // capped total and NightMinutes the excess total, the same two totals
                            // that received the span parts above.
                            case CalculationKind.Night:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96384))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // At most the base goes to PaidMinutes. Example: base 45
                                        // with remaining 100 adds 45.
                                        PaidMinutesWriter.Invoke(dailyParameters, PaidMinutesReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            NightMinutesWriter.Invoke(dailyParameters, NightMinutesReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            // Continuing the example, NightMinutes gets 55 and
                                            // result takes the embedded value.
                                            result = EmbeddedDataReader.ReadInt32(96388);
                                        }
                                        else
                                        {
                                            // Base larger than remaining minutes: the unreached
                                            // part of the base is returned.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // A base at or below its threshold sends everything to
                                        // NightMinutes and leaves result as the base.
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        NightMinutesWriter.Invoke(dailyParameters, NightMinutesReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    // No base: everything goes to PaidMinutes, and null is
                                    // returned.
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    PaidMinutesWriter.Invoke(dailyParameters, PaidMinutesReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            // Holiday kind has no cap. It adds the whole remainder to Regular, the
                            // Regular kind's excess total, and ignores the base.
                            case CalculationKind.Holiday:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                RegularWriter.Invoke(dailyParameters, RegularReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            // Weekend kind adds everything to NightMinutes, the Night kind's
                            // excess total, with no cap.
                            case CalculationKind.Weekend:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                NightMinutesWriter.Invoke(dailyParameters, NightMinutesReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            // Unpaid kind uses the Holiday total, which no other branch in this
                            // category writes.
                            case CalculationKind.Unpaid:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                HolidayWriter.Invoke(dailyParameters, HolidayReader.Invoke(dailyParameters) + remainingMinutes);
                                break;
                        }
                    }
                    break;

                // Overtime category: the elapsed part goes to Rest and the offset part to Weekend.
                // The Regular kind splits between NightRest and Special, and the Night kind
                // between Rest and Weekend. Holiday adds to Special, Weekend to Weekend, and
                // Unpaid to Unpaid.
                case DayCategory.Overtime:
                    // بروزرسانی بخش رفاه
                    if (ElapsedMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96392))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Rest is also the capped total for the Night kind below, so the elapsed
                        // part and capped night minutes add up in one total.
                        RestWriter.Invoke(dailyParameters, RestReader.Invoke(dailyParameters) + ElapsedMinutes.Invoke(restTimeInfo));
                    }
                    if (SpanOffsetMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96396))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Weekend receives the offset part here, and later may also receive the
                        // Night kind's excess or the Weekend kind's minutes.
                        WeekendWriter.Invoke(dailyParameters, WeekendReader.Invoke(dailyParameters) + SpanOffsetMinutes.Invoke(restTimeInfo));
                    }
                    // Same remaining-minutes gate as the Regular category, with its own threshold
                    // read from embedded data.
                    if (remainingMinutes > EmbeddedDataReader.ReadInt32(96400))
                    {
                        switch (calculationKind)
                        {
                            case CalculationKind.Regular:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96404))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // NightRest takes at most the base. Example: base 30 with
                                        // remaining 50 adds 30.
                                        NightRestWriter.Invoke(dailyParameters, NightRestReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to the value read first, as in the
                                            // Regular category.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            // Continuing the example, Special gets 20 and result
                                            // takes the embedded value.
                                            SpecialWriter.Invoke(dailyParameters, SpecialReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            result = EmbeddedDataReader.ReadInt32(96408);
                                        }
                                        else
                                        {
                                            // Example: base 50 with remaining 30 adds 30 to
                                            // NightRest and returns 20.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // Base not above its threshold: everything goes to Special
                                        // and the base is returned unchanged.
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        SpecialWriter.Invoke(dailyParameters, SpecialReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to NightRest and null is returned.
                                    NightRestWriter.Invoke(dailyParameters, NightRestReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Night:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96412))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Capped night minutes join the elapsed part in Rest.
                                        RestWriter.Invoke(dailyParameters, RestReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to the Weekend total, which also
                                            // received the offset rest part above.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            WeekendWriter.Invoke(dailyParameters, WeekendReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            result = EmbeddedDataReader.ReadInt32(96416);
                                        }
                                        else
                                        {
                                            // Base not reached: the leftover base is returned for
                                            // this interval.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Base at or below its threshold: all remaining minutes go
                                        // to Weekend.
                                        WeekendWriter.Invoke(dailyParameters, WeekendReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to Rest, and the method returns
                                    // null.
                                    RestWriter.Invoke(dailyParameters, RestReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Holiday:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Holiday kind shares Special with the Regular kind's excess and
                                // ignores the base.
                                SpecialWriter.Invoke(dailyParameters, SpecialReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Weekend:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Weekend kind shares Weekend with the offset part and the Night
                                // kind's excess.
                                WeekendWriter.Invoke(dailyParameters, WeekendReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Unpaid:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Unpaid kind writes Unpaid, which no other branch in this
                                // category touches.
                                UnpaidWriter.Invoke(dailyParameters, UnpaidReader.Invoke(dailyParameters) + remainingMinutes);
                                break;
                        }
                    }
                    break;

                // Holiday category: the elapsed part goes to Travel and the offset part to Shift.
                // The Regular kind splits between Absence and Leave, and the Night kind between
                // Travel and Shift. Holiday adds to Leave, Weekend to Shift, and Unpaid to Extra.
                case DayCategory.Holiday:
                    // بروزرسانی بخش رفاه
                    if (ElapsedMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96420))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Travel is also the Night kind's capped total in this category.
                        TravelWriter.Invoke(dailyParameters, TravelReader.Invoke(dailyParameters) + ElapsedMinutes.Invoke(restTimeInfo));
                    }
                    if (SpanOffsetMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96424))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Shift is also the Night kind's excess total and the Weekend kind's
                        // total.
                        ShiftWriter.Invoke(dailyParameters, ShiftReader.Invoke(dailyParameters) + SpanOffsetMinutes.Invoke(restTimeInfo));
                    }
                    // Gate on remaining minutes, with a threshold separate from the other
                    // categories.
                    if (remainingMinutes > EmbeddedDataReader.ReadInt32(96428))
                    {
                        switch (calculationKind)
                        {
                            case CalculationKind.Regular:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96432))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Absence takes at most the base. Example: base 200 with
                                        // remaining 150 adds 150.
                                        AbsenceWriter.Invoke(dailyParameters, AbsenceReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to the Leave total.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            LeaveWriter.Invoke(dailyParameters, LeaveReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            result = EmbeddedDataReader.ReadInt32(96436);
                                        }
                                        else
                                        {
                                            // Continuing the example, 50 is returned and Leave
                                            // gets nothing.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // Base present but not above its threshold: everything
                                        // goes to Leave.
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        LeaveWriter.Invoke(dailyParameters, LeaveReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to Absence, and null is returned.
                                    AbsenceWriter.Invoke(dailyParameters, AbsenceReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Night:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96440))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Capped night minutes are added to Travel, alongside the
                                        // elapsed part.
                                        TravelWriter.Invoke(dailyParameters, TravelReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to Shift, the total that also
                                            // received the offset rest part above.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            ShiftWriter.Invoke(dailyParameters, ShiftReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            // Interval covers the base: the excess has been
                                            // written to Shift, and result comes from embedded
                                            // data.
                                            result = EmbeddedDataReader.ReadInt32(96444);
                                        }
                                        else
                                        {
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Base at or below its threshold: all remaining minutes go
                                        // to Shift.
                                        ShiftWriter.Invoke(dailyParameters, ShiftReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to Travel.
                                    TravelWriter.Invoke(dailyParameters, TravelReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Holiday:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Holiday kind adds everything to Leave and leaves the base
                                // untouched.
                                LeaveWriter.Invoke(dailyParameters, LeaveReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Weekend:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Weekend kind adds everything to Shift.
                                ShiftWriter.Invoke(dailyParameters, ShiftReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Unpaid:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Unpaid kind writes Extra, used by no other branch here.
                                ExtraWriter.Invoke(dailyParameters, ExtraReader.Invoke(dailyParameters) + remainingMinutes);
                                break;
                        }
                    }
                    break;

                // Absence category: the elapsed part goes to Break and the offset part to
                // Training. The Regular kind splits between Standby and Offsite, and the Night
                // kind between Break and Training. Holiday adds to Offsite, Weekend to Training,
                // and Unpaid to Residual.
                case DayCategory.Absence:
                    // بروزرسانی بخش رفاه
                    if (ElapsedMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96448))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Break is also the Night kind's capped total in this category.
                        BreakWriter.Invoke(dailyParameters, BreakReader.Invoke(dailyParameters) + ElapsedMinutes.Invoke(restTimeInfo));
                    }
                    if (SpanOffsetMinutes.Invoke(restTimeInfo) > EmbeddedDataReader.ReadInt32(96452))
                    {
                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                        // Training is also the Night kind's excess total and the Weekend kind's
                        // total.
                        TrainingWriter.Invoke(dailyParameters, TrainingReader.Invoke(dailyParameters) + SpanOffsetMinutes.Invoke(restTimeInfo));
                    }
                    // Gate on remaining minutes, with this category's own threshold.
                    if (remainingMinutes > EmbeddedDataReader.ReadInt32(96456))
                    {
                        switch (calculationKind)
                        {
                            case CalculationKind.Regular:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96460))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Standby takes at most the base. Example: base 60 with
                                        // remaining 60 adds 60.
                                        StandbyWriter.Invoke(dailyParameters, StandbyReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to the Offsite total.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            // Continuing the example, Offsite gets 0, because
                                            // equal values still take this path.
                                            OffsiteWriter.Invoke(dailyParameters, OffsiteReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            result = EmbeddedDataReader.ReadInt32(96464);
                                        }
                                        else
                                        {
                                            // Base not reached: base minus remaining minutes is
                                            // returned.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Base not above its threshold: everything goes to
                                        // Offsite.
                                        OffsiteWriter.Invoke(dailyParameters, OffsiteReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to Standby, and null is returned.
                                    StandbyWriter.Invoke(dailyParameters, StandbyReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Night:
                                if (overtimeBaseMinutes.HasValue)
                                {
                                    if (overtimeBaseMinutes.Value > EmbeddedDataReader.ReadInt32(96468))
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Capped night minutes are added to Break, alongside the
                                        // elapsed part.
                                        BreakWriter.Invoke(dailyParameters, BreakReader.Invoke(dailyParameters) + Math.Min(overtimeBaseMinutes.Value, remainingMinutes));
                                        if (remainingMinutes >= overtimeBaseMinutes.Value)
                                        {
                                            // The excess is added to Training, which also received
                                            // the offset rest part above.
                                            dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                            TrainingWriter.Invoke(dailyParameters, TrainingReader.Invoke(dailyParameters) + remainingMinutes - overtimeBaseMinutes.Value);
                                            result = EmbeddedDataReader.ReadInt32(96472);
                                        }
                                        else
                                        {
                                            // The leftover base is returned when the interval is
                                            // shorter than it.
                                            result = overtimeBaseMinutes.Value - remainingMinutes;
                                        }
                                    }
                                    else
                                    {
                                        dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                        // Base at or below its threshold: all remaining minutes go
                                        // to Training.
                                        TrainingWriter.Invoke(dailyParameters, TrainingReader.Invoke(dailyParameters) + remainingMinutes);
                                    }
                                }
                                else
                                {
                                    dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                    // No base: everything goes to Break.
                                    BreakWriter.Invoke(dailyParameters, BreakReader.Invoke(dailyParameters) + remainingMinutes);
                                }
                                break;

                            case CalculationKind.Holiday:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Holiday kind adds everything to Offsite and ignores the base.
                                OffsiteWriter.Invoke(dailyParameters, OffsiteReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Weekend:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Weekend kind adds everything to Training.
                                TrainingWriter.Invoke(dailyParameters, TrainingReader.Invoke(dailyParameters) + remainingMinutes);
                                break;

                            case CalculationKind.Unpaid:
                                dailyParameters = DailyParameterProvider.Invoke(calculationRemainingDataInDay);
                                // Unpaid kind writes Residual, used by no other branch here.
                                ResidualWriter.Invoke(dailyParameters, ResidualReader.Invoke(dailyParameters) + remainingMinutes);
                                break;
                        }
                    }
                    break;
            }
            // Returns the base as passed in, the leftover base, or the embedded value, depending
            // on which branch ran.
            return result;
        }
    }
}
