/*
 * Splits two time intervals of a day across three pairs of bounds read from the work data, adding
 * each result to running totals on the day's temporary parameters. Separately, it copies values
 * read from embedded data onto a final result, depending on which part-day flags are set. The two
 * static methods share no state: DistributeDailyHours changes only objects reached through
 * workData, and ApplyPayCodeFlags changes only result.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using LinqKit;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        private static void DistributeDailyHours(int firstStart, int firstEnd, int secondStart, int secondEnd, CalculationEmployeeWorkData workData)
        {
            // dayData is fetched once, but the temporary parameters are fetched from it again
            // before every write.
            CalculationDayRelatedDataInInterval dayData = InstanceHolder1214.Invoke(workData);

            // Each value is built the same way: both interval bounds and one pair of bounds read
            // from the Marker134 object go into SingletonHolder08112, and the result goes through
            // StaticHolder1382. The A, B and C groups differ only in which pair of bounds they
            // read.
            int firstOverlapA = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(firstStart, firstEnd, SingletonMarker012.Invoke(Marker134.Invoke(workData)), SharedHolder4.Invoke(Marker134.Invoke(workData))));

            int secondOverlapA = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(secondStart, secondEnd, SingletonMarker012.Invoke(Marker134.Invoke(workData)), SharedHolder4.Invoke(Marker134.Invoke(workData))));

            // An interval whose start is not below its end adds nothing, even though its value was
            // already computed. For example, firstStart 600 and firstEnd 600 leave the total
            // unchanged.
            if (firstStart < firstEnd)
            {
                CalculationDailyWorkParameterTemp firstTempA = InstanceHolder02530.Invoke(dayData);
                // This is a read-add-write: the current total is read and the sum is written back,
                // so repeated calls accumulate rather than replace.
                StaticHolder0512.Invoke(firstTempA, Singleton025.Invoke(firstTempA) + firstOverlapA);
            }

            if (secondStart < secondEnd)
            {
                CalculationDailyWorkParameterTemp secondTempA = InstanceHolder02530.Invoke(dayData);
                // The second interval adds to a separate total from the first, so the two
                // intervals are never mixed within one group.
                OvertimeHoursWriter.Invoke(secondTempA, SingletonHolder00711.Invoke(secondTempA) + secondOverlapA);
            }

            // Group B repeats the same steps using the second pair of bounds from the Marker134
            // object.
            int firstOverlapB = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(firstStart, firstEnd, SingletonHolderOneHundredFive.Invoke(Marker134.Invoke(workData)), InstanceHolder12736.Invoke(Marker134.Invoke(workData))));

            int secondOverlapB = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(secondStart, secondEnd, SingletonHolderOneHundredFive.Invoke(Marker134.Invoke(workData)), InstanceHolder12736.Invoke(Marker134.Invoke(workData))));

            if (firstStart < firstEnd)
            {
                CalculationDailyWorkParameterTemp firstTempB = InstanceHolder02530.Invoke(dayData);
                Sentinel0894.Invoke(firstTempB, SingletonHolder08017.Invoke(firstTempB) + firstOverlapB);
            }

            if (secondStart < secondEnd)
            {
                CalculationDailyWorkParameterTemp secondTempB = InstanceHolder02530.Invoke(dayData);
                Marker0103.Invoke(secondTempB, Marker1083.Invoke(secondTempB) + secondOverlapB);
            }

            // Group C uses the third pair of bounds. Each of the three groups adds into its own
            // two totals.
            int firstOverlapC = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(firstStart, firstEnd, InstanceHolder0735.Invoke(Marker134.Invoke(workData)), InstanceHolder01830.Invoke(Marker134.Invoke(workData))));

            int secondOverlapC = StaticHolder1382.Evaluate
                (SingletonHolder08112.Evaluate(secondStart, secondEnd, InstanceHolder0735.Invoke(Marker134.Invoke(workData)), InstanceHolder01830.Invoke(Marker134.Invoke(workData))));

            if (firstStart < firstEnd)
            {
                CalculationDailyWorkParameterTemp firstTempC = InstanceHolder02530.Invoke(dayData);
                InstanceHolder03427.Invoke(firstTempC, SingletonHolder1279.Invoke(firstTempC) + firstOverlapC);
            }

            if (secondStart < secondEnd)
            {
                CalculationDailyWorkParameterTemp secondTempC = InstanceHolder02530.Invoke(dayData);
                SingletonHolder0756.Invoke(secondTempC, PiSlot.Invoke(secondTempC) + secondOverlapC);
            }

        }

        /// <summary>
        /// Tests three flags in turn, and more than one can match. In flagOnly mode a matching flag
        /// sets just one boolean; otherwise it writes four numbers plus that boolean. Every value
        /// comes from a fixed offset in embedded data.
        /// </summary>
        private static void ApplyPayCodeFlags(CalculationDailyWorkParameterFinal result, PartDayFlags flags, bool flagOnly)
        {
            // The flag value to test is itself read from embedded data, not taken from a named
            // constant.
            if (DuskyIsland.Evaluate(flags, (PartDayFlags)EmbeddedDataReader.ReadInt32(104992)))
            {
                if (flagOnly)
                {
                    // The stored integer becomes a boolean: any nonzero value gives true.
                    Sentinel0674.Invoke(result, EmbeddedDataReader.ReadInt32(104996) != 0);
                }
                else
                {
                    ServiceHolder116.Invoke(result, EmbeddedDataReader.ReadInt32(105000));
                    // This boolean comes from a different offset than the flagOnly path at 104996,
                    // so the two modes can store different values.
                    Sentinel0674.Invoke(result, EmbeddedDataReader.ReadInt32(105004) != 0);
                    FjordHolder3.Invoke(result, EmbeddedDataReader.ReadInt32(105008));
                    HollowKiln.Invoke(result, EmbeddedDataReader.ReadInt32(105012));
                    SurchargeWriter.Invoke(result, EmbeddedDataReader.ReadInt32(105016));
                }
            }
            if (DuskyIsland.Evaluate(flags, (PartDayFlags)EmbeddedDataReader.ReadInt32(105020)))
            {
                if (flagOnly)
                {
                    Holder0423.Invoke(result, EmbeddedDataReader.ReadInt32(105024) != 0);
                }
                else
                {
                    SingletonHolder06020.Invoke(result, EmbeddedDataReader.ReadInt32(105028));
                    Holder0423.Invoke(result, EmbeddedDataReader.ReadInt32(105032) != 0);
                    ThetaMarker.Invoke(result, EmbeddedDataReader.ReadInt32(105036));
                    ProtectedSharedInstanceHolder108.Invoke(result, EmbeddedDataReader.ReadInt32(105040));
                    Singleton123.Invoke(result, EmbeddedDataReader.ReadInt32(105044));
                }
            }
            if (DuskyIsland.Evaluate(flags, (PartDayFlags)EmbeddedDataReader.ReadInt32(105048)))
            {
                if (flagOnly)
                {
                    InstanceHolder1446.Invoke(result, EmbeddedDataReader.ReadInt32(105052) != 0);
                    // This is the last block, so returning here skips nothing; it ends the method
                    // just as falling through would.
                    return;
                }
                SingletonHolder1038.Invoke(result, EmbeddedDataReader.ReadInt32(105056));
                InstanceHolder1446.Invoke(result, EmbeddedDataReader.ReadInt32(105060) != 0);
                SingletonHolder07714.Invoke(result, EmbeddedDataReader.ReadInt32(105064));
                ExemptTotalWriter.Invoke(result, EmbeddedDataReader.ReadInt32(105068));
                SingletonHolder00624.Invoke(result, EmbeddedDataReader.ReadInt32(105072));
            }
        }
    }
}
