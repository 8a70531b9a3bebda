/*
 * Adds a span of worked minutes to per-day-part counters held in a parameters object and returns
 * an updated remaining value. Spans at or below a minimum read from MinuteLimits change nothing.
 * In each of the four day parts, Standard and Overtime cards may split the span between a primary
 * counter and a spill counter, depending on the remaining value. Holiday and Weekend cards add
 * straight to those same spill counters, and Bonus cards add to a counter of their own. Every
 * update fetches the parameters from DailyParameterProvider, reads a counter through one accessor
 * and writes the sum back through its paired accessor.
 */
using DayRelatedData = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval;
using DailyWorkParameterTemp = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : System.IDisposable
    {
        /// <summary>
        /// Takes the span length, the remaining value, the card and day categories, and the
        /// day-related data the counters come from. The returned value differs from the entry value
        /// of remaining only on one set of paths: Standard or Overtime cards, where
        /// OptionalTimeChecker passes and the remaining value is above the branch threshold. Every
        /// other path returns remaining as it was on entry. That includes Holiday, Weekend and
        /// Bonus cards and any day or card category the switches do not list.
        /// </summary>
        private static int? AccumulateDailyWork(int duration, int? remaining,
            CardCategory cardCategory, DayCategory dayCategory,
            DayRelatedData CalculationDayRelatedData)
        {
            // Because int? is a value type, result is copied here before remaining is passed by
            // ref to the helpers below. Whatever those helpers do to remaining, result keeps the
            // entry value until a RemainingSetter call assigns it.
            int? result = remaining;
            // Short spans are ignored entirely: no counter is touched, no parameters object is
            // fetched, and the entry value is returned.
            if (duration <= MinuteLimits.ReadInt32(96476))
            {
                return result;
            }

            // Each day part has its own counters and thresholds, but the four card switches share
            // one shape. A change to the split rule therefore has to be repeated in all four.
            switch (dayCategory)
            {
                case DayCategory.Morning:
                    // Standard and Overtime weigh the span against the remaining value. Holiday,
                    // Weekend and Bonus add the whole span to one counter and neither read nor
                    // change the remaining value.
                    switch (cardCategory)
                    {
                        case CardCategory.Standard:
                            // If this check on remaining fails, the else branch sends the whole
                            // span to the Standard primary counter and leaves result unchanged.
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // The remaining value must exceed this MinuteLimits threshold
                                // before the span is split. At or below it, the whole span goes to
                                // the spill counter instead.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96480))
                                {
                                    // A parameters object is fetched in every branch that updates
                                    // a counter. Each update pairs a reader with a writer for the
                                    // same counter, so the two accessor names in one statement
                                    // must stay matched or minutes land in the wrong place.
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    // The primary counter grows by MinuteClamp of the remaining
                                    // value and the span. This happens before the span is compared
                                    // with the remaining value, so it occurs on both sides of the
                                    // test below.
                                    Marker027.Invoke(parameters, SingletonHolder0183.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    // Equality takes this branch. With a remaining value of 30 and
                                    // a span of 30, the spill grows by 30 - 30 = 0, and result is
                                    // set to the MinuteLimits constant rather than computed.
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The excess minutes are added to the spill bucket's
                                        // current value.
                                        Holder0774.Invoke(parameters, InstanceHolder11919.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        // Once the span reaches the remaining value, result is set
                                        // to a fixed MinuteLimits value. For example, remaining 30
                                        // and span 50 add 20 to the spill, and result becomes that
                                        // constant.
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96484));
                                    }
                                    else
                                    {
                                        // The span is shorter than the remaining value, so nothing
                                        // spills and result drops by the span: a remaining value
                                        // of 45 and a span of 20 give 25.
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    // The remaining value is at or below the threshold, so the
                                    // whole span goes to the spill counter and result keeps its
                                    // entry value. This is the same counter that Holiday cards
                                    // feed.
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    Holder0774.Invoke(parameters, InstanceHolder11919.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                // The remaining check failed, so no split applies: the whole span
                                // is added to the primary counter and result is not touched.
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                Marker027.Invoke(parameters, SingletonHolder0183.Invoke(parameters) + duration);
                            }
                            break;
                        // Overtime follows the Standard shape with its own primary counter, spill
                        // counter, threshold and reset constant. Its spill counter is the one
                        // Weekend cards add to.
                        case CardCategory.Overtime:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This threshold is read separately from the Standard one, so the
                                // two card types can be limited differently.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96488))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    // The primary counter for Overtime grows here on both sides of
                                    // the duration test that follows.
                                    InstanceHolder14311.Invoke(parameters, SingletonHolder00623.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The excess beyond the remaining value, duration minus
                                        // the remaining value, is added to the Overtime spill
                                        // counter.
                                        InstanceHolder10926.Invoke(parameters, SingletonHolder09013.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96492));
                                    }
                                    else
                                    {
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    // The whole span goes to the Overtime spill counter, the same
                                    // counter that Weekend cards add to below.
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    InstanceHolder10926.Invoke(parameters, SingletonHolder09013.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                // The check failed, so the whole span goes to the Overtime primary
                                // counter.
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                InstanceHolder14311.Invoke(parameters, SingletonHolder00623.Invoke(parameters) + duration);
                            }
                            break;
                        // Holiday minutes go straight to the Standard spill counter of this day
                        // part, with no threshold test and no change to result.
                        case CardCategory.Holiday:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                Holder0774.Invoke(parameters, InstanceHolder11919.Invoke(parameters) + duration);
                                break;
                            }
                        // Weekend minutes go straight to the Overtime spill counter of this day
                        // part.
                        case CardCategory.Weekend:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                InstanceHolder10926.Invoke(parameters, SingletonHolder09013.Invoke(parameters) + duration);
                                break;
                            }
                        // Bonus minutes use a counter that no other card category in this day part
                        // reads or writes.
                        case CardCategory.Bonus:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                InstanceHolder01221.Invoke(parameters, SingletonHolder09710.Invoke(parameters) + duration);
                                break;
                            }
                    }
                    break;
                // The afternoon uses the same layout as the morning, with afternoon counters and
                // its own thresholds and constants read from MinuteLimits.
                case DayCategory.Afternoon:
                    switch (cardCategory)
                    {
                        case CardCategory.Standard:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This is the afternoon Standard threshold. The split only happens
                                // above it.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96496))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    // The afternoon primary counter grows by MinuteClamp of the
                                    // remaining value and the span.
                                    SingletonHolder15211.Invoke(parameters, InstanceHolder08920.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The afternoon spill counter receives only the part of
                                        // the span beyond the remaining value. Holiday cards also
                                        // add to this counter.
                                        FernBeacon.Invoke(parameters, SlateHolder.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96500));
                                    }
                                    else
                                    {
                                        // For example, a remaining value of 60 and a span of 15
                                        // leave 45.
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    FernBeacon.Invoke(parameters, SlateHolder.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder15211.Invoke(parameters, InstanceHolder08920.Invoke(parameters) + duration);
                            }
                            break;
                        case CardCategory.Overtime:
                            // For Overtime, the check on remaining decides between the split below
                            // and a direct add to the afternoon Overtime primary counter.
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96504))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    SingletonHolder04520.Invoke(parameters, InstanceHolder543.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The excess goes to the afternoon Overtime spill counter,
                                        // which Weekend cards share.
                                        Sentinel1074.Invoke(parameters, InstanceHolder09923.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96508));
                                    }
                                    else
                                    {
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    // With the remaining value not above the threshold, nothing is
                                    // added to the primary counter.
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    Sentinel1074.Invoke(parameters, InstanceHolder09923.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder04520.Invoke(parameters, InstanceHolder543.Invoke(parameters) + duration);
                            }
                            break;
                        // Holiday minutes feed the afternoon Standard spill counter without
                        // touching result.
                        case CardCategory.Holiday:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                FernBeacon.Invoke(parameters, SlateHolder.Invoke(parameters) + duration);
                                break;
                            }
                        case CardCategory.Weekend:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                Sentinel1074.Invoke(parameters, InstanceHolder09923.Invoke(parameters) + duration);
                                break;
                            }
                        // Afternoon Bonus minutes use their own counter.
                        case CardCategory.Bonus:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder0909.Invoke(parameters, InstanceHolder1267.Invoke(parameters) + duration);
                                break;
                            }
                    }
                    break;
                // The evening uses the same layout again, with evening counters and thresholds.
                case DayCategory.Evening:
                    switch (cardCategory)
                    {
                        case CardCategory.Standard:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This is the evening Standard threshold. At or below it, the span
                                // bypasses the primary counter.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96512))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    SingletonHolder12623.Invoke(parameters, SingletonHolder1176.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // For example, a remaining value of 10 and a span of 25
                                        // add 15 to the evening spill counter.
                                        Sentinel0504.Invoke(parameters, InstanceHolder06324.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        // The result is replaced by the evening reset constant,
                                        // not by a subtraction.
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96516));
                                    }
                                    else
                                    {
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    // The whole span goes to the evening Standard spill counter.
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    Sentinel0504.Invoke(parameters, InstanceHolder06324.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder12623.Invoke(parameters, SingletonHolder1176.Invoke(parameters) + duration);
                            }
                            break;
                        case CardCategory.Overtime:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This is the evening Overtime threshold, read independently of
                                // the Standard one.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96520))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    SingletonHolder06811.Invoke(parameters, Marker133.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The excess beyond the remaining value goes to the
                                        // evening Overtime spill counter, which Weekend cards
                                        // share.
                                        InstanceHolder10212.Invoke(parameters, Holder034.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96524));
                                    }
                                    else
                                    {
                                        // With a remaining value of 40 and a span of 40, this
                                        // branch is not reached, because equality goes to the
                                        // branch above.
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    InstanceHolder10212.Invoke(parameters, Holder034.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder06811.Invoke(parameters, Marker133.Invoke(parameters) + duration);
                            }
                            break;
                        // Holiday minutes feed the evening Standard spill counter.
                        case CardCategory.Holiday:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                Sentinel0504.Invoke(parameters, InstanceHolder06324.Invoke(parameters) + duration);
                                break;
                            }
                        // Weekend minutes feed the evening Overtime spill counter.
                        case CardCategory.Weekend:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                InstanceHolder10212.Invoke(parameters, Holder034.Invoke(parameters) + duration);
                                break;
                            }
                        case CardCategory.Bonus:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonMarker079.Invoke(parameters, InstanceHolder04113.Invoke(parameters) + duration);
                                break;
                            }
                    }
                    break;
                // The night uses the last copy of the layout, with night counters and thresholds.
                case DayCategory.Night:
                    switch (cardCategory)
                    {
                        case CardCategory.Standard:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This is the night Standard threshold. The split against the
                                // remaining value happens only above it.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96528))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    // The night primary counter grows before the duration test, so
                                    // it grows whether or not the span spills.
                                    Lantern.Invoke(parameters, SingletonHolder08525.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The night spill counter takes duration minus the
                                        // remaining value. Holiday cards add to this counter too.
                                        InstanceHolder0183.Invoke(parameters, LinkPreview.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96532));
                                    }
                                    else
                                    {
                                        // Result drops by the span, and the spill counter is left
                                        // as it was.
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    InstanceHolder0183.Invoke(parameters, LinkPreview.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                // The check failed, so the whole span goes to the night Standard
                                // primary counter.
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                Lantern.Invoke(parameters, SingletonHolder08525.Invoke(parameters) + duration);
                            }
                            break;
                        case CardCategory.Overtime:
                            if (OptionalTimeChecker.Call(ref remaining))
                            {
                                // This is the night Overtime threshold.
                                if (OptionalValue.Call(ref remaining) > MinuteLimits.ReadInt32(96536))
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    StaticHolder44.Invoke(parameters, InstanceHolder02718.Invoke(parameters) + MinuteClamp.Call(OptionalValue.Call(ref remaining), duration));
                                    if (duration >= OptionalValue.Call(ref remaining))
                                    {
                                        // The excess goes to the night Overtime spill counter,
                                        // shared with Weekend cards.
                                        SingletonHolder06627.Invoke(parameters, SingletonHolder0223.Invoke(parameters) + duration - OptionalValue.Call(ref remaining));
                                        RemainingSetter.Call(ref result, MinuteLimits.ReadInt32(96540));
                                    }
                                    else
                                    {
                                        // The span is shorter than the remaining value, so only
                                        // result shrinks.
                                        RemainingSetter.Call(ref result, OptionalValue.Call(ref remaining) - duration);
                                    }
                                }
                                else
                                {
                                    DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                    SingletonHolder06627.Invoke(parameters, SingletonHolder0223.Invoke(parameters) + duration);
                                }
                            }
                            else
                            {
                                // Without a passing check, the whole span goes to the night
                                // Overtime primary counter.
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                StaticHolder44.Invoke(parameters, InstanceHolder02718.Invoke(parameters) + duration);
                            }
                            break;
                        case CardCategory.Holiday:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                InstanceHolder0183.Invoke(parameters, LinkPreview.Invoke(parameters) + duration);
                                break;
                            }
                        case CardCategory.Weekend:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                SingletonHolder06627.Invoke(parameters, SingletonHolder0223.Invoke(parameters) + duration);
                                break;
                            }
                        // Night Bonus minutes go to their own counter and leave result unchanged.
                        case CardCategory.Bonus:
                            {
                                DailyWorkParameterTemp parameters = DailyParameterProvider.Invoke(CalculationDayRelatedData);
                                NightBonusHolder.Invoke(parameters, SingletonHolder02122.Invoke(parameters) + duration);
                                break;
                            }
                    }
                    break;
            }

            // Every path except the early return reaches this line. It returns either the entry
            // value of remaining or the value stored by a RemainingSetter call.
            return result;
        }
    }
}
