/*
 * Adds a number of minutes to a value on the daily work parameter that DailyParameterProvider
 * returns for a day, and picks which value by an adjustment mode and an adjustment target. When
 * the minutes exceed a threshold read from EmbeddedDataReader, it also raises a matching byte
 * counter. Each mode and target pair uses its own pair of Invoke helpers, so the four mode cases
 * share one shape but touch different values. A second helper wraps one account code in a list,
 * passes it to AllocateMinutes and returns that method's result.
 */
using System;
using System.Collections.Generic;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Mode and target pick one branch. In it, minutes is added to the value the first helper
        /// returns for the day's parameter, and the sum goes to a second helper. A counter is
        /// raised only when minutes is above that branch's threshold. Nothing is returned; all
        /// effects go through the helpers on the parameter objects.
        /// </summary>
        private static void ApplyAdjustment(int minutes, DailyWorkCalculator.AdjustmentMode mode, DailyWorkCalculator.AdjustmentTarget target, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval dayData)
        {
            // All four named modes use the same two-branch layout. Any other mode value reaches
            // default and leaves dayData unchanged.
            switch (mode)
            {
                case DailyWorkCalculator.AdjustmentMode.None:
                {
                    // default(AdjustmentTarget) is the enum's zero value, so this branch handles a
                    // target whose underlying value is 0. The else-if compares the target's
                    // integer value with one read from EmbeddedDataReader. A target that matches
                    // neither branch leaves the day untouched, even in a listed mode.
                    if (target == default(DailyWorkCalculator.AdjustmentTarget))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp temp = DailyParameterProvider.Invoke(dayData);
                        // Example: if InstanceHolder0542 yields 120 for temp and minutes is 30,
                        // SlotHolder0893 receives temp and 150. Negative minutes are added as they
                        // are and lower the sum.
                        SlotHolder0893.Invoke(temp, InstanceHolder0542.Invoke(temp) + minutes);
                        // The comparison is strict: minutes equal to the threshold still change
                        // the sum above but leave the counter alone.
                        if (minutes > EmbeddedDataReader.ReadInt32(96748))
                        {
                            // The parameter is fetched again from DailyParameterProvider instead
                            // of reusing temp, so the counter step works on whatever object this
                            // second call returns.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp counterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = InstanceHolder0464.Invoke(counterTemp);
                            // The new count is cast to byte; in an unchecked context a sum above
                            // 255 wraps, so 255 plus 1 gives 0.
                            SingletonHolder06427.Invoke(counterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96752)));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96744))
                    {
                        // This follows the same steps as the zero-target branch, but through
                        // Slot0212 and StaticHolder1293, with its own threshold and increment.
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherTemp = DailyParameterProvider.Invoke(dayData);
                        StaticHolder1293.Invoke(otherTemp, Slot0212.Invoke(otherTemp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96756))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherCounterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = CounterHolder01.Invoke(otherCounterTemp);
                            SharedHolder02.Invoke(otherCounterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96760)));
                        }
                    }
                    // Each case ends with break, because C# does not allow falling through into
                    // the next case.
                    break;
                }
                // Short mode repeats the layout of None with its own helpers and its own embedded
                // values at other offsets.
                case DailyWorkCalculator.AdjustmentMode.Short:
                {
                    if (target == default(DailyWorkCalculator.AdjustmentTarget))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp temp = DailyParameterProvider.Invoke(dayData);
                        Singleton0072.Invoke(temp, Sentinel0867.Invoke(temp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96768))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp counterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = Sentinel0018.Invoke(counterTemp);
                            Sentinel1317.Invoke(counterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96772)));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96764))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherTemp = DailyParameterProvider.Invoke(dayData);
                        CedarTablet.Invoke(otherTemp, SingletonHolder04618.Invoke(otherTemp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96776))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherCounterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = SharedHolder362.Invoke(otherCounterTemp);
                            Slot003.Invoke(otherCounterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96780)));
                        }
                    }
                    break;
                }
                // Long mode uses the same layout, with offsets that continue after those of Short.
                case DailyWorkCalculator.AdjustmentMode.Long:
                {
                    if (target == default(DailyWorkCalculator.AdjustmentTarget))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp temp = DailyParameterProvider.Invoke(dayData);
                        InstanceHolder03623.Invoke(temp, InstanceHolder1165.Invoke(temp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96788))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp counterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = CounterHolder02.Invoke(counterTemp);
                            InstanceHolder08025.Invoke(counterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96792)));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96784))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherTemp = DailyParameterProvider.Invoke(dayData);
                        InstanceHolder06314.Invoke(otherTemp, Slot118.Invoke(otherTemp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96796))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherCounterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = StaticHolder112.Invoke(otherCounterTemp);
                            SingletonHolder10431.Invoke(otherCounterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96800)));
                        }
                    }
                    break;
                }
                // Extended mode uses the same layout; its offsets are the last ones this method
                // reads.
                case DailyWorkCalculator.AdjustmentMode.Extended:
                {
                    if (target == default(DailyWorkCalculator.AdjustmentTarget))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp temp = DailyParameterProvider.Invoke(dayData);
                        TokenNarcissus.Invoke(temp, ProtectedSharedInstanceHolder150.Invoke(temp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96808))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp counterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = InstanceHolder0588.Invoke(counterTemp);
                            InstanceHolder09523.Invoke(counterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96812)));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96804))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherTemp = DailyParameterProvider.Invoke(dayData);
                        SingletonHolder922.Invoke(otherTemp, SlotHolder1262.Invoke(otherTemp) + minutes);
                        if (minutes > EmbeddedDataReader.ReadInt32(96816))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp otherCounterTemp = DailyParameterProvider.Invoke(dayData);
                            int count = InstanceHolder08425.Invoke(otherCounterTemp);
                            SingletonHolder0348.Invoke(otherCounterTemp, (byte)(count + EmbeddedDataReader.ReadInt32(96820)));
                        }
                    }
                    break;
                }
                // Mode values outside the four cases, including integers cast to the enum, are
                // ignored without error.
                default:
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Limits allocation to one account code. It builds a code list that includes accountCode,
        /// hands it to AllocateMinutes with the same filter and parameter, and returns that
        /// method's int unchanged.
        /// </summary>
        private static int CollectMatchingEntries(int minutes, DailyWorkCalculator.AccountCode accountCode, DailyWorkCalculator.EntryFilter filter, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterFinal parameter)
        {
            // remaining starts as a copy of minutes, and int is a value type, so AllocateMinutes
            // cannot change the caller's minutes through it.
            int remaining = minutes;
            // The list is built and accountCode is appended before AllocateMinutes runs, so the
            // allocation sees that code among its codes.
            System.Collections.Generic.List<DailyWorkCalculator.AccountCode> codes = AccountCodeListFactory.Create();
            AccountCodeListAppender.Invoke(codes, accountCode);
            return AllocateMinutes(remaining, codes, filter, parameter);
        }
    }
}
