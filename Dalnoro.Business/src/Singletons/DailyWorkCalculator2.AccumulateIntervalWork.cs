/*
 * Splits one interval's overtime minutes across running tallies on a per-day record, which is
 * fetched from calcDayRelated through InstanceHolder02530. The calculation mode and the card
 * category pick which tallies are updated. AccumulateIntervalWork first skips intervals at or
 * below an embedded threshold. Each case then reads a tally through one Invoke call and writes the
 * sum back through a paired setter. For Regular and Overtime cards, the minutes within a remaining
 * full-hour allowance go to one tally and the rest to a second, while NightShift, Holiday and
 * Leave cards add the whole interval to one tally. Because every update is read-then-write on the
 * shared per-day record, passing the same interval twice counts its minutes twice.
 */
namespace Singletons
{
    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using System;

    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Returns the full-hour allowance left after this interval. When the interval is not
        /// split, the incoming value comes back unchanged, including null. So the result can be
        /// passed as _iNOUTovertimeFullHourMinute to the next interval's call.
        /// </summary>
        private static int? AccumulateIntervalWork(
                    int _iOvertimeMinute,
                    int? _iNOUTovertimeFullHourMinute,
                    CardCategory cardCategory,
                    CalculationMode calculationMode,
                    CalculationDayRelatedDataInInterval calcDayRelated)
        {
            // Starts as the incoming value, so any path that sets nothing returns the caller's
            // allowance as given.
            var _iCVovertimeFullHourMinute = _iNOUTovertimeFullHourMinute;

            // Intervals at or below this embedded threshold change no tally and leave the
            // allowance untouched; only longer intervals reach the mode switch.
            if (_iOvertimeMinute <= EmbeddedDataReader.ReadInt32(104492)) return _iCVovertimeFullHourMinute;

            // Neither switch has a default case. A mode or card category without a case writes
            // nothing and returns the incoming allowance.
            switch (calculationMode)
            {
            case CalculationMode.Early:
                switch (cardCategory)
                {
                    // Regular cards split the interval when an allowance above the threshold
                    // exists. The part within the allowance goes to the tally read by Marker092
                    // and written by InstanceHolder313, and the remainder goes to the
                    // EarlyNightShiftReader/Sentinel0963 tally.
                    case CardCategory.Regular:
                        // A null allowance leaves nothing to split against, so the whole interval
                        // goes to the capped-share tally below and null is returned.
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            // An allowance at or below this threshold is treated as used up: the
                            // whole interval goes to the excess tally and the allowance is
                            // returned as given.
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104496))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // Math.Min caps this share at the allowance. Example, assuming 60
                                // passes the threshold check: with 90 minutes and 60 allowed, 60
                                // is added here and 30 go to the excess tally. With 40 minutes and
                                // 60 allowed, 40 is added here and nothing spills over.
                                InstanceHolder313.Invoke(d, Marker092.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                // Equality takes this branch, so an interval that exactly matches
                                // the allowance adds zero to the excess tally. It still replaces
                                // the allowance with the embedded constant rather than the
                                // difference.
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    // The setter is given the current tally plus the excess, so
                                    // this write adds to that tally.
                                    Sentinel0963.Invoke(d, EarlyNightShiftReader.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    // The allowance is fully consumed here, so the next interval
                                    // sees this embedded constant in place of a computed
                                    // remainder.
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104500);
                                }
                                else
                                {
                                    // The remainder is always positive because this branch only
                                    // runs when the interval is shorter than the allowance. With
                                    // 40 minutes against 60, the next call sees 20.
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                // The setter is given the current tally plus the interval, so
                                // this write adds to that tally.
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                Sentinel0963.Invoke(d, EarlyNightShiftReader.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            // With a null allowance, the Regular interval counts entirely toward
                            // the capped-share tally, not the excess one, and the result stays
                            // null.
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            InstanceHolder313.Invoke(d, Marker092.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // Overtime cards repeat the Regular split with their own pairs and threshold.
                    // The capped share goes to SingletonHolder06828/Sentinel1145, and the excess
                    // goes to EarlyHolidayReader/Sentinel0996.
                    case CardCategory.Overtime:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104504))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // The setter receives the current value plus the capped share, so
                                // this adds to the tally rather than replacing it.
                                Sentinel1145.Invoke(d, SingletonHolder06828.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    // Only minutes beyond the allowance land here. The subtraction
                                    // cannot go negative because this branch requires the interval
                                    // to reach the allowance.
                                    Sentinel0996.Invoke(d, EarlyHolidayReader.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104508);
                                }
                                else
                                {
                                    // The leftover allowance is carried to the next interval; for
                                    // example, 30 minutes against 45 allowed leaves 15.
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // Below-threshold allowance: the whole Overtime interval counts as
                                // excess, and the allowance is returned as given.
                                Sentinel0996.Invoke(d, EarlyHolidayReader.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Null allowance: all minutes go to the capped-share tally, and null
                            // is returned.
                            Sentinel1145.Invoke(d, SingletonHolder06828.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.NightShift:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Here the value read comes from the same getter that the regular
                            // excess branch above reads. The write therefore adds this interval
                            // to that tally.
                            Sentinel0963.Invoke(d, EarlyNightShiftReader.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // Holiday cards add the whole interval to the same tally that the Overtime
                    // excess branch writes, and never change the allowance.
                    case CardCategory.Holiday:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            Sentinel0996.Invoke(d, EarlyHolidayReader.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // Leave cards use a tally pair that no other Early case touches, and they
                    // never alter the allowance.
                    case CardCategory.Leave:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            SingletonHolder02121.Invoke(d, InstanceHolder06925.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                }

                break;

            // Middle mode mirrors Early with another set of getter/setter pairs and thresholds.
            // NightShift again shares the Regular excess tally, and Holiday shares the Overtime
            // excess tally.
            case CalculationMode.Middle:
                switch (cardCategory)
                {
                    case CardCategory.Regular:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            // This threshold is read from its own embedded offset, separate from
                            // the Early one, so each mode can cut off differently.
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104512))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // TokenFoxglove is given InstanceHolder14433's current value plus
                                // the capped share, so the write accumulates.
                                TokenFoxglove.Invoke(d, InstanceHolder14433.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    // The excess goes to the Sentinel0946/Sentinel1385 tally, and
                                    // is zero when the interval equals the allowance.
                                    Sentinel1385.Invoke(d, Sentinel0946.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104516);
                                }
                                else
                                {
                                    // The remaining allowance is always positive here, since the
                                    // interval is strictly shorter than the allowance.
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // Allowance at or below the threshold: the whole interval is
                                // counted as excess, and the allowance is returned unchanged.
                                Sentinel1385.Invoke(d, Sentinel0946.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Null allowance: the whole interval goes to the capped-share tally,
                            // and null is returned.
                            TokenFoxglove.Invoke(d, InstanceHolder14433.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // Middle Overtime uses InstanceHolder0985/SingletonHolder1396 for the capped
                    // share and SingletonHolder0474/SingletonHolderOneHundredEight for the excess.
                    case CardCategory.Overtime:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104520))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                SingletonHolder1396.Invoke(d, InstanceHolder0985.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    SingletonHolderOneHundredEight.Invoke(d, SingletonHolder0474.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    // Each mode and category reads this reset value from its own
                                    // embedded offset.
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104524);
                                }
                                else
                                {
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // The whole interval counts as excess when the allowance is at or
                                // below the threshold.
                                SingletonHolderOneHundredEight.Invoke(d, SingletonHolder0474.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            SingletonHolder1396.Invoke(d, InstanceHolder0985.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.NightShift:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // NightShift adds the whole interval to the same tally the Regular
                            // excess branch writes in this mode.
                            Sentinel1385.Invoke(d, Sentinel0946.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Holiday:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Holiday adds to the same tally as the Middle Overtime excess branch.
                            SingletonHolderOneHundredEight.Invoke(d, SingletonHolder0474.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Leave:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Leave uses the SharedHolder75/Holder134 pair, which only this case
                            // touches.
                            Holder134.Invoke(d, SharedHolder75.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                }

                break;

            // Late mode mirrors Middle. The Regular excess tally is read by InstanceHolder04530
            // and written by SingletonHolder07610, and NightShift reuses that pair.
            case CalculationMode.Late:
                switch (cardCategory)
                {
                    case CardCategory.Regular:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104528))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // The capped share is read through SingletonHolder05719 and
                                // written back through InstanceHolder06811.
                                InstanceHolder06811.Invoke(d, SingletonHolder05719.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    // The interval minus the allowance is added here, which is at
                                    // least zero because this branch requires the interval to
                                    // reach the allowance.
                                    SingletonHolder07610.Invoke(d, InstanceHolder04530.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104532);
                                }
                                else
                                {
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // Below-threshold allowance: the whole interval goes to the excess
                                // tally, and the allowance is kept.
                                SingletonHolder07610.Invoke(d, InstanceHolder04530.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Null allowance: all minutes go to the capped-share tally.
                            InstanceHolder06811.Invoke(d, SingletonHolder05719.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // Late Overtime uses InstanceHolder10411/InstanceHolder14625 for the capped
                    // share and InstanceHolder10613/SingletonHolder07128 for the excess; Holiday
                    // reuses the excess pair.
                    case CardCategory.Overtime:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104536))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                InstanceHolder14625.Invoke(d, InstanceHolder10411.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    SingletonHolder07128.Invoke(d, InstanceHolder10613.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104540);
                                }
                                else
                                {
                                    // Leftover allowance, always positive on this path.
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                SingletonHolder07128.Invoke(d, InstanceHolder10613.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            InstanceHolder14625.Invoke(d, InstanceHolder10411.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.NightShift:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Same tally as the Late Regular excess branch.
                            SingletonHolder07610.Invoke(d, InstanceHolder04530.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Holiday:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Same tally as the Late Overtime excess branch.
                            SingletonHolder07128.Invoke(d, InstanceHolder10613.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Leave:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Leave uses SlotHolder0963/InstanceHolder10323, touched by no other
                            // case.
                            InstanceHolder10323.Invoke(d, SlotHolder0963.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                }

                break;

            // None mode applies the same split with its own pairs. The Regular excess tally is
            // ServiceHolder035/NoneNightShiftWriter, and NightShift reuses it.
            case CalculationMode.None:
                switch (cardCategory)
                {
                    case CardCategory.Regular:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104544))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // The capped share is added through InstanceHolder06722 and
                                // SingletonHolder25.
                                SingletonHolder25.Invoke(d, InstanceHolder06722.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    // Minutes past the allowance go here, and an exact match adds
                                    // zero.
                                    NoneNightShiftWriter.Invoke(d, ServiceHolder035.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104548);
                                }
                                else
                                {
                                    // The allowance shrinks by the interval, for example from 50
                                    // to 20 after a 30-minute interval.
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                // Below-threshold allowance: the whole interval goes to the excess
                                // tally, and the allowance is returned as given.
                                NoneNightShiftWriter.Invoke(d, ServiceHolder035.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Null allowance: the whole interval goes to the capped-share tally,
                            // and null is returned.
                            SingletonHolder25.Invoke(d, InstanceHolder06722.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    // None Overtime uses StaticHolder1053/DuskyDrift for the capped share and
                    // InstanceHolder02427/SingletonHolder03720 for the excess; Holiday reuses the
                    // latter.
                    case CardCategory.Overtime:
                        if (_iNOUTovertimeFullHourMinute.HasValue)
                        {
                            if (_iNOUTovertimeFullHourMinute.Value > EmbeddedDataReader.ReadInt32(104552))
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                DuskyDrift.Invoke(d, StaticHolder1053.Invoke(d) +
                                    Math.Min(_iNOUTovertimeFullHourMinute.Value, _iOvertimeMinute));
                                if (_iOvertimeMinute >= _iNOUTovertimeFullHourMinute.Value)
                                {
                                    SingletonHolder03720.Invoke(d, InstanceHolder02427.Invoke(d) +
                                        _iOvertimeMinute - _iNOUTovertimeFullHourMinute.Value);
                                    // The fully used allowance is replaced by this case's own
                                    // embedded constant.
                                    _iCVovertimeFullHourMinute = EmbeddedDataReader.ReadInt32(104556);
                                }
                                else
                                {
                                    _iCVovertimeFullHourMinute =
                                        _iNOUTovertimeFullHourMinute.Value - _iOvertimeMinute;
                                }
                            }
                            else
                            {
                                CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                                SingletonHolder03720.Invoke(d, InstanceHolder02427.Invoke(d) + _iOvertimeMinute);
                            }
                        }
                        else
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            DuskyDrift.Invoke(d, StaticHolder1053.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.NightShift:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Same tally as the None Regular excess branch.
                            NoneNightShiftWriter.Invoke(d, ServiceHolder035.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Holiday:
                        {
                            CalculationDailyWorkParameterTemp d = InstanceHolder02530.Invoke(calcDayRelated);
                            // Same tally as the None Overtime excess branch.
                            SingletonHolder03720.Invoke(d, InstanceHolder02427.Invoke(d) + _iOvertimeMinute);
                        }

                        break;
                    case CardCategory.Leave:
                        {
                            CalculationDailyWorkParameterTemp jh = InstanceHolder02530.Invoke(calcDayRelated);
                            // Leave uses the Marker0443/SingletonHolder0155 pair, and the local jh
                            // is the per-day record as d is elsewhere.
                            SingletonHolder0155.Invoke(jh, Marker0443.Invoke(jh) + _iOvertimeMinute);
                        }

                        break;
                }

                break;
            }

            // Returns one of three values: the input allowance, the reduced remainder, or an
            // embedded reset constant, depending on the branch taken.
            return _iCVovertimeFullHourMinute;
        }
    }
}
