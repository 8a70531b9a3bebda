/*
 * Adds amounts for the span from start to end into three running totals on a parameter object
 * reached through workData, one total per pair of bounds read from workData. The same nested call
 * turns a pair of endpoints and a pair of bounds into an amount, and it is applied both to the
 * span and to each overtime entry. With entries present, dayType picks one of two paths. One path
 * sums the entries that fail a per-entry test and adds only the span amount above that sum. The
 * other sums the entries that pass the test and adds a value combined from that sum and the span
 * amount. Without entries, the full span amounts are added unless dayType matches either excluded
 * value.
 */
using System;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Returns nothing and changes only the three totals. The bound pairs are read from
        /// workData again at each use instead of being held in locals.
        /// </summary>
        private static void DistributeOvertime(int start, int end, DayType dayType, CalculationOverTimeInfo[] overTimeInfos, CalculationEmployeeWorkData workData)
        {
            // Fetched once, but the totals object is fetched from it again before each
            // read-modify-write below.
            CalculationDayRelatedDataInInterval dayRelatedData = InstanceHolder1214.InvokeInstance(workData);
            // A non-empty list takes one of the two entry-aware paths and then returns, so the
            // list-free path at the end runs only when this check fails.
            if (overTimeInfos.IsCollectionNotNullOrEmpty())
            {
                // Both comparison values come from embedded data. A dayType matching neither takes
                // the subtract-and-threshold path, and a match on either takes the else block.
                if ((int)dayType != EmbeddedDataReader.ReadInt32(104924) && (int)dayType != EmbeddedDataReader.ReadInt32(104928))
                {
                    // There is one accumulator per bound pair, plus the loop index, all seeded
                    // from embedded data. Each counted entry adds to all three accumulators, so
                    // they stay aligned.
                    int coveredBeforeWork = EmbeddedDataReader.ReadInt32(104932);
                    int coveredAfterWork = EmbeddedDataReader.ReadInt32(104936);
                    int coveredWork = EmbeddedDataReader.ReadInt32(104940);
                    int index = EmbeddedDataReader.ReadInt32(104944);
                    // The length bound is evaluated again on every pass.
                    while (index < (int)CalculationOverTimeInfoArray.GetLength(overTimeInfos))
                    {
                        CalculationOverTimeInfo overTimeInfo = overTimeInfos[index];
                        // Only entries for which this test is false are counted here, and the else
                        // path counts the opposite set.
                        if (!InstanceHolder1424.InvokeInstance(overTimeInfo))
                        {
                            // The entry's own two values take the place of start and end, measured
                            // against the first bound pair, the same pair used for the span's
                            // first remainder below.
                            coveredBeforeWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                SingletonMarker012.InvokeInstance(Marker134.InvokeInstance(workData)),
                                SharedHolder4.InvokeInstance(Marker134.InvokeInstance(workData))));
                            coveredAfterWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                SingletonHolderOneHundredFive.InvokeInstance(Marker134.InvokeInstance(workData)),
                                InstanceHolder12736.InvokeInstance(Marker134.InvokeInstance(workData))));
                            coveredWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                InstanceHolder0735.InvokeInstance(Marker134.InvokeInstance(workData)),
                                InstanceHolder01830.InvokeInstance(Marker134.InvokeInstance(workData))));
                        }
                        // The step size comes from embedded data, like the starting index.
                        index += EmbeddedDataReader.ReadInt32(104948);
                    }

                    // The span amount for the first bound pair minus what the counted entries
                    // already account for. For example, a span amount of 90 against a covered sum
                    // of 60 leaves 30.
                    int beforeWorkRest = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        SingletonMarker012.InvokeInstance(Marker134.InvokeInstance(workData)),
                        SharedHolder4.InvokeInstance(Marker134.InvokeInstance(workData)))) - coveredBeforeWork;
                    // A remainder at or below the embedded threshold is dropped, not carried into
                    // the total.
                    if (beforeWorkRest > EmbeddedDataReader.ReadInt32(104952))
                    {
                        CalculationDailyWorkParameterTemp temp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                        // Reads the current first total, adds the remainder and writes the result
                        // back through the paired setter.
                        MarkerHolder149.InvokeInstance(temp, YewHolder.InvokeInstance(temp) + beforeWorkRest);
                    }

                    // The same subtraction, using the second bound pair and its own accumulator.
                    int afterWorkRest = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        SingletonHolderOneHundredFive.InvokeInstance(Marker134.InvokeInstance(workData)),
                        InstanceHolder12736.InvokeInstance(Marker134.InvokeInstance(workData)))) - coveredAfterWork;
                    if (afterWorkRest > EmbeddedDataReader.ReadInt32(104956))
                    {
                        CalculationDailyWorkParameterTemp parameterTemp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                        // Updates the second total through its own getter and setter pair,
                        // separate from the first.
                        InstanceHolder05925.InvokeInstance(parameterTemp, SecondTotalGetter.InvokeInstance(parameterTemp) + afterWorkRest);
                    }

                    // The same subtraction, using the third bound pair.
                    int workRest = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        InstanceHolder0735.InvokeInstance(Marker134.InvokeInstance(workData)),
                        InstanceHolder01830.InvokeInstance(Marker134.InvokeInstance(workData)))) - coveredWork;
                    if (workRest > EmbeddedDataReader.ReadInt32(104960))
                    {
                        CalculationDailyWorkParameterTemp parameterTemp2 = InstanceHolder02530.InvokeInstance(dayRelatedData);
                        // Updates the third total. Each of the three updates is independent, so
                        // one remainder being dropped does not affect the others.
                        SentinelType022.InvokeInstance(parameterTemp2, Holder1522.InvokeInstance(parameterTemp2) + workRest);
                    }
                }
                else
                {
                    // These accumulators cover the entries that pass the test, again seeded from
                    // embedded data.
                    int recordedBeforeWork = EmbeddedDataReader.ReadInt32(104964);
                    int recordedAfterWork = EmbeddedDataReader.ReadInt32(104968);
                    int recordedWork = EmbeddedDataReader.ReadInt32(104972);
                    int index = EmbeddedDataReader.ReadInt32(104976);
                    while (index < (int)CalculationOverTimeInfoArray.GetLength(overTimeInfos))
                    {
                        CalculationOverTimeInfo overTimeInfo = overTimeInfos[index];
                        // Counts exactly the entries that the first path skips.
                        if (InstanceHolder1424.InvokeInstance(overTimeInfo))
                        {
                            recordedBeforeWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                SingletonMarker012.InvokeInstance(Marker134.InvokeInstance(workData)),
                                SharedHolder4.InvokeInstance(Marker134.InvokeInstance(workData))));
                            recordedAfterWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                SingletonHolderOneHundredFive.InvokeInstance(Marker134.InvokeInstance(workData)),
                                InstanceHolder12736.InvokeInstance(Marker134.InvokeInstance(workData))));
                            recordedWork += StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(
                                SelfInstanceHolder002.InvokeInstance(overTimeInfo),
                                SelfInstanceHolder115.InvokeInstance(overTimeInfo),
                                InstanceHolder0735.InvokeInstance(Marker134.InvokeInstance(workData)),
                                InstanceHolder01830.InvokeInstance(Marker134.InvokeInstance(workData))));
                        }
                        index += EmbeddedDataReader.ReadInt32(104980);
                    }

                    // The full span amount for the first bound pair, with nothing subtracted.
                    int beforeWorkInSpan = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        SingletonMarker012.InvokeInstance(Marker134.InvokeInstance(workData)),
                        SharedHolder4.InvokeInstance(Marker134.InvokeInstance(workData))));
                    CalculationDailyWorkParameterTemp temp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                    // The add here is unconditional: whatever Sentinel1084 yields from the
                    // recorded sum and the span amount goes into the first total, with no
                    // threshold check.
                    MarkerHolder149.InvokeInstance(temp, YewHolder.InvokeInstance(temp) + Sentinel1084.InvokeStatic(recordedBeforeWork, beforeWorkInSpan));

                    int afterWorkInSpan = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        SingletonHolderOneHundredFive.InvokeInstance(Marker134.InvokeInstance(workData)),
                        InstanceHolder12736.InvokeInstance(Marker134.InvokeInstance(workData))));
                    CalculationDailyWorkParameterTemp parameterTemp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                    // The second total receives Sentinel1084 of its own recorded sum and span
                    // amount.
                    InstanceHolder05925.InvokeInstance(parameterTemp, SecondTotalGetter.InvokeInstance(parameterTemp) + Sentinel1084.InvokeStatic(recordedAfterWork, afterWorkInSpan));

                    int workInSpan = StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                        InstanceHolder0735.InvokeInstance(Marker134.InvokeInstance(workData)),
                        InstanceHolder01830.InvokeInstance(Marker134.InvokeInstance(workData))));
                    CalculationDailyWorkParameterTemp parameterTemp2 = InstanceHolder02530.InvokeInstance(dayRelatedData);
                    // The third total follows the same rule, using the third bound pair.
                    SentinelType022.InvokeInstance(parameterTemp2, Holder1522.InvokeInstance(parameterTemp2) + Sentinel1084.InvokeStatic(recordedWork, workInSpan));
                }
                // Without this return, the list-free path would add the full span amounts on top
                // of what was just added.
                return;
            }

            // Reached only when the list check failed. A dayType matching either embedded value
            // leaves all three totals unchanged.
            if ((int)dayType != EmbeddedDataReader.ReadInt32(104984) && (int)dayType != EmbeddedDataReader.ReadInt32(104988))
            {
                CalculationDailyWorkParameterTemp temp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                // With no entries to subtract, the whole span amount for the first bound pair goes
                // into the first total.
                MarkerHolder149.InvokeInstance(temp, YewHolder.InvokeInstance(temp) + StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                    SingletonMarker012.InvokeInstance(Marker134.InvokeInstance(workData)),
                    SharedHolder4.InvokeInstance(Marker134.InvokeInstance(workData)))));

                CalculationDailyWorkParameterTemp parameterTemp = InstanceHolder02530.InvokeInstance(dayRelatedData);
                // The same full-span add for the second total.
                InstanceHolder05925.InvokeInstance(parameterTemp, SecondTotalGetter.InvokeInstance(parameterTemp) + StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                    SingletonHolderOneHundredFive.InvokeInstance(Marker134.InvokeInstance(workData)),
                    InstanceHolder12736.InvokeInstance(Marker134.InvokeInstance(workData)))));

                CalculationDailyWorkParameterTemp parameterTemp2 = InstanceHolder02530.InvokeInstance(dayRelatedData);
                // The same full-span add for the third total, which completes the list-free path.
                SentinelType022.InvokeInstance(parameterTemp2, Holder1522.InvokeInstance(parameterTemp2) + StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end,
                    InstanceHolder0735.InvokeInstance(Marker134.InvokeInstance(workData)),
                    InstanceHolder01830.InvokeInstance(Marker134.InvokeInstance(workData)))));
            }
        }
    }
}
