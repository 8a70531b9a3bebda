/*
 * Turns shift data for a time range into daily totals and adjustments. BuildDailyResult sums three
 * helper-produced lists, one per pair of boundaries (first–second, second–third, third–first),
 * into slots of a working int array, then copies three slots onto a new DailyWorkResult.
 * ApplyDailyAdjustment subtracts the summed part values from the day value for the same range and
 * adds any excess above an embedded threshold to the parameter. Slot indexes, start values and
 * steps all come from EmbeddedDataReader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Singletons
{
    sealed partial class DailyWorkCalculator : IDisposable
    {
        static DailyWorkCalculator.DailyWorkResult BuildDailyResult(int start, int end, int firstBoundary, int secondBoundary, int thirdBoundary)
        {
            int[] totals = IntArrayFactory.CreateIntArray(EmbeddedDataReader.ReadInt32(99812));
            // A ref local, so assigning firstTotal writes straight into the array slot.
            ref int firstTotal = ref totals[EmbeddedDataReader.ReadInt32(99816)];
            int previous = firstTotal;
            List<int> firstOverlaps = SingletonHolder08112.Compute(start, end, firstBoundary, secondBoundary);
            // The delegate is built once, stored in a static field of CalculationCache and reused
            // on later calls; the next two sums cache theirs the same way inline.
            Func<int, int> selector = DailyWorkCalculator.CalculationCache.Unmodified;
            if (selector == null)
            {
                selector = new Func<int, int>(CalculationCache.Instance.ReturnInput);
                CalculationCache.Unmodified = selector;
            }
            // Same as adding the sum to the slot, because previous was read before the write.
            firstTotal = previous + firstOverlaps.Sum(selector);
            totals[EmbeddedDataReader.ReadInt32(99820)] += SingletonHolder08112.Compute(start, end, secondBoundary, thirdBoundary).Sum(CalculationCache.Echo ?? (CalculationCache.Echo = new Func<int, int>(CalculationCache.Instance.ReturnValue)));
            totals[EmbeddedDataReader.ReadInt32(99824)] += SingletonHolder08112.Compute(start, end, thirdBoundary, firstBoundary).Sum(CalculationCache.Identity ?? (CalculationCache.Identity = new Func<int, int>(CalculationCache.Instance.ReturnArgument)));
            DailyWorkResult result = new DailyWorkResult();
            // The result is filled only from the array slots read here, so the slot indexes above
            // must match these.
            SingletonHolder03719.Invoke(result, totals[EmbeddedDataReader.ReadInt32(99828)]);
            Sentinel0224.Invoke(result, totals[EmbeddedDataReader.ReadInt32(99832)]);
            SelfHolder076.Invoke(result, totals[EmbeddedDataReader.ReadInt32(99836)]);
            return result;
        }
        static int GetPartDayValue(CalculationSharedDto.NewCalculationShiftPartDayRelatedInfo part, int rangeStart, int rangeEnd)
        {
            return SingletonHolder12910.Compute(rangeStart, rangeEnd, InstanceHolder05122.Invoke(part), Singleton0862.Invoke(part));
        }
        static int GetDayValue(CalculationSharedDto.NewCalculationShiftDayRelatedInfo day, int rangeStart, int rangeEnd)
        {
            return InstanceHolder0934.Compute(rangeStart, rangeEnd, StaticHolder89.Invoke(day), SingletonHolder094.Invoke(day));
        }
        static void ApplyDailyAdjustment(CalculationSharedDto.NewCalculationShiftDayRelatedInfo day, int rangeStart, int rangeEnd, CalculationSharedDto.NewCalculationDailyWorkParameterTemp parameter)
        {
            // When day is null this start value is never replaced, and the threshold check below
            // uses it as is.
            int remaining = EmbeddedDataReader.ReadInt32(99840);
            if (day != null)
            {
                int partsTotal = EmbeddedDataReader.ReadInt32(99844);
                // A null or empty parts array skips the loop, so partsTotal keeps its start value.
                if (CollectionHelper.IsCollectionNotNullOrEmpty<CalculationSharedDto.NewCalculationShiftPartDayRelatedInfo>(FernIsleTwo.Invoke(day)))
                {
                    CalculationSharedDto.NewCalculationShiftPartDayRelatedInfo[] parts = FernIsleTwo.Invoke(day);
                    int index = EmbeddedDataReader.ReadInt32(99848);
                    while (index < NewCalculationShiftPartArrayHelper.GetLength(parts))
                    {
                        CalculationSharedDto.NewCalculationShiftPartDayRelatedInfo part = parts[index];
                        partsTotal += GetPartDayValue(part, rangeStart, rangeEnd);
                        index += EmbeddedDataReader.ReadInt32(99852);
                    }
                }
                // Example: a day value of 480 and parts summing to 300 give 180, which is added
                // only if it exceeds the threshold.
                remaining = GetDayValue(day, rangeStart, rangeEnd) - partsTotal;
            }
            if (remaining > EmbeddedDataReader.ReadInt32(99856))
            {
                ProtectedSharedInstanceHolder107.Invoke(parameter, InstanceHolder1507.Invoke(parameter) + remaining);
            }
        }
    }
}
