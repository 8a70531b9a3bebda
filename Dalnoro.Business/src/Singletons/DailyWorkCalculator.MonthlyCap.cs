/*
 * Folds a day's minutes into monthly totals and writes key-derived values into a day's parameter
 * object. ApplyMonthlyCap checks minutes above an embedded threshold against a limit read from the
 * monthly parameter. It credits the part counted against that limit to one or two filter-specific
 * totals and returns the rest. ApplyDayRelatedData and ApplyDailyParameters each derive three
 * values from the two keys and from value pairs reached through AlertRule, using the same
 * SingletonHolder08112 then StaticHolder1382 chain. The first overwrites three targets and may set
 * flags; the second adds to existing values unless the kind is excluded.
 */
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using System;

namespace Singletons
{
    sealed partial class DailyWorkCalculator : IDisposable{
        /// <summary>
        /// Mutates monthlyParameter in place and returns the minutes left over. Callers must use
        /// the return value, because the input minutes are not tracked anywhere else.
        /// </summary>
        static private int ApplyMonthlyCap(int minutes, DailyWorkCalculator.EntryFilter filter, CalculationSharedDto.NewCalculationMonthlyWorkParameter monthlyParameter) {
            // Minutes at or below the embedded threshold skip every write and come back unchanged.
            if (minutes > EmbeddedDataReader.ReadInt32(96864)) {
                // Example, assuming 50 passes the threshold check: with a limit of 30, 30 is
                // subtracted from minutes, 30 is credited to the filter's total, and 20 is
                // returned.
                if (InstanceHolder07826.Invoke(monthlyParameter) <= minutes) {
                    minutes -= InstanceHolder07826.Invoke(monthlyParameter);
                    // Full credits two separate totals. An unmatched filter value credits none,
                    // yet AmberNode2 is still written afterwards.
                    switch (filter) {
                    case DailyWorkCalculator.EntryFilter.Zero:
                        InstanceHolder0116.Invoke(monthlyParameter, InstanceHolder03311.Invoke(monthlyParameter) + InstanceHolder07826.Invoke(monthlyParameter));
                        break;
                    case DailyWorkCalculator.EntryFilter.Half:
                        SingletonHolder09525.Invoke(monthlyParameter, SlotHolder0183.Invoke(monthlyParameter) + InstanceHolder07826.Invoke(monthlyParameter));
                        break;
                    case DailyWorkCalculator.EntryFilter.Full:
                        InstanceHolder0872.Invoke(monthlyParameter, InstanceHolder12122.Invoke(monthlyParameter) + InstanceHolder07826.Invoke(monthlyParameter));
                        InstanceHolder0116.Invoke(monthlyParameter, InstanceHolder03311.Invoke(monthlyParameter) + InstanceHolder07826.Invoke(monthlyParameter));
                        break;
                    case DailyWorkCalculator.EntryFilter.Double:
                        InstanceHolder11911.Invoke(monthlyParameter, InstanceHolder10727.Invoke(monthlyParameter) + InstanceHolder07826.Invoke(monthlyParameter));
                        break;
                    }
                    AmberNode2.Invoke(monthlyParameter, EmbeddedDataReader.ReadInt32(96868));
                } else {
                    // Example: with a limit of 30 and 10 minutes, AmberNode2 receives 20 and 10 is
                    // credited to the filter's total.
                    AmberNode2.Invoke(monthlyParameter, InstanceHolder07826.Invoke(monthlyParameter) - minutes);
                    switch (filter) {
                    case DailyWorkCalculator.EntryFilter.Zero:
                        InstanceHolder0116.Invoke(monthlyParameter, InstanceHolder03311.Invoke(monthlyParameter) + minutes);
                        break;
                    case DailyWorkCalculator.EntryFilter.Half:
                        SingletonHolder09525.Invoke(monthlyParameter, SlotHolder0183.Invoke(monthlyParameter) + minutes);
                        break;
                    case DailyWorkCalculator.EntryFilter.Full:
                        InstanceHolder0872.Invoke(monthlyParameter, InstanceHolder12122.Invoke(monthlyParameter) + minutes);
                        InstanceHolder0116.Invoke(monthlyParameter, InstanceHolder03311.Invoke(monthlyParameter) + minutes);
                        break;
                    case DailyWorkCalculator.EntryFilter.Double:
                        InstanceHolder11911.Invoke(monthlyParameter, InstanceHolder10727.Invoke(monthlyParameter) + minutes);
                        break;
                    }
                    // Every minute has now been credited, so the result is replaced by the
                    // embedded value instead of the remainder.
                    minutes = EmbeddedDataReader.ReadInt32(96872);
                }
            }
            return minutes;
        }
       
