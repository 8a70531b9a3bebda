/*
 * Sums interval values into a day's running totals and fills a final day-parameter object from
 * embedded integers. AddDailyWorkMinutes takes up to two intervals and measures each against three
 * windows whose bounds come from the AlertRule data of the work record. It adds each result into
 * its own running total on the day's temporary parameter object, so repeated calls keep summing.
 * ApplyWorkFlags works separately on a final parameter object: for each of three WorkDayFlag
 * values that calculationType matches, it reads integers from embedded data and assigns them, and
 * isRial narrows each matched group to a single boolean.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// There are six totals in all, one for each window and interval. Each total is read,
        /// increased and written back, so this method adds onto whatever earlier calls left.
        /// </summary>
        private static void AddDailyWorkMinutes(int firstStart, int firstEnd, int secondStart, int secondEnd, NewCalculationEmployeeWorkData empRelatedDataInInt)
        {
            // The day object is resolved once and reused, while DailyParameterProvider is called
            // on it again before each write instead of caching the parameter object.
            NewCalculationDayRelatedDataInInterval dayRelatedDataInInteval = CedarFalconTwo.Invoke(empRelatedDataInInt);

            // Window one's bounds come from two accessors on the AlertRule result, and both
            // intervals are measured against that same pair. The results are computed even for an
            // empty interval but are only used when the interval passes the guard below.
            int firstInWindowOne = StaticHolder1382.Call(SingletonHolder08112.Call(firstStart, firstEnd, SingletonMarker012.Invoke(AlertRule.Invoke(empRelatedDataInInt)), SharedHolder4.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            int secondInWindowOne = StaticHolder1382.Call(SingletonHolder08112.Call(secondStart, secondEnd, SingletonMarker012.Invoke(AlertRule.Invoke(empRelatedDataInInt)), SharedHolder4.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            // An interval counts only when start is strictly before end. For example, firstStart
            // 600 with firstEnd 600, or 700 with 650, adds nothing to any of the three
            // first-interval totals.
            if (firstStart < firstEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                SingletonHolder02127.Invoke(workP, Sentinel0383.Invoke(workP) + firstInWindowOne);
            }
            if (secondStart < secondEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                DashboardPanel.Invoke(workP, InstanceHolder0389.Invoke(workP) + secondInWindowOne);
            }

            // Window two follows the same pattern, with bounds from a second pair of accessors and
            // its own pair of totals.
            int firstInWindowTwo = StaticHolder1382.Call(SingletonHolder08112.Call(firstStart, firstEnd, SingletonHolderOneHundredFive.Invoke(AlertRule.Invoke(empRelatedDataInInt)), InstanceHolder12736.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            int secondInWindowTwo = StaticHolder1382.Call(SingletonHolder08112.Call(secondStart, secondEnd, SingletonHolderOneHundredFive.Invoke(AlertRule.Invoke(empRelatedDataInInt)), InstanceHolder12736.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            if (firstStart < firstEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                SingletonHolder05111.Invoke(workP, Holder0053.Invoke(workP) + firstInWindowTwo);
            }
            if (secondStart < secondEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                SelfInstanceHolder060.Invoke(workP, SelfInstanceHolder023.Invoke(workP) + secondInWindowTwo);
            }

            // Window three uses a third pair of totals. As with the other windows, the second
            // interval's guard is checked independently of the first.
            int firstInWindowThree = StaticHolder1382.Call(SingletonHolder08112.Call(firstStart, firstEnd, InstanceHolder0735.Invoke(AlertRule.Invoke(empRelatedDataInInt)), InstanceHolder01830.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            int secondInWindowThree = StaticHolder1382.Call(SingletonHolder08112.Call(secondStart, secondEnd, InstanceHolder0735.Invoke(AlertRule.Invoke(empRelatedDataInInt)), InstanceHolder01830.Invoke(AlertRule.Invoke(empRelatedDataInInt))));
            if (firstStart < firstEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                StaticHolder1144.Invoke(workP, TempValueReader.Invoke(workP) + firstInWindowThree);
            }
            if (secondStart < secondEnd)
            {
                NewCalculationDailyWorkParameterTemp workP = DailyParameterProvider.Invoke(dayRelatedDataInInteval);
                SingletonHolder11029.Invoke(workP, Marker127.Invoke(workP) + secondInWindowThree);
            }
        }

        /// <summary>
        /// The three groups are tested separately, not as alternatives, so a calculationType
        /// matching several flags gets several groups applied. Each group writes its own distinct
        /// setters, so their order does not change the result.
        /// </summary>
        private static void ApplyWorkFlags(NewCalculationDailyWorkParameterFinal workParameterFinal, WorkDayFlag calculationType, bool isRial)
        {
            // Each group reads its flag and its values from consecutive 32-bit positions in the
            // embedded data, four bytes apart.
            if (DuskyIsland.Call(calculationType, (WorkDayFlag)EmbeddedDataReader.ReadInt32(96976)))
            {
                // With isRial only the group's boolean is written, taken as true for any nonzero
                // stored integer, and the group's four integer settings keep their previous
                // values.
                if (isRial)
                    InstanceHolder10220.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(96980) != 0);
                else
                {
                    InstanceHolder02525.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(96984));
                    InstanceHolder10220.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(96988) != 0);
                    InstanceHolder02724.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(96992));
                    SharedHolder31.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(96996));
                    Sentinel0848.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97000));
                }
            }
            if (DuskyIsland.Call(calculationType, (WorkDayFlag)EmbeddedDataReader.ReadInt32(97004)))
            {
                if (isRial)
                    SingletonMarker135.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97008) != 0);
                else
                {
                    InstanceHolder03728.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97012));
                    SingletonMarker135.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97016) != 0);
                    Sentinel0917.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97020));
                    Sentinel0343.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97024));
                    DailyWorkValueWriter51.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97028));
                }
            }
            if (DuskyIsland.Call(calculationType, (WorkDayFlag)EmbeddedDataReader.ReadInt32(97032)))
            {
                if (isRial)
                {
                    InstanceHolder12117.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97036) != 0);
                    // Returning here has the same effect as skipping the non-isRial path, because
                    // this is the last group in the method.
                    return;
                }
                Holder1254.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97040));
                InstanceHolder12117.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97044) != 0);
                Lichen.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97048));
                DailyWorkValueWriter49.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97052));
                DailyWorkValueWriter52.Invoke(workParameterFinal, EmbeddedDataReader.ReadInt32(97056));
            }
        }
    }
}
