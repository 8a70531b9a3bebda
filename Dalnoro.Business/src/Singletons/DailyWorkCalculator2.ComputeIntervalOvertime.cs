/*
 * Splits one work interval's minutes into per-mode buckets on the
 * CalculationDailyWorkParameterTemp that InstanceHolder02530 returns for dayData, and returns what
 * is left of an optional allowance. The span toMinute - fromMinute is first reduced by two amounts
 * taken from the totals that BuildOverTimeTotals derives from overTimeInfos. Those two amounts are
 * booked into buckets of their own. Each of the four handled modes uses its own set of buckets,
 * and the day type picks the bucket for the remaining minutes. On Regular and Overtime days an
 * allowance can cap the usual bucket, sending the rest to the bucket that a Holiday or Holiday2
 * day uses in that mode.
 */
namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : System.IDisposable
    {
        /// <summary>
        /// Returns allowanceLeft. This is the incoming remainingAllowance, replaced through
        /// InstanceHolder0739 only when a Regular or Overtime interval passes the minutes threshold
        /// and has a capped allowance above its threshold. Every other effect is an addition to
        /// values on the object reached through dayData, so booking the same interval twice adds
        /// its minutes twice. remainingAllowance is a by-value parameter, so the ref passes below
        /// reach only this method's copy, never the caller's variable.
        /// </summary>
        private static System.Nullable<int> ComputeIntervalOvertime(int fromMinute, int toMinute, System.Nullable<int> remainingAllowance, DailyWorkCalculator2.DayType dayType, DailyWorkCalculator2.CalculationMode mode, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationOverTimeInfo[] overTimeInfos, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayRelatedDataInInterval dayData)
        {
            // Raw length of the interval in minutes. For example, fromMinute 480 and toMinute 720
            // give 240.
            var minutes = toMinute - fromMinute;
            // totals is built from the same bounds and overTimeInfos. Its two parts, read through
            // InstanceHolder06212 and SingletonHolder02620, shrink the span on the next line and
            // are then booked separately in every mode.
            var totals = BuildOverTimeTotals(fromMinute, toMinute, overTimeInfos);
            // Both totals parts are removed before any day-type booking, because each mode books
            // them into their own buckets and they would otherwise be counted twice. With a
            // 240-minute span and parts of 30 and 15, the day-type switch sees 195 minutes.
            minutes -= InstanceHolder06212.Invoke(totals) + SingletonHolder02620.Invoke(totals);
            // allowanceLeft starts as a copy of remainingAllowance, since Nullable<int> is a
            // struct, and becomes the return value. It keeps the input value on every path that
            // skips InstanceHolder0739. Such paths include a Holiday, Holiday2 or Unpaid day, a
            // span at or below the minutes threshold, an uncapped allowance, or a mode outside the
            // four cases.
            var allowanceLeft = remainingAllowance;
            // The four mode cases share one shape. They differ in which read and write pairs they
            // call on the day parameters and in which EmbeddedDataReader offsets supply their
            // thresholds. There is no default case, so an unmatched mode books nothing and returns
            // the allowance unchanged.
            switch (mode)
            {
                case DailyWorkCalculator2.CalculationMode.Early:
                    // Each totals part is booked only when it exceeds its own threshold. In Early
                    // the first part is read through Sentinel77 and written back through
                    // InstanceHolder09621. An Overtime day uses the same pair for its
                    // within-allowance minutes.
                    if (InstanceHolder06212.Invoke(totals) > EmbeddedDataReader.ReadInt32(104380))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        InstanceHolder09621.Invoke(dailyWork, Sentinel77.Invoke(dailyWork) + InstanceHolder06212.Invoke(totals));
                    }
                    // The second part goes through SingletonHolder0524 and Marker0512. This is the
                    // pair a Holiday2 day fills, and Overtime excess lands there too.
                    if (SingletonHolder02620.Invoke(totals) > EmbeddedDataReader.ReadInt32(104384))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        Marker0512.Invoke(dailyWork, SingletonHolder0524.Invoke(dailyWork) + SingletonHolder02620.Invoke(totals));
                    }
                    // At or below this threshold the remaining minutes are not booked for this
                    // interval and allowanceLeft is returned unchanged. The totals parts above are
                    // booked either way.
                    if (minutes > EmbeddedDataReader.ReadInt32(104388))
                    {
                        // Regular and Overtime days may split the minutes against the allowance.
                        // Holiday, Holiday2 and Unpaid days add the whole span to one bucket
                        // without touching the allowance. A day type outside these five cases
                        // books nothing.
                        switch (dayType)
                        {
                            case DailyWorkCalculator2.DayType.Regular:
                                // InstanceHolder706 tests remainingAllowance to choose between the
                                // capped path and the uncapped else path further down. On the
                                // uncapped path every minute goes to the Regular bucket.
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    // A capped allowance whose value, as read through
                                    // SingletonHolder04414, is at or below this threshold sends
                                    // the whole span to the excess bucket. Only a value above it
                                    // is split.
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104392))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                        // Sentinel1084 computes the within-allowance share from
                                        // the allowance value and the minutes. That share is added
                                        // to the Regular bucket, read through SingletonHolder0377
                                        // and written through Sentinel0728.
                                        Sentinel0728.Invoke(regularParams, SingletonHolder0377.Invoke(regularParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        // Worked case: an allowance value of 90 with 120 minutes
                                        // takes this branch and books 120 - 90 = 30 minutes as
                                        // excess. With exactly 90 minutes the same branch runs and
                                        // books an excess of 0.
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            // The excess is added to what the bucket already
                                            // held.
                                            StateMarker076.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder06429.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            // Once the span meets or passes the allowance,
                                            // allowanceLeft is set to the value EmbeddedDataReader
                                            // reads, not to the allowance minus the minutes.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104396));
                                        }
                                        else
                                        {
                                            // The span fits inside the allowance, so the rest
                                            // carries forward and no excess is booked. An
                                            // allowance value of 90 and 60 minutes give
                                            // allowanceLeft 30.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // The allowance is at or below its threshold, so the
                                        // interval counts as excess. It is added to the bucket's
                                        // value.
                                        StateMarker076.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder06429.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // Uncapped path: the whole span goes to the Regular bucket and
                                    // allowanceLeft stays as passed in.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                    Sentinel0728.Invoke(regularParams, SingletonHolder0377.Invoke(regularParams) + minutes);
                                }
                                break;
                            // Overtime follows the Regular steps with other buckets.
                            // Within-allowance minutes go through Sentinel77 and
                            // InstanceHolder09621, the pair that receives the first totals part.
                            // Excess goes through SingletonHolder0524 and Marker0512.
                            case DailyWorkCalculator2.DayType.Overtime:
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104400))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                        // Within-allowance share for an Overtime day, computed by
                                        // Sentinel1084 as for Regular and added to the
                                        // first-totals bucket.
                                        InstanceHolder09621.Invoke(overtimeParams, Sentinel77.Invoke(overtimeParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            // Overtime excess, minutes minus the allowance value,
                                            // is added to this mode's Holiday2 bucket, next to the
                                            // second totals part.
                                            Marker0512.Invoke(InstanceHolder02530.Invoke(dayData), SingletonHolder0524.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104404));
                                        }
                                        else
                                        {
                                            // Carry-forward as for Regular: for example, an
                                            // allowance value of 50 and 20 minutes leave
                                            // allowanceLeft at 30.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        // With the allowance at or below its threshold, the whole
                                        // span counts as excess and goes to the Holiday2 bucket.
                                        Marker0512.Invoke(InstanceHolder02530.Invoke(dayData), SingletonHolder0524.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    // Uncapped Overtime: the full span goes to the Overtime
                                    // bucket, and the allowance is not changed.
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                    InstanceHolder09621.Invoke(overtimeParams, Sentinel77.Invoke(overtimeParams) + minutes);
                                }
                                break;
                            // A Holiday day adds the full span to the bucket that also collects
                            // Regular excess in this mode.
                            case DailyWorkCalculator2.DayType.Holiday:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holidayParams = InstanceHolder02530.Invoke(dayData);
                                StateMarker076.Invoke(holidayParams, InstanceHolder06429.Invoke(holidayParams) + minutes);
                                break;
                            // A Holiday2 day adds the full span to the bucket that collects
                            // Overtime excess and the second totals part.
                            case DailyWorkCalculator2.DayType.Holiday2:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holiday2Params = InstanceHolder02530.Invoke(dayData);
                                Marker0512.Invoke(holiday2Params, SingletonHolder0524.Invoke(holiday2Params) + minutes);
                                break;
                            // Unpaid days use InstanceHolder1338 and SingletonHolder14032, a pair
                            // that no other case in Early calls.
                            case DailyWorkCalculator2.DayType.Unpaid:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unpaidParams = InstanceHolder02530.Invoke(dayData);
                                SingletonHolder14032.Invoke(unpaidParams, InstanceHolder1338.Invoke(unpaidParams) + minutes);
                                break;
                        }
                    }
                    break;
                // Middle repeats the Early flow with these pairs: ProxyHolder0231 with
                // InstanceHolder06821 for Overtime and the first totals part; SingletonHolder03024
                // with EchoHolder for Holiday2, Overtime excess and the second totals part;
                // SlotHolder0882 with Sentinel1175 for Holiday; and InstanceHolder063 with
                // SingletonHolder0145 for Regular.
                case DailyWorkCalculator2.CalculationMode.Middle:
                    if (InstanceHolder06212.Invoke(totals) > EmbeddedDataReader.ReadInt32(104408))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        InstanceHolder06821.Invoke(dailyWork, ProxyHolder0231.Invoke(dailyWork) + InstanceHolder06212.Invoke(totals));
                    }
                    if (SingletonHolder02620.Invoke(totals) > EmbeddedDataReader.ReadInt32(104412))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        EchoHolder.Invoke(dailyWork, SingletonHolder03024.Invoke(dailyWork) + SingletonHolder02620.Invoke(totals));
                    }
                    // This is the same minutes gate as in Early, with its own threshold. Below it,
                    // only the totals parts are booked for Middle.
                    if (minutes > EmbeddedDataReader.ReadInt32(104416))
                    {
                        switch (dayType)
                        {
                            case DailyWorkCalculator2.DayType.Regular:
                                // The allowance split is the same as in Early. The excess goes to
                                // the bucket this mode's Holiday day uses, and it is added to that
                                // bucket's value.
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104420))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                        // Within-allowance share for a Middle Regular day,
                                        // computed by Sentinel1084 and added through
                                        // InstanceHolder063 and SingletonHolder0145.
                                        SingletonHolder0145.Invoke(regularParams, InstanceHolder063.Invoke(regularParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            Sentinel1175.Invoke(InstanceHolder02530.Invoke(dayData), SlotHolder0882.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            // Allowance used up: allowanceLeft takes this mode's
                                            // stored value instead of a difference.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104424));
                                        }
                                        else
                                        {
                                            // Carry-forward: an allowance value of 45 and 20
                                            // minutes leave allowanceLeft at 25.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        Sentinel1175.Invoke(InstanceHolder02530.Invoke(dayData), SlotHolder0882.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                    // Uncapped Middle Regular: the whole span goes to the Regular
                                    // bucket.
                                    SingletonHolder0145.Invoke(regularParams, InstanceHolder063.Invoke(regularParams) + minutes);
                                }
                                break;
                            // Middle Overtime sends its within-allowance share to the first-totals
                            // bucket. The excess, or the whole span when the allowance is at or
                            // below its threshold, goes to the Holiday2 bucket.
                            case DailyWorkCalculator2.DayType.Overtime:
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104428))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                        InstanceHolder06821.Invoke(overtimeParams, ProxyHolder0231.Invoke(overtimeParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            // Overtime excess joins the Holiday2 bucket through
                                            // SingletonHolder03024 and EchoHolder.
                                            EchoHolder.Invoke(InstanceHolder02530.Invoke(dayData), SingletonHolder03024.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104432));
                                        }
                                        else
                                        {
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        EchoHolder.Invoke(InstanceHolder02530.Invoke(dayData), SingletonHolder03024.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                    // Uncapped Middle Overtime: the full span goes to the Overtime
                                    // bucket.
                                    InstanceHolder06821.Invoke(overtimeParams, ProxyHolder0231.Invoke(overtimeParams) + minutes);
                                }
                                break;
                            case DailyWorkCalculator2.DayType.Holiday:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holidayParams = InstanceHolder02530.Invoke(dayData);
                                // Middle Holiday adds the full span to the bucket that Regular
                                // excess also fills.
                                Sentinel1175.Invoke(holidayParams, SlotHolder0882.Invoke(holidayParams) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Holiday2:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holiday2Params = InstanceHolder02530.Invoke(dayData);
                                // Middle Holiday2 adds the full span to the bucket shared with
                                // Overtime excess and the second totals part.
                                EchoHolder.Invoke(holiday2Params, SingletonHolder03024.Invoke(holiday2Params) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Unpaid:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unpaidParams = InstanceHolder02530.Invoke(dayData);
                                // Unpaid in Middle uses InstanceHolder12514 and Slot0082, a pair
                                // that no other Middle case calls.
                                Slot0082.Invoke(unpaidParams, InstanceHolder12514.Invoke(unpaidParams) + minutes);
                                break;
                        }
                    }
                    break;
                // Late repeats the flow with these pairs: InstanceHolder1348 with
                // InstanceHolder06125 for Overtime and the first totals part; InstanceHolder07917
                // with SingletonHolder0604 for Holiday2 and the second totals part;
                // InstanceHolder402 with InstanceHolder03215 for Holiday; and IronBeacon with
                // InstanceHolder13420 for Regular.
                case DailyWorkCalculator2.CalculationMode.Late:
                    if (InstanceHolder06212.Invoke(totals) > EmbeddedDataReader.ReadInt32(104436))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        InstanceHolder06125.Invoke(dailyWork, InstanceHolder1348.Invoke(dailyWork) + InstanceHolder06212.Invoke(totals));
                    }
                    if (SingletonHolder02620.Invoke(totals) > EmbeddedDataReader.ReadInt32(104440))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        SingletonHolder0604.Invoke(dailyWork, InstanceHolder07917.Invoke(dailyWork) + SingletonHolder02620.Invoke(totals));
                    }
                    // Late minutes gate. At or below its threshold, allowanceLeft is returned as
                    // passed in.
                    if (minutes > EmbeddedDataReader.ReadInt32(104444))
                    {
                        switch (dayType)
                        {
                            case DailyWorkCalculator2.DayType.Regular:
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    // Late Regular with a capped allowance: a value above the
                                    // threshold is split. Anything else goes whole to the Holiday
                                    // bucket in the else branch below.
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104448))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                        // Within-allowance share for Late Regular, computed by
                                        // Sentinel1084 and added through IronBeacon and
                                        // InstanceHolder13420.
                                        InstanceHolder13420.Invoke(regularParams, IronBeacon.Invoke(regularParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            // Excess beyond the allowance joins the Holiday
                                            // bucket. For example, 100 minutes against an
                                            // allowance value of 70 add 30 here.
                                            InstanceHolder03215.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder402.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104452));
                                        }
                                        else
                                        {
                                            // Carry-forward for Late Regular: an allowance value
                                            // of 70 and 40 minutes leave allowanceLeft at 30.
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        InstanceHolder03215.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder402.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                    // Uncapped Late Regular: the whole span goes to the Regular
                                    // bucket.
                                    InstanceHolder13420.Invoke(regularParams, IronBeacon.Invoke(regularParams) + minutes);
                                }
                                break;
                            case DailyWorkCalculator2.DayType.Overtime:
                                // Overtime excess goes to the bucket this mode's Holiday2 day
                                // uses. It is added to that bucket's value.
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104456))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                        // The within-allowance share for Late Overtime goes to the
                                        // same bucket as the first totals part.
                                        InstanceHolder06125.Invoke(overtimeParams, InstanceHolder1348.Invoke(overtimeParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            SingletonHolder0604.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder07917.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104460));
                                        }
                                        else
                                        {
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        }
                                    }
                                    else
                                    {
                                        SingletonHolder0604.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder07917.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    }
                                }
                                else
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                    // Uncapped Late Overtime: the full span goes to the Overtime
                                    // bucket.
                                    InstanceHolder06125.Invoke(overtimeParams, InstanceHolder1348.Invoke(overtimeParams) + minutes);
                                }
                                break;
                            case DailyWorkCalculator2.DayType.Holiday:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holidayParams = InstanceHolder02530.Invoke(dayData);
                                // Late Holiday adds the full span to the bucket that also collects
                                // Late Regular excess.
                                InstanceHolder03215.Invoke(holidayParams, InstanceHolder402.Invoke(holidayParams) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Holiday2:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holiday2Params = InstanceHolder02530.Invoke(dayData);
                                // Late Holiday2 adds the full span to the bucket shared with
                                // Overtime excess and the second totals part.
                                SingletonHolder0604.Invoke(holiday2Params, InstanceHolder07917.Invoke(holiday2Params) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Unpaid:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unpaidParams = InstanceHolder02530.Invoke(dayData);
                                // Unpaid in Late uses SelfHolder077 and Upcreek, a pair that no
                                // other Late case calls.
                                Upcreek.Invoke(unpaidParams, SelfHolder077.Invoke(unpaidParams) + minutes);
                                break;
                        }
                    }
                    break;
                // None repeats the flow with these pairs: InstanceHolder0894 with
                // SingletonHolder0337 for Overtime and the first totals part; InstanceHolder10924
                // with SingletonHolder08414 for Holiday2 and the second totals part; Sentinel039
                // with SingletonHolder14413 for Holiday; and StateMarker031 with ProxyHolder0477
                // for Regular.
                case DailyWorkCalculator2.CalculationMode.None:
                    if (InstanceHolder06212.Invoke(totals) > EmbeddedDataReader.ReadInt32(104464))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        SingletonHolder0337.Invoke(dailyWork, InstanceHolder0894.Invoke(dailyWork) + InstanceHolder06212.Invoke(totals));
                    }
                    if (SingletonHolder02620.Invoke(totals) > EmbeddedDataReader.ReadInt32(104468))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
                        SingletonHolder08414.Invoke(dailyWork, InstanceHolder10924.Invoke(dailyWork) + SingletonHolder02620.Invoke(totals));
                    }
                    // None minutes gate. Below or at its threshold, only the totals parts are
                    // booked.
                    if (minutes > EmbeddedDataReader.ReadInt32(104472))
                    {
                        switch (dayType)
                        {
                            case DailyWorkCalculator2.DayType.Regular:
                                // None writes the allowance branches with early breaks instead of
                                // else blocks. Each break leaves the dayType switch, so the
                                // outcomes match those of the other modes.
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104476))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp regularParams = InstanceHolder02530.Invoke(dayData);
                                        // Within-allowance share for None Regular, computed by
                                        // Sentinel1084 and added through StateMarker031 and
                                        // ProxyHolder0477.
                                        ProxyHolder0477.Invoke(regularParams, StateMarker031.Invoke(regularParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            // Excess for None Regular joins the Holiday bucket,
                                            // read through Sentinel039.
                                            SingletonHolder14413.Invoke(InstanceHolder02530.Invoke(dayData), Sentinel039.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104480));
                                            // This break ends the Regular case right after the
                                            // excess is booked. It skips the carry-forward line
                                            // below, which would otherwise overwrite
                                            // allowanceLeft.
                                            break;
                                        }
                                        // Reached only when the span is below the allowance value.
                                        // allowanceLeft becomes the value minus the minutes, for
                                        // example 80 - 50 = 30.
                                        InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        break;
                                    }
                                    // Reached when the capped allowance is at or below its
                                    // threshold. The whole span goes to the Holiday bucket.
                                    SingletonHolder14413.Invoke(InstanceHolder02530.Invoke(dayData), Sentinel039.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    break;
                                }
                                // Reached only when InstanceHolder706 rejects the allowance. The
                                // whole span goes to the Regular bucket.
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unlimitedRegularParams = InstanceHolder02530.Invoke(dayData);
                                ProxyHolder0477.Invoke(unlimitedRegularParams, StateMarker031.Invoke(unlimitedRegularParams) + minutes);
                                break;
                            // None Overtime uses the same early-break layout. Its within-allowance
                            // share goes to the first-totals bucket and its excess goes to the
                            // Holiday2 bucket.
                            case DailyWorkCalculator2.DayType.Overtime:
                                if (InstanceHolder706.InvokeStatic(ref remainingAllowance))
                                {
                                    if (SingletonHolder04414.InvokeStatic(ref remainingAllowance) > EmbeddedDataReader.ReadInt32(104484))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp overtimeParams = InstanceHolder02530.Invoke(dayData);
                                        SingletonHolder0337.Invoke(overtimeParams, InstanceHolder0894.Invoke(overtimeParams) + Sentinel1084.InvokeStatic(SingletonHolder04414.InvokeStatic(ref remainingAllowance), minutes));
                                        if (minutes >= SingletonHolder04414.InvokeStatic(ref remainingAllowance))
                                        {
                                            SingletonHolder08414.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder10924.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes - SingletonHolder04414.InvokeStatic(ref remainingAllowance));
                                            InstanceHolder0739.InvokeStatic(ref allowanceLeft, EmbeddedDataReader.ReadInt32(104488));
                                            // This break keeps the carry-forward line from
                                            // replacing the stored value that allowanceLeft just
                                            // received.
                                            break;
                                        }
                                        // Span below the allowance value: the difference carries
                                        // forward as allowanceLeft.
                                        InstanceHolder0739.InvokeStatic(ref allowanceLeft, SingletonHolder04414.InvokeStatic(ref remainingAllowance) - minutes);
                                        break;
                                    }
                                    // Allowance at or below its threshold: the whole span goes to
                                    // the Holiday2 bucket.
                                    SingletonHolder08414.Invoke(InstanceHolder02530.Invoke(dayData), InstanceHolder10924.Invoke(InstanceHolder02530.Invoke(dayData)) + minutes);
                                    break;
                                }
                                // Uncapped None Overtime: the full span goes to the Overtime
                                // bucket.
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unlimitedOvertimeParams = InstanceHolder02530.Invoke(dayData);
                                SingletonHolder0337.Invoke(unlimitedOvertimeParams, InstanceHolder0894.Invoke(unlimitedOvertimeParams) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Holiday:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holidayParams = InstanceHolder02530.Invoke(dayData);
                                // None Holiday adds the full span to the bucket that None Regular
                                // excess also fills.
                                SingletonHolder14413.Invoke(holidayParams, Sentinel039.Invoke(holidayParams) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Holiday2:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp holiday2Params = InstanceHolder02530.Invoke(dayData);
                                // None Holiday2 adds the full span to the bucket shared with
                                // Overtime excess and the second totals part.
                                SingletonHolder08414.Invoke(holiday2Params, InstanceHolder10924.Invoke(holiday2Params) + minutes);
                                break;
                            case DailyWorkCalculator2.DayType.Unpaid:
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterTemp unpaidParams = InstanceHolder02530.Invoke(dayData);
                                // Unpaid in None uses SingletonHolder1148 and InstanceHolder06225,
                                // a pair that no other None case calls.
                                InstanceHolder06225.Invoke(unpaidParams, SingletonHolder1148.Invoke(unpaidParams) + minutes);
                                break;
                        }
                    }
                    break;
            }
            // The caller receives the original remainingAllowance unless a Regular or Overtime
            // split wrote to allowanceLeft.
            return allowanceLeft;
        }
    }
}
