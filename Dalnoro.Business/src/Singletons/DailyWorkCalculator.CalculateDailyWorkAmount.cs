/*
 * Splits one interval of worked minutes into running totals on a day's parameter object and
 * reports what is left of a daily limit. The single static method chooses a branch first by
 * time-of-day category and then by calculation kind. Normal and OvertimeDay divide the minutes
 * around the limit, and HolidayDay, WeekendDay and BonusDay send the whole interval to one total.
 * Every total is reached through a reader and writer pair applied to what DailyParameterProvider
 * returns for dayData, and each write adds to the existing value, so repeated calls for one day
 * build the totals up. Callers get back either the incoming limit untouched or a remainder worked
 * out from the limit and this interval.
 */
namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : System.IDisposable
    {
        /// <summary>
        /// Adds minutes to the totals chosen by category and kind and returns the remaining limit.
        /// The result is the incoming limit unless a capped branch calls RemainingSetter, so a null
        /// limit comes back null on every other path. limit is a by-value parameter, so whatever
        /// the helpers do to it through ref stays inside this call.
        /// </summary>
        private static System.Nullable<int> CalculateDailyWorkAmount(int minutes, System.Nullable<int> limit, DailyWorkCalculator.CalculationKind kind, DailyWorkCalculator.DayCategory category, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval dayData)
        {
            // Because this starts as a copy of limit, any path that never calls RemainingSetter
            // hands the limit back unchanged. That includes intervals at or below the entry
            // threshold and category or kind values that match no case.
            System.Nullable<int> remainingMinutes = limit;
            // Intervals that are not strictly above this embedded threshold skip all bookkeeping:
            // no total is touched and limit is returned as it came in.
            if (minutes > EmbeddedDataReader.ReadInt32(96296))
            {
                // Each category has its own set of totals. A category value other than the four
                // cases below leaves the switch with nothing recorded.
                switch (category)
                {
                    case DailyWorkCalculator.DayCategory.Morning:
                        // Within a category, Normal and OvertimeDay split the minutes against the
                        // limit. HolidayDay, WeekendDay and BonusDay skip the cap and add the
                        // whole interval to a single total.
                        switch (kind)
                        {
                            // The Normal split works in three ways. With a usable limit above the
                            // threshold, OvertimeWriter takes the clamped share and RegularWriter
                            // takes any excess. With a limit at or below the threshold,
                            // RegularWriter takes everything. With no usable limit, OvertimeWriter
                            // takes everything.
                            case DailyWorkCalculator.CalculationKind.Normal:
                                // OptionalTimeChecker decides whether limit can serve as a cap.
                                // The nested branches read its value through OptionalValue only
                                // after this check passes.
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    // Each capped branch compares the limit against a threshold
                                    // read from its own embedded offset. This one decides whether
                                    // the limit is large enough to split against.
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96300))
                                    {
                                        // The parameter object is fetched once here and used for
                                        // both the clamped write and the excess write below.
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // The capped share is whatever MinuteClamp gives for the
                                        // limit and the interval. It is added to the current
                                        // OvertimeReader value, not stored in its place.
                                        OvertimeWriter.Invoke(parameters, OvertimeReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        // Equality counts as reaching the limit. Minutes 480
                                        // against limit 480 add 0 to RegularWriter and reset the
                                        // remainder here, rather than returning 0 through the else
                                        // branch.
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // This call adds minutes minus limit to what the
                                            // bucket already holds, like the uncapped kinds below.
                                            RegularWriter.Invoke(parameters, RegularReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            // Once the interval reaches or passes the limit, the
                                            // remainder comes from an embedded value instead of
                                            // from the two numbers.
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96304));
                                        }
                                        else
                                        {
                                            // When the interval falls short of the limit, the
                                            // remainder is what is left of it. For example, limit
                                            // 480 and minutes 300 return 180, and no excess is
                                            // recorded.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // The whole interval is added to the bucket's earlier
                                        // value.
                                        RegularWriter.Invoke(DailyParameterProvider.Invoke(dayData), RegularReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // Without a usable limit no cap applies, so the full interval
                                    // goes to OvertimeWriter and the result keeps the incoming
                                    // limit.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    OvertimeWriter.Invoke(parameters, OvertimeReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // OvertimeDay follows the same split as Normal against its own
                            // thresholds. PaidMinutes takes the capped share and NightMinutes
                            // takes the excess.
                            case DailyWorkCalculator.CalculationKind.OvertimeDay:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96308))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // The share is added, not assigned, so minutes from
                                        // earlier intervals for the same day stay in the
                                        // PaidMinutesReader total.
                                        PaidMinutesWriter.Invoke(parameters, PaidMinutesReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        // For example, limit 480 and minutes 500 put 20 minutes
                                        // into NightMinutesWriter, while minutes 450 instead leave
                                        // a remainder of 30.
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            NightMinutesWriter.Invoke(parameters, NightMinutesReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            // The remainder after reaching the limit is read from
                                            // an offset separate from the one the Normal branch
                                            // uses.
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96312));
                                        }
                                        else
                                        {
                                            // This branch runs only when minutes is below the
                                            // limit, so the difference here is always positive.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is at or below the threshold, the cap is
                                        // ignored and the remainder stays as passed in. The
                                        // minutes go to the excess total, not the capped one.
                                        NightMinutesWriter.Invoke(DailyParameterProvider.Invoke(dayData), NightMinutesReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, the whole interval goes to
                                    // PaidMinutesWriter, the same total that holds the capped
                                    // share above.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    PaidMinutesWriter.Invoke(parameters, PaidMinutesReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // HolidayDay has no cap and writes to RegularWriter, the total Normal
                            // uses for excess in this category. The remainder stays as the
                            // incoming limit.
                            case DailyWorkCalculator.CalculationKind.HolidayDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    RegularWriter.Invoke(parameters, RegularReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // WeekendDay also skips the cap and writes to NightMinutesWriter, the
                            // total OvertimeDay uses for excess here.
                            case DailyWorkCalculator.CalculationKind.WeekendDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    NightMinutesWriter.Invoke(parameters, NightMinutesReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // BonusDay writes to a total that no other kind in this category uses,
                            // and every category has its own such total.
                            case DailyWorkCalculator.CalculationKind.BonusDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    HolidayWriter.Invoke(parameters, HolidayReader.Invoke(parameters) + minutes);
                                    break;
                                }
                        }

                        break;
                    // Afternoon has the same structure as Morning. Normal splits between NightRest
                    // and Special, OvertimeDay splits between Rest and Weekend, and BonusDay goes
                    // to Unpaid.
                    case DailyWorkCalculator.DayCategory.Afternoon:
                        switch (kind)
                        {
                            case DailyWorkCalculator.CalculationKind.Normal:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    // This threshold is read from a different offset from
                                    // Morning's, so the two categories can cap at different
                                    // values.
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96316))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // NightRestWriter gets the clamped share, and the excess
                                        // test below uses the same limit value.
                                        NightRestWriter.Invoke(parameters, NightRestReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // Minutes past the limit go to SpecialWriter. For
                                            // example, limit 240 and minutes 300 add 60.
                                            SpecialWriter.Invoke(parameters, SpecialReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96320));
                                        }
                                        else
                                        {
                                            // Below the limit the caller gets back limit minus
                                            // minutes. For example, 240 - 200 gives 40.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // With a limit at or below the threshold, the whole
                                        // interval counts as excess in SpecialWriter, which is the
                                        // same total HolidayDay uses in this category.
                                        SpecialWriter.Invoke(DailyParameterProvider.Invoke(dayData), SpecialReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, the full interval is counted in
                                    // NightRestWriter.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    NightRestWriter.Invoke(parameters, NightRestReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // OvertimeDay in the afternoon gives the capped share to RestWriter
                            // and the excess to WeekendWriter.
                            case DailyWorkCalculator.CalculationKind.OvertimeDay:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96324))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // The clamped share is added to the current RestReader
                                        // total.
                                        RestWriter.Invoke(parameters, RestReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // The excess is minutes minus limit, which is zero
                                            // when the two are equal. The remainder is then reset
                                            // from embedded data.
                                            WeekendWriter.Invoke(parameters, WeekendReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96328));
                                        }
                                        else
                                        {
                                            // The returned remainder depends only on the limit and
                                            // this interval, never on the totals already stored.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is too small to cap, WeekendWriter takes
                                        // all the minutes, the same total WeekendDay uses below.
                                        WeekendWriter.Invoke(DailyParameterProvider.Invoke(dayData), WeekendReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, everything goes to RestWriter and the
                                    // remainder keeps the incoming limit.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    RestWriter.Invoke(parameters, RestReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // HolidayDay is not capped and adds to SpecialWriter, as Normal does
                            // for excess in this category.
                            case DailyWorkCalculator.CalculationKind.HolidayDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    SpecialWriter.Invoke(parameters, SpecialReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // WeekendDay is not capped and adds to WeekendWriter, as OvertimeDay
                            // does for excess here.
                            case DailyWorkCalculator.CalculationKind.WeekendDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    WeekendWriter.Invoke(parameters, WeekendReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // BonusDay adds to UnpaidWriter, a total that no other branch writes.
                            case DailyWorkCalculator.CalculationKind.BonusDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    UnpaidWriter.Invoke(parameters, UnpaidReader.Invoke(parameters) + minutes);
                                    break;
                                }
                        }

                        break;
                    // Evening has the same structure. Normal splits between Absence and Leave,
                    // OvertimeDay splits between Travel and Shift, and BonusDay goes to Extra.
                    case DailyWorkCalculator.DayCategory.Evening:
                        switch (kind)
                        {
                            case DailyWorkCalculator.CalculationKind.Normal:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    // This threshold is read from its own offset, separate from
                                    // the Morning and Afternoon ones.
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96332))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // AbsenceWriter receives what MinuteClamp gives for limit
                                        // and minutes, added to its current value.
                                        AbsenceWriter.Invoke(parameters, AbsenceReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // LeaveWriter gets the part of the interval past the
                                            // limit. HolidayDay in this category writes to the
                                            // same total.
                                            LeaveWriter.Invoke(parameters, LeaveReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96336));
                                        }
                                        else
                                        {
                                            // For example, limit 60 and minutes 45 return a
                                            // remainder of 15.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is at or below the threshold, no split
                                        // happens and Leave gets the whole interval.
                                        LeaveWriter.Invoke(DailyParameterProvider.Invoke(dayData), LeaveReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, the whole interval is counted in
                                    // AbsenceWriter.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    AbsenceWriter.Invoke(parameters, AbsenceReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // OvertimeDay in the evening gives the capped share to TravelWriter
                            // and the excess to ShiftWriter.
                            case DailyWorkCalculator.CalculationKind.OvertimeDay:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96340))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // The clamped share is added to TravelReader's running
                                        // value.
                                        TravelWriter.Invoke(parameters, TravelReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // The excess part goes to ShiftWriter, and then the
                                            // remainder is reset from its own embedded offset.
                                            ShiftWriter.Invoke(parameters, ShiftReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96344));
                                        }
                                        else
                                        {
                                            // This branch runs only when minutes is below the
                                            // limit, so the remainder returned is positive.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is at or below the threshold, ShiftWriter
                                        // takes the full interval, the same total WeekendDay uses
                                        // here.
                                        ShiftWriter.Invoke(DailyParameterProvider.Invoke(dayData), ShiftReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, TravelWriter takes the full interval.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    TravelWriter.Invoke(parameters, TravelReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // HolidayDay is not capped and adds to LeaveWriter.
                            case DailyWorkCalculator.CalculationKind.HolidayDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    LeaveWriter.Invoke(parameters, LeaveReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // WeekendDay is not capped and adds to ShiftWriter.
                            case DailyWorkCalculator.CalculationKind.WeekendDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    ShiftWriter.Invoke(parameters, ShiftReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // BonusDay adds to ExtraWriter, a total that no other branch writes.
                            case DailyWorkCalculator.CalculationKind.BonusDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    ExtraWriter.Invoke(parameters, ExtraReader.Invoke(parameters) + minutes);
                                    break;
                                }
                        }

                        break;
                    // Night has the same structure. Normal splits between Standby and Offsite,
                    // OvertimeDay splits between Break and Training, and BonusDay goes to
                    // Residual.
                    case DailyWorkCalculator.DayCategory.Night:
                        switch (kind)
                        {
                            case DailyWorkCalculator.CalculationKind.Normal:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    // This threshold is read from its own offset, so Night can cap
                                    // at a value different from the other categories.
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96348))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // StandbyWriter takes the clamped share on top of its
                                        // existing total.
                                        StandbyWriter.Invoke(parameters, StandbyReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // Minutes past the limit are added to OffsiteWriter.
                                            // For example, limit 420 and minutes 430 add 10.
                                            OffsiteWriter.Invoke(parameters, OffsiteReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96352));
                                        }
                                        else
                                        {
                                            // When the interval is short of the limit, the caller
                                            // receives limit minus minutes.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is at or below the threshold,
                                        // OffsiteWriter receives all the minutes, as with
                                        // HolidayDay below.
                                        OffsiteWriter.Invoke(DailyParameterProvider.Invoke(dayData), OffsiteReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, the whole interval goes to
                                    // StandbyWriter.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    StandbyWriter.Invoke(parameters, StandbyReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // OvertimeDay at night gives the capped share to BreakWriter and the
                            // excess to TrainingWriter.
                            case DailyWorkCalculator.CalculationKind.OvertimeDay:
                                if (OptionalTimeChecker.Execute(ref limit))
                                {
                                    if (OptionalValue.Execute(ref limit) > EmbeddedDataReader.ReadInt32(96356))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                        // The clamped share is added to the existing BreakReader
                                        // value.
                                        BreakWriter.Invoke(parameters, BreakReader.Invoke(parameters) + MinuteClamp.Execute(OptionalValue.Execute(ref limit), minutes));
                                        if (minutes >= OptionalValue.Execute(ref limit))
                                        {
                                            // The excess is added to TrainingWriter, and the
                                            // remainder comes from the last embedded offset in
                                            // this method.
                                            TrainingWriter.Invoke(parameters, TrainingReader.Invoke(parameters) + (minutes - OptionalValue.Execute(ref limit)));
                                            RemainingSetter.Execute(ref remainingMinutes, EmbeddedDataReader.ReadInt32(96360));
                                        }
                                        else
                                        {
                                            // This branch runs only when minutes is below the
                                            // limit, so the difference is positive.
                                            RemainingSetter.Execute(ref remainingMinutes, OptionalValue.Execute(ref limit) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // When the limit is at or below the threshold,
                                        // TrainingWriter takes the whole interval.
                                        TrainingWriter.Invoke(DailyParameterProvider.Invoke(dayData), TrainingReader.Invoke(DailyParameterProvider.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // With no usable limit, the whole interval goes to
                                    // BreakWriter.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    BreakWriter.Invoke(parameters, BreakReader.Invoke(parameters) + minutes);
                                }
                                break;
                            // HolidayDay is not capped and adds to OffsiteWriter.
                            case DailyWorkCalculator.CalculationKind.HolidayDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    OffsiteWriter.Invoke(parameters, OffsiteReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // WeekendDay is not capped and adds to TrainingWriter.
                            case DailyWorkCalculator.CalculationKind.WeekendDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    TrainingWriter.Invoke(parameters, TrainingReader.Invoke(parameters) + minutes);
                                    break;
                                }
                            // BonusDay adds to ResidualWriter, a total that no other branch
                            // writes.
                            case DailyWorkCalculator.CalculationKind.BonusDay:
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(dayData);
                                    ResidualWriter.Invoke(parameters, ResidualReader.Invoke(parameters) + minutes);
                                    break;
                                }
                        }

                        break;
                }
            }

            // A recomputed remainder comes back only from a capped branch. On every other path
            // this is the limit the caller passed, null included.
            return remainingMinutes;
        }
    }
}
