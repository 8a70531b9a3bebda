/*
 * Moves minutes out of a pool (totalOvertimeValue) into per-kind buckets held in controlParams,
 * taking the kinds in the order listed in hourlyValueOrders. For each kind, an amount is read
 * through a static accessor. If the amount fits in the pool, all of it is credited to one or two
 * targets picked by the adjustment mode, and the source is overwritten with an embedded constant.
 * Otherwise only the pool's remainder is credited, the source keeps the excess, and the pool is
 * replaced by another embedded constant. Every read and write goes through controlParams, so each
 * kind sees the state left by the kinds before it.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeStaticMemberQualifier

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// hourlyValueOrders must not be null, because foreach on a null list throws
        /// NullReferenceException. Its order sets priority: earlier kinds draw from the pool first.
        /// Entries other than Part0, Part1 and Part2 match no case and change nothing. The return
        /// value is the pool after every entry has been processed.
        /// </summary>
        private static int AllocateRemainingMinutes(int totalOvertimeValue,
            List<AdjustmentKind> hourlyValueOrders,
            AdjustmentMode personnelOvertimeOrderingmode,
            CalculationDailyWorkParameterFinal controlParams)
        {
            // A kind that is listed twice is processed twice, and the second pass reads the source
            // value left by the first.
            foreach (var item in hourlyValueOrders)
            {
                // When the pool is at or below an embedded threshold, continue skips only this
                // entry. The loop still walks the rest of the list but does no more work.
                if (totalOvertimeValue <= EmbeddedDataReader.ReadInt32(104840))
                {
                    continue;
                }

                switch (item)
                {
                    case AdjustmentKind.Part0:
                    {
                        // If this kind's amount is at or below its embedded threshold, the inner
                        // break leaves the switch with the pool unchanged, and the loop moves to
                        // the next entry.
                        var currentOvertime1 = InstanceHolder02113.Invoke(controlParams);
                        if (currentOvertime1 <= EmbeddedDataReader.ReadInt32(104844))
                        {
                            break;
                        }

                        // Whole-move case. Example, assuming both values pass their thresholds:
                        // amount 40 and pool 60 leave the pool at 20, credit 40 to the mode's
                        // targets, and reset the source.
                        if (currentOvertime1 <= totalOvertimeValue)
                        {
                            totalOvertimeValue -= currentOvertime1;
                            // Each target is updated by reading its current value, adding the
                            // moved minutes and writing the sum back. Level2 credits two targets
                            // with the same amount, while Level0, Level1 and Level3 credit one
                            // target each.
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    AmberJetty.Invoke(controlParams, InstanceHolder242.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level1:
                                    Hummock.Invoke(controlParams, InstanceHolder13720.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level2:
                                    DailyWorkTerm72.Invoke(controlParams, InstanceHolder13630.Invoke(controlParams) + currentOvertime1);
                                    AmberJetty.Invoke(controlParams, InstanceHolder242.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level3:
                                    Holder1372.Invoke(controlParams, InstanceHolder01615.Invoke(controlParams) + currentOvertime1);
                                    break;
                            }
                            // The source is overwritten only after the targets are credited. A
                            // later entry for this kind therefore reads the embedded value, not
                            // the amount that was just moved.
                            SingletonSlot069.Invoke(controlParams, EmbeddedDataReader.ReadInt32(104848));
                        }
                        else
                        {
                            // Partial-move case. Example: amount 90 and pool 60 write 30 back to
                            // the source, credit 60 to the targets, then replace the pool.
                            SingletonSlot069.Invoke(controlParams, currentOvertime1 - totalOvertimeValue);
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    AmberJetty.Invoke(controlParams, InstanceHolder242.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level1:
                                    Hummock.Invoke(controlParams, InstanceHolder13720.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level2:
                                    DailyWorkTerm72.Invoke(controlParams, InstanceHolder13630.Invoke(controlParams) + totalOvertimeValue);
                                    AmberJetty.Invoke(controlParams, InstanceHolder242.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level3:
                                    Holder1372.Invoke(controlParams, InstanceHolder01615.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                            }
                            // The pool is replaced rather than reduced, so the threshold test at
                            // the top of the loop decides whether later entries still run.
                            totalOvertimeValue = EmbeddedDataReader.ReadInt32(104852);
                        }
                        break;
                    }
                    case AdjustmentKind.Part1:
                    {
                        // Part1 follows the same pattern as Part0. Its amount is read through
                        // Sentinel0553 and its remainder is written through InstanceHolder1516.
                        var currentOvertime1 = Sentinel0553.Invoke(controlParams);
                        if (currentOvertime1 <= EmbeddedDataReader.ReadInt32(104856))
                        {
                            break;
                        }

                        if (currentOvertime1 <= totalOvertimeValue)
                        {
                            totalOvertimeValue -= currentOvertime1;
                            // Here Level0 credits through InstanceHolder1385, Level1 through
                            // Sentinel0675, and Level3 through SingletonHolder0788. Level2 credits
                            // both InstanceHolder045 and InstanceHolder1385.
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    InstanceHolder1385.Invoke(controlParams, InstanceHolder12826.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level1:
                                    Sentinel0675.Invoke(controlParams, SingletonHolder02529.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level2:
                                    InstanceHolder045.Invoke(controlParams, SingletonHolder0872.Invoke(controlParams) + currentOvertime1);
                                    InstanceHolder1385.Invoke(controlParams, InstanceHolder12826.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level3:
                                    SingletonHolder0788.Invoke(controlParams, Marker0602.Invoke(controlParams) + currentOvertime1);
                                    break;
                            }
                            // The source is reset after crediting, in the same way as the Part0
                            // branch.
                            InstanceHolder1516.Invoke(controlParams, EmbeddedDataReader.ReadInt32(104860));
                        }
                        else
                        {
                            // The excess over the pool stays in the source. Example: amount 25 and
                            // pool 10 write back 15 and credit 10.
                            InstanceHolder1516.Invoke(controlParams, currentOvertime1 - totalOvertimeValue);
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    InstanceHolder1385.Invoke(controlParams, InstanceHolder12826.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level1:
                                    Sentinel0675.Invoke(controlParams, SingletonHolder02529.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level2:
                                    InstanceHolder045.Invoke(controlParams, SingletonHolder0872.Invoke(controlParams) + totalOvertimeValue);
                                    InstanceHolder1385.Invoke(controlParams, InstanceHolder12826.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level3:
                                    SingletonHolder0788.Invoke(controlParams, Marker0602.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                            }
                            // Replacing the pool here decides whether the Part2 entries and any
                            // later entries still do anything.
                            totalOvertimeValue = EmbeddedDataReader.ReadInt32(104864);
                        }
                        break;
                    }
                    case AdjustmentKind.Part2:
                    {
                        // Part2 reads its amount through StaticHolder29 and writes its remainder
                        // through Sentinel076. Its threshold is a separate embedded value.
                        var currentOvertime1 = StaticHolder29.Invoke(controlParams);
                        if (currentOvertime1 <= EmbeddedDataReader.ReadInt32(104868))
                        {
                            break;
                        }

                        if (currentOvertime1 <= totalOvertimeValue)
                        {
                            totalOvertimeValue -= currentOvertime1;
                            // In this branch Level3 credits through FeedReader alone. Level2
                            // credits through FeedReader and also through Marker1402, so
                            // FeedReader's target is raised in both modes.
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    Marker1402.Invoke(controlParams, SingletonHolder07812.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level1:
                                    SharedHolder1.Invoke(controlParams, InstanceHolder13320.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level2:
                                    FeedReader.Invoke(controlParams, SingletonHolder01219.Invoke(controlParams) + currentOvertime1);
                                    Marker1402.Invoke(controlParams, SingletonHolder07812.Invoke(controlParams) + currentOvertime1);
                                    break;
                                case AdjustmentMode.Level3:
                                    FeedReader.Invoke(controlParams, SingletonHolder01219.Invoke(controlParams) + currentOvertime1);
                                    break;
                            }
                            // The source is cleared to the embedded value once its whole amount
                            // has gone to the targets.
                            Sentinel076.Invoke(controlParams, EmbeddedDataReader.ReadInt32(104872));
                        }
                        else
                        {
                            // The leftover is computed before the pool is replaced, so it uses the
                            // pool as it was on entry to this kind.
                            Sentinel076.Invoke(controlParams, currentOvertime1 - totalOvertimeValue);
                            switch (personnelOvertimeOrderingmode)
                            {
                                case AdjustmentMode.Level0:
                                    Marker1402.Invoke(controlParams, SingletonHolder07812.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level1:
                                    SharedHolder1.Invoke(controlParams, InstanceHolder13320.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level2:
                                    FeedReader.Invoke(controlParams, SingletonHolder01219.Invoke(controlParams) + totalOvertimeValue);
                                    Marker1402.Invoke(controlParams, SingletonHolder07812.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                                case AdjustmentMode.Level3:
                                    FeedReader.Invoke(controlParams, SingletonHolder01219.Invoke(controlParams) + totalOvertimeValue);
                                    break;
                            }
                            // After a partial move, the pool becomes this embedded value instead
                            // of the arithmetic remainder.
                            totalOvertimeValue = EmbeddedDataReader.ReadInt32(104876);
                        }
                        break;
                    }
                }
            }
            // The caller receives one of three values: the reduced pool, the constant written by
            // the last partial move, or the original value if no entry moved anything.
            return totalOvertimeValue;
        }
    }
}
