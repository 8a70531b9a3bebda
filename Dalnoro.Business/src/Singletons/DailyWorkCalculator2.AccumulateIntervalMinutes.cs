/*
 * Distributes one interval's worked minutes into per-category totals of a day's calculation, and
 * returns how much of the daily requirement is still open. The static method first picks the
 * calculation mode, then the card category. Each mode has its own set of target calls on the
 * object that InstanceHolder02530 returns for the interval data. Regular and Overtime cards with a
 * requirement above a threshold split the minutes: one part is added to a primary total, and any
 * minutes past the requirement go to a secondary total. The method returns a changed requirement
 * only in those split branches; every other path returns the requirement it was given.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Returns the remaining requirement for the caller to carry forward. It is null whenever
        /// dailyRequirement is null, because no branch assigns result in that case. Results come
        /// from the thresholds read by EmbeddedDataReader at fixed offsets, and this method does
        /// not check them against each other.
        /// </summary>
        private static int? AccumulateIntervalMinutes(int minutes,
            int? dailyRequirement,
            CardCategory cardCategory,
            CalculationMode calculationMode,
            CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            // Seeds the result with the incoming requirement. Every path that does not assign
            // result returns the requirement unchanged: the early exit, a requirement at or below
            // its threshold, and the NightShift, Holiday and Leave cards.
            int? result = dailyRequirement;
            // Intervals at or below this embedded minimum change nothing, so the totals are not
            // updated and the requirement passes through as given.
            if (minutes <= EmbeddedDataReader.ReadInt32(104560))
            {
                return result;
            }

            // The switch has no default branch. A mode not listed below skips every update and
            // falls through to the final return with the unchanged requirement.
            switch (calculationMode)
            {
                case CalculationMode.Early:
                    // The category switch has no default either. An unlisted category changes no
                    // total in this mode.
                    switch (cardCategory)
                    {
                        case CardCategory.Regular:
                            // With a requirement present, the minutes are split against it.
                            // Without one, the else branch adds the whole interval to the primary
                            // total.
                            if (dailyRequirement.HasValue)
                            {
                                // A requirement at or below this embedded threshold is left alone.
                                // No total is touched and result keeps the requirement's value.
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104564))
                                {
                                    // Each update in this method gets its target from the interval
                                    // data through this call, so every total changes on the object
                                    // that call returns.
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // Sentinel1084.InvokeStatic receives both the requirement and
                                    // the minutes. The primary total is updated with its result
                                    // before the comparison below, so the primary update happens
                                    // whether or not the requirement is met.
                                    Sentinel0294.Invoke(parameterTemp, SingletonHolder09813.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    // Compares the interval with the requirement to decide whether
                                    // any minutes overflow into the secondary total.
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // Adds only the excess. For example, with a requirement of
                                        // 480 and 500 minutes, the call receives the current value
                                        // plus 20. An interval exactly equal to the requirement
                                        // adds 0.
                                        HazelBeaconTwo.Invoke(parameterTemp, InstanceHolder07.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        // Once the requirement is met or exceeded, the returned
                                        // value comes from embedded data instead of being computed
                                        // from the minutes.
                                        result = EmbeddedDataReader.ReadInt32(104568);
                                    }
                                    else
                                    {
                                        // Returns the part still owed. For example, a requirement
                                        // of 480 with 300 minutes gives 180, assuming both values
                                        // passed their thresholds.
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                // No requirement means there is nothing to split, so all minutes
                                // go to the Regular primary total and result stays null.
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                Sentinel0294.Invoke(parameterTemp, SingletonHolder09813.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        // Same split as Regular but with its own threshold, returned value and
                        // target pair. The overflow target here is the one Holiday adds to
                        // directly.
                        case CardCategory.Overtime:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104572))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // Primary Overtime total for Early mode, updated before the
                                    // comparison just as in the Regular case.
                                    SlotHolder129.Invoke(parameterTemp, InstanceHolder0179.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // The excess above the requirement goes to the same pair
                                        // of calls that the Early Holiday case uses.
                                        StaticHolder1102.Invoke(parameterTemp, StateMarker136.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104576);
                                    }
                                    else
                                    {
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // With no requirement, the whole interval lands in the Overtime
                                // primary total.
                                SlotHolder129.Invoke(parameterTemp, InstanceHolder0179.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        // NightShift adds the full interval, unsplit, to the same pair of calls
                        // that receives Regular overflow in this mode.
                        case CardCategory.NightShift:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                HazelBeaconTwo.Invoke(parameterTemp, InstanceHolder07.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        // Holiday adds the full interval to the same pair that receives Overtime
                        // overflow in Early mode.
                        case CardCategory.Holiday:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                StaticHolder1102.Invoke(parameterTemp, StateMarker136.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        // Leave has a target pair of its own in each mode and never changes the
                        // returned value.
                        case CardCategory.Leave:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                ZedoaryHolder.Invoke(parameterTemp, InstanceHolder05715.Invoke(parameterTemp) + minutes);
                            }
                            break;
                    }
                    break;
                // Middle mode repeats the Early structure with a separate set of target calls and
                // separate embedded offsets. A change to one mode's logic has to be repeated in
                // all four to keep them consistent.
                case CalculationMode.Middle:
                    switch (cardCategory)
                    {
                        case CardCategory.Regular:
                            if (dailyRequirement.HasValue)
                            {
                                // Middle mode's Regular threshold, read from its own embedded
                                // offset.
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104580))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    InstanceHolder0120.Invoke(parameterTemp, GinkgoHolder.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // Regular overflow for Middle mode. NightShift below feeds
                                        // the same pair.
                                        AlpineHolder.Invoke(parameterTemp, SlotHolder0542.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104584);
                                    }
                                    else
                                    {
                                        // Remaining requirement when the interval falls short,
                                        // computed the same way as in Early mode.
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                InstanceHolder0120.Invoke(parameterTemp, GinkgoHolder.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Overtime:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104588))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // Overtime primary total for Middle mode.
                                    InstanceHolder00827.Invoke(parameterTemp, SingletonHolder00816.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // Overtime overflow for Middle mode. The Middle Holiday
                                        // case adds to the same pair.
                                        InstanceHolder11224.Invoke(parameterTemp, Marker0243.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104592);
                                    }
                                    else
                                    {
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // With no requirement, the whole interval is added to the Middle
                                // Overtime primary total.
                                InstanceHolder00827.Invoke(parameterTemp, SingletonHolder00816.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.NightShift:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // NightShift minutes join the Middle Regular overflow total in
                                // full.
                                AlpineHolder.Invoke(parameterTemp, SlotHolder0542.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Holiday:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // Holiday minutes join the Middle Overtime overflow total in full.
                                InstanceHolder11224.Invoke(parameterTemp, Marker0243.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Leave:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // Middle mode's own Leave total.
                                SingletonHolder03626.Invoke(parameterTemp, LandingBanner.Invoke(parameterTemp) + minutes);
                            }
                            break;
                    }
                    break;
                // Late mode follows the same split rules with its own targets and embedded
                // offsets.
                case CalculationMode.Late:
                    switch (cardCategory)
                    {
                        case CardCategory.Regular:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104596))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // Late Regular primary total, updated before the requirement
                                    // check.
                                    SingletonHolder00118.Invoke(parameterTemp, Heron.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // Late Regular overflow. The Late NightShift case adds to
                                        // the same pair.
                                        InstanceHolder03221.Invoke(parameterTemp, SingletonHolder13916.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104600);
                                    }
                                    else
                                    {
                                        // Late mode's remaining requirement after an interval
                                        // shorter than it.
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                SingletonHolder00118.Invoke(parameterTemp, Heron.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Overtime:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104604))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // Late Overtime primary total.
                                    InstanceHolder0099.Invoke(parameterTemp, SelfInstanceHolder132.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // Late Overtime overflow, shared with the Late Holiday
                                        // case.
                                        SlotHolder014.Invoke(parameterTemp, Marker032.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104608);
                                    }
                                    else
                                    {
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // With no requirement, the whole interval goes to the Late
                                // Overtime primary total.
                                InstanceHolder0099.Invoke(parameterTemp, SelfInstanceHolder132.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.NightShift:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // NightShift minutes are added in full to the Late Regular
                                // overflow pair.
                                InstanceHolder03221.Invoke(parameterTemp, SingletonHolder13916.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Holiday:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // Holiday minutes are added in full to the Late Overtime overflow
                                // pair.
                                SlotHolder014.Invoke(parameterTemp, Marker032.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Leave:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // Late mode's own Leave total.
                                Sentinel1423.Invoke(parameterTemp, InstanceHolder09516.Invoke(parameterTemp) + minutes);
                            }
                            break;
                    }
                    break;
                // The None mode still updates totals. It has its own target pair for each category
                // and its own thresholds, exactly like the timed modes.
                case CalculationMode.None:
                    switch (cardCategory)
                    {
                        case CardCategory.Regular:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104612))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // None-mode Regular primary total.
                                    SingletonHolder0684.Invoke(parameterTemp, Slot042.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // None-mode Regular overflow, shared with None-mode
                                        // NightShift.
                                        SingletonHolder14628.Invoke(parameterTemp, SingletonHolder04617.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104616);
                                    }
                                    else
                                    {
                                        // None-mode remaining requirement after a short interval.
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                SingletonHolder0684.Invoke(parameterTemp, Slot042.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Overtime:
                            if (dailyRequirement.HasValue)
                            {
                                if (dailyRequirement.GetValueOrDefault() > EmbeddedDataReader.ReadInt32(104620))
                                {
                                    var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                    // None-mode Overtime primary total.
                                    SharedHolder29.Invoke(parameterTemp, InstanceHolder1094.Invoke(parameterTemp) + Sentinel1084.InvokeStatic(dailyRequirement.GetValueOrDefault(), minutes));
                                    if (minutes >= dailyRequirement.GetValueOrDefault())
                                    {
                                        // None-mode Overtime overflow, shared with None-mode
                                        // Holiday.
                                        SingletonHolder0148.Invoke(parameterTemp, InstanceHolder0236.Invoke(parameterTemp) + minutes - dailyRequirement.GetValueOrDefault());
                                        result = EmbeddedDataReader.ReadInt32(104624);
                                    }
                                    else
                                    {
                                        result = dailyRequirement.GetValueOrDefault() - minutes;
                                    }
                                }
                            }
                            else
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // With no requirement, the whole interval goes to the None-mode
                                // Overtime primary total.
                                SharedHolder29.Invoke(parameterTemp, InstanceHolder1094.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.NightShift:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // NightShift adds the full interval to the None-mode Regular
                                // overflow pair.
                                SingletonHolder14628.Invoke(parameterTemp, SingletonHolder04617.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Holiday:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // Holiday adds the full interval to the None-mode Overtime
                                // overflow pair.
                                SingletonHolder0148.Invoke(parameterTemp, InstanceHolder0236.Invoke(parameterTemp) + minutes);
                            }
                            break;
                        case CardCategory.Leave:
                            {
                                var parameterTemp = InstanceHolder02530.Invoke(calculationDayRelatedDataInInterval);
                                // None-mode Leave total.
                                InstanceHolder12831.Invoke(parameterTemp, InstanceHolder10930.Invoke(parameterTemp) + minutes);
                            }
                            break;
                    }
                    break;
            }
            // Returns the incoming requirement unless a Regular or Overtime split assigned the
            // remaining minutes or the embedded value.
            return result;
        }
    }
}
