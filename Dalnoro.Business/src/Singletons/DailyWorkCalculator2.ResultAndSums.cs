/*
 * Builds a day result from three summed lists and adds leftover shift-day minutes to the daily
 * work parameters. BuildResult calls SingletonHolder08112.Invoke three times, always with first
 * and second, plus a different pair of the other three arguments each time. It adds each list's
 * sum into a slot of a totals array and hands three slots to setters on a new
 * DayCalculationResult. ApplyRemainingMinutes subtracts the minutes counted over the shift parts
 * from the minutes counted over the whole day, over the same range. It adds that difference to the
 * parameters only when it exceeds a stored threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region Helpers

        private static DayCalculationResult BuildResult(int first, int second, int third, int fourth, int fifth)
        {
            // The array length comes from stored data, so every index read below must fall inside
            // it or the indexer throws.
            int[] totals = IntArrayFactory.CreateIntArray(EmbeddedDataReader.ReadInt32(107868));

            List<int> firstValues = SingletonHolder08112.Invoke(first, second, third, fourth);
            totals[EmbeddedDataReader.ReadInt32(107872)] += firstValues.Sum(new Func<int, int>(IdentitySelectors.Instance.PassThroughThree));

            totals[EmbeddedDataReader.ReadInt32(107876)] += SingletonHolder08112.Invoke(first, second, fourth, fifth)
                                                                                .Sum(new Func<int, int>(IdentitySelectors.Instance.PassThroughFour));

            // The pairs rotate through third, fourth and fifth: (third, fourth), then (fourth,
            // fifth), then (fifth, third).
            totals[EmbeddedDataReader.ReadInt32(107880)] += SingletonHolder08112.Invoke(first, second, fifth, third)
                                                                                .Sum(new Func<int, int>(IdentitySelectors.Instance.PassThroughFive));

            var result = new DayCalculationResult();
            // The read offsets are separate from the write offsets above, so the stored values
            // decide which sum reaches which setter.
            InstanceHolder04415.Call(result, totals[EmbeddedDataReader.ReadInt32(107884)]);
            Holder1242.Call(result, totals[EmbeddedDataReader.ReadInt32(107888)]);
            SingletonHolder1302.Call(result, totals[EmbeddedDataReader.ReadInt32(107892)]);
            return result;
        }

        private static int SumPartDayMinutes(CalculationShiftPartDayRelatedInfo shiftPartInfo, int rangeStart, int rangeEnd)
        {
            return SingletonHolder12910.Invoke(rangeStart, rangeEnd,
                                               SingletonHolder02920.Call(shiftPartInfo),
                                               SingletonHolder0675.Call(shiftPartInfo));
        }

        private static int SumDayMinutes(CalculationShiftDayRelatedInfo shiftDayInfo, int rangeStart, int rangeEnd)
        {
            return InstanceHolder0934.Invoke(rangeStart, rangeEnd,
                                             InstanceHolder10111.Call(shiftDayInfo),
                                             AcornHolder2.Call(shiftDayInfo));
        }

        #endregion

        #region Main

        private static void ApplyRemainingMinutes(CalculationShiftDayRelatedInfo shiftDayInfo, int rangeStart, int rangeEnd,
                                                  CalculationDailyWorkParameterTemp dailyWorkParameters)
        {
            int remainingMinutes = EmbeddedDataReader.ReadInt32(107896);

            // With a null shiftDayInfo, remainingMinutes keeps its stored starting value and only
            // the threshold check runs.
            if (shiftDayInfo != null)
            {
                int partMinutes = EmbeddedDataReader.ReadInt32(107900);

                // A null or empty parts array leaves partMinutes at its starting value.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(ShiftPartArrayGetter.Call(shiftDayInfo)))
                {
                    CalculationShiftPartDayRelatedInfo[] shiftParts = ShiftPartArrayGetter.Call(shiftDayInfo);

                    for (int index = EmbeddedDataReader.ReadInt32(107904);
                         index < ShiftPartDayInfoArrayOps.GetLength(shiftParts);
                         index += EmbeddedDataReader.ReadInt32(107908))
                    {
                        CalculationShiftPartDayRelatedInfo shiftPart = shiftParts[index];
                        partMinutes += SumPartDayMinutes(shiftPart, rangeStart, rangeEnd);
                    }
                }

                // If the day sum is 480 and partMinutes has reached 60, remainingMinutes is 420.
                remainingMinutes = SumDayMinutes(shiftDayInfo, rangeStart, rangeEnd) - partMinutes;
            }

            if (remainingMinutes > EmbeddedDataReader.ReadInt32(107912))
            {
                // Reads the current value and writes it back increased, so repeated calls
                // accumulate.
                InstanceHolder0773.Call(dailyWorkParameters, Singleton0772.Call(dailyWorkParameters) + remainingMinutes);
            }
        }

        #endregion
    }
}