            /// <summary>
            /// Overwrites three values on the day's parameter object rather than adding to them.
            /// After each of the first two writes, it may set a flag.
            /// </summary>
            static private void ApplyDayRelatedData(int firstKey, int secondKey, CalculationSharedDto.NewCalculationEmployeeWorkData workData) {
            var dayData = CedarFalconTwo.Invoke(workData);
            SingletonHolder01520.Invoke(DailyParameterProvider.Invoke(dayData),
                    StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        SingletonMarker012.Invoke(AlertRule.Invoke(workData)),
                        SharedHolder4.Invoke(AlertRule.Invoke(workData))
                )));
            // The flag is set only when the value read through InstanceHolder14720 exceeds the
            // embedded threshold. Otherwise the flag keeps whatever it already held.
            if (InstanceHolder14720.Invoke(DailyParameterProvider.Invoke(dayData)) > EmbeddedDataReader.ReadInt32(96876)) {
                SingletonHolder04211.Invoke(DailyParameterProvider.Invoke(dayData), EmbeddedDataReader.ReadInt32(96880) != 0);
            }
            SingletonHolder04511.Invoke(DailyParameterProvider.Invoke(dayData), StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        SingletonHolderOneHundredFive.Invoke(AlertRule.Invoke(workData)),
                        InstanceHolder12736.Invoke(AlertRule.Invoke(workData))
                )));
            // Same pattern as the first flag, with its own threshold and flag value.
            if (Singleton0202.Invoke(DailyParameterProvider.Invoke(dayData)) > EmbeddedDataReader.ReadInt32(96884)) {
                SelfInstanceHolder096.Invoke(DailyParameterProvider.Invoke(dayData), EmbeddedDataReader.ReadInt32(96888) != 0);
            }
            // The third value is written without any flag check after it.
            SharedHolder142.Invoke(DailyParameterProvider.Invoke(dayData), StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        InstanceHolder0735.Invoke(AlertRule.Invoke(workData)),
                        InstanceHolder01830.Invoke(AlertRule.Invoke(workData))
                )));
            if (InstanceHolder225.Invoke(DailyParameterProvider.Invoke(dayData)) > EmbeddedDataReader.ReadInt32(96892)) {
                FlagSetterC.Invoke(DailyParameterProvider.Invoke(dayData), EmbeddedDataReader.ReadInt32(96896) != 0);
            }
        }
        /// <summary>
        /// Uses the same three value pairs as ApplyDayRelatedData but accumulates, so repeated
        /// calls keep adding to the stored values.
        /// </summary>
        static private void ApplyDailyParameters(int firstKey, int secondKey, DailyWorkCalculator.CalculationKind kind, CalculationSharedDto.NewCalculationEmployeeWorkData workData) {
            var dayData = CedarFalconTwo.Invoke(workData);
            // A kind equal to either embedded value leaves the parameters untouched. Only other
            // kinds reach the additions.
            if ((int)kind != EmbeddedDataReader.ReadInt32(96900)) {
                if ((int)kind != EmbeddedDataReader.ReadInt32(96904)) {
                    // Each step reads and writes through one fetched parameter object, so the sum
                    // is stored back onto the same object it was read from.
                    var firstParameters = DailyParameterProvider.Invoke(dayData);
                    SingletonHolder0887.Invoke(firstParameters, SingletonHolder07312.Invoke(firstParameters) + StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        SingletonMarker012.Invoke(AlertRule.Invoke(workData)),
                        SharedHolder4.Invoke(AlertRule.Invoke(workData))
                    )));
                    var secondParameters = DailyParameterProvider.Invoke(dayData);
                    Sentinel0792.Invoke(secondParameters, SingletonHolder04126.Invoke(secondParameters) + StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        SingletonHolderOneHundredFive.Invoke(AlertRule.Invoke(workData)),
                        InstanceHolder12736.Invoke(AlertRule.Invoke(workData))
                    )));
                    var thirdParameters = DailyParameterProvider.Invoke(dayData);
                    Holder0682.Invoke(thirdParameters, InstanceHolder00315.Invoke(thirdParameters) + StaticHolder1382.Execute(SingletonHolder08112.Execute(firstKey, secondKey,
                        InstanceHolder0735.Invoke(AlertRule.Invoke(workData)),
                        InstanceHolder01830.Invoke(AlertRule.Invoke(workData))
                    )));
                }
            }
        }

    }
}
