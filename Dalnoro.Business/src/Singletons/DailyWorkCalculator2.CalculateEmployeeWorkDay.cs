/*
 * Computes one employee's work day from an entry record and an exit record, and adds the results
 * into the day's work parameters. CalculateEmployeeWorkDay gathers the day data, the monthly
 * parameters and both records from employeeWorkData. It may shift the exit time, then adds totals
 * to dailyWork. It then cuts the entry-to-exit span into pieces, either against the shift's bounds
 * or against bounds held by employeeWorkData. Each piece goes through ComputeIntervalOvertime,
 * DistributeOverTime and DistributeOvertime, in that order, and state flows through dayData,
 * dailyWork and employeeWorkData.
 */
#region using

using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
#endregion using

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region CalculateEmployeeWorkDay
        /// <summary>
        /// Returns nothing; every result lands in objects reached from employeeWorkData. The path
        /// depends on dayStatus. The default status is split against the shift's
        /// InstanceHolder10111..AcornHolder2 range and always returns early. For other statuses,
        /// two exit kinds take the whole span, and everything else goes through the next-day lookup
        /// and the interval loop at the end.
        /// </summary>
        private static void CalculateEmployeeWorkDay(CalculationEmployeeWorkData employeeWorkData)
        {
            // exitOvertime and entryOvertime carry the running value returned by
            // ComputeIntervalOvertime for the exit side and the entry side. tempValue is scratch,
            // reused for offsets and for a freshly reset overtime argument.
            int? exitOvertime = null, entryOvertime = null, tempValue = null;
            DayStatusEmployeeWorkProgramEnumeration? nextDayStatus = null;

            // dayData is the day being calculated; dailyWork, the day status and the shift info
            // used below are all read from it.
            CalculationDayRelatedDataInInterval dayData = InstanceHolder1214.Invoke(employeeWorkData);
            ParamFileMonthlyInfo paramFileMonthlyInfo = Marker134.Invoke(employeeWorkData);
            DayStatusEmployeeWorkProgramEnumeration? dayStatusValue = InstanceHolder0653.Invoke(dayData);
            // dayStatus is fixed here. Later resets of dayStatusValue in the next-day lookup reuse
            // the variable but do not change dayStatus.
            DayStatusEmployeeWorkProgramEnumeration dayStatus = SingletonHolder05812.Call(ref dayStatusValue);
            CalculationDailyWorkParameterTemp dailyWork = InstanceHolder02530.Invoke(dayData);
            // exitFile and entryFile come from the same SingletonHolder00629 result. Their times,
            // read with SingletonMarker147, drive every interval below.
            CalculationDataFileInfo exitFile = BetaMarker.Invoke(SingletonHolder00629.Invoke(employeeWorkData));
            CalculationDataFileInfo entryFile = SingletonHolder07414.Invoke(SingletonHolder00629.Invoke(employeeWorkData));

            if (InstanceHolder13518.Invoke(paramFileMonthlyInfo))
            {
                // Runs only when the monthly info enables it and the employee's converted card
                // number equals a value read from embedded data.
                if ((int)CardNumberConverter.Invoke(SelfHolder100.Invoke(employeeWorkData)) == EmbeddedDataReader.ReadInt32(101956))
                {
                    // A failure here does not stop the day. The exception goes to
                    // StaticHolder0312, a CalculationProcessFlags value is set on dayData, and
                    // calculation continues.
                    try
                    {
                        InstanceHolder1473.Call(JadeBeacon2.Call(employeeWorkData));
                    }
                    catch (Exception exc)
                    {
                        StaticHolder0312.Call(exc);
                        SingletonHolder0696.Invoke(dayData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(101960));
                    }
                }
            }

            if (SingletonHolder0167.Invoke(SingletonHolder00629.Invoke(employeeWorkData)))
            {
                // tempValue is re-read from OffsetGetter before each ref call, so each call starts
                // from the stored offset rather than from whatever the previous ref call left in
                // the variable.
                tempValue = OffsetGetter.Invoke(SelfHolder100.Invoke(employeeWorkData));
                if (InstanceHolder706.Call(ref tempValue))
                {
                    tempValue = OffsetGetter.Invoke(SelfHolder100.Invoke(employeeWorkData));
                    int threshold = EmbeddedDataReader.ReadInt32(101964);
                    // The single & evaluates both sides, so InstanceHolder706 runs even when the
                    // threshold test fails.
                    if (DefaultHolder093.Call(ref tempValue) > threshold & InstanceHolder706.Call(ref tempValue))
                    {
                        short exitTime = SingletonMarker147.Invoke(exitFile);
                        tempValue = OffsetGetter.Invoke(SelfHolder100.Invoke(employeeWorkData));
                        // The offset is written back into exitFile before BuildResult runs. Every
                        // later read of the exit time, including all interval splits, therefore
                        // sees the shifted value, and the sum is cast to short.
                        SelfHolder124.Invoke(exitFile, (short)(exitTime + (short)SingletonHolder04414.Call(ref tempValue)));
                    }
                }
            }

            // Each setter below adds to the value its paired getter returns, so repeated calls for
            // the same dailyWork accumulate instead of overwriting.
            DayCalculationResult dayResult = BuildResult(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), StaticHolder21.Invoke(paramFileMonthlyInfo), BriskForge.Invoke(paramFileMonthlyInfo), InstanceHolder09915.Invoke(paramFileMonthlyInfo));
            DailyWorkSetter.Invoke(dailyWork, SelfHolder014.Invoke(dailyWork) + dayResult.TotalHours);
            SingletonHolder11916.Invoke(dailyWork, InstanceHolder0733.Invoke(dailyWork) + RateValueGetter.Invoke(dayResult));
            SingletonHolder14729.Invoke(dailyWork, StaticHolder1042.Invoke(dailyWork) + CalculateOverlapMinutes(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), employeeWorkData));
            // Adds the raw exit minus entry span: an entry of 480 and an exit of 1020 add 540.
            SharedHolder133.Invoke(dailyWork, MarkerHolder11.Invoke(dailyWork) + (SingletonMarker147.Invoke(exitFile) - SingletonMarker147.Invoke(entryFile)));
            ApplyDailyLimits(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), employeeWorkData);

            DayType exitDayType = GetCardKind(SingletonHolder10817.Invoke(exitFile));
            DayType entryDayType = GetCardKind(SingletonHolder10817.Invoke(entryFile));

            // Each overtime starts reset and takes Sentinel053 of its record only when that value
            // exceeds a threshold read from embedded data. Otherwise the reset value is what the
            // first ComputeIntervalOvertime call on that side receives.
            NullableIntResetter.Reset(ref exitOvertime);
            if (Sentinel053.Invoke(exitFile) > EmbeddedDataReader.ReadInt32(101968))
            {
                InstanceHolder0739.Call(ref exitOvertime, Sentinel053.Invoke(exitFile));
            }
            NullableIntResetter.Reset(ref entryOvertime);
            if (Sentinel053.Invoke(entryFile) > EmbeddedDataReader.ReadInt32(101972))
            {
                InstanceHolder0739.Call(ref entryOvertime, Sentinel053.Invoke(entryFile));
            }

            // The shared default array is used unless Sentinel1359 of the monthly info selects the
            // day-specific list from GetOverTimeInfos.
            CalculationOverTimeInfo[] overTimeInfos = CalculationOverTimeInfoArrayHolder.OverTimeInfos;
            if (Sentinel1359.Invoke(paramFileMonthlyInfo))
            {
                overTimeInfos = GetOverTimeInfos(dayData);
            }

            CalculationShiftDayRelatedInfo shiftDay = SingletonHolder02825.Invoke(dayData);
            // partMinutes starts from a value read from embedded data and collects
            // SumPartDayMinutes of each part visited. The null and length checks let a missing
            // shift or an empty part list skip the loop.
            int partMinutes = EmbeddedDataReader.ReadInt32(101976);
            if (shiftDay != null
                && ShiftPartArrayGetter.Invoke(shiftDay) != null
                && ShiftPartDayInfoArrayOps.GetLength(ShiftPartArrayGetter.Invoke(shiftDay)) != 0)
            {
                CalculationShiftPartDayRelatedInfo[] shiftParts = ShiftPartArrayGetter.Invoke(shiftDay);
                // Both the start index and the step come from embedded data.
                for (int index = EmbeddedDataReader.ReadInt32(101980); index < ShiftPartDayInfoArrayOps.GetLength(shiftParts); index += EmbeddedDataReader.ReadInt32(101988))
                {
                    CalculationShiftPartDayRelatedInfo shiftPart = shiftParts[index];
                    // Minutes are summed for every part visited, while amounts are added only for
                    // parts that meet the condition below.
                    partMinutes += SumPartDayMinutes(shiftPart, SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile));
                    // Both branches make the same AddDailyWorkAmounts call. The else-if only
                    // widens the condition to an exit time inside the shift's
                    // InstanceHolder10111..AcornHolder2 range, bounds included.
                    if (SingletonHolder042.Invoke(shiftDay) || (int)exitDayType == EmbeddedDataReader.ReadInt32(101984))
                    {
                        AddDailyWorkAmounts(EmberPylon.Invoke(shiftPart), Marker087.Invoke(shiftPart), exitDayType, employeeWorkData);
                    }
                    else if (SingletonMarker147.Invoke(exitFile) >= InstanceHolder10111.Invoke(shiftDay)
                        && SingletonMarker147.Invoke(exitFile) <= AcornHolder2.Invoke(shiftDay))
                    {
                        AddDailyWorkAmounts(EmberPylon.Invoke(shiftPart), Marker087.Invoke(shiftPart), exitDayType, employeeWorkData);
                    }
                }
            }

            // For the default status every path below ends in a return, so the exit-kind check and
            // the interval loop further down are not reached.
            if (dayStatus == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                int dayMinutes = SumDayMinutes(shiftDay, SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile));
                // Part minutes are subtracted so that time already counted per part is not counted
                // again in the remaining minutes, which are added only above a threshold from
                // embedded data.
                dayMinutes -= partMinutes;
                if (dayMinutes > EmbeddedDataReader.ReadInt32(101992))
                {
                    RemainingMinutesSetter.Invoke(dailyWork, ChiMarker.Invoke(dailyWork) + dayMinutes);
                }
                if (partMinutes > EmbeddedDataReader.ReadInt32(101996))
                {
                    // Uses the same condition as the part loop. Qualifying part minutes go under
                    // exitDayType and update exitOvertime. Otherwise they go under a fixed DayType
                    // and mode from embedded data with a reset overtime, and the returned value is
                    // dropped.
                    if (SingletonHolder042.Invoke(shiftDay)
                        || (int)exitDayType == EmbeddedDataReader.ReadInt32(102000)
                        || SingletonMarker147.Invoke(exitFile) >= InstanceHolder10111.Invoke(shiftDay) && SingletonMarker147.Invoke(exitFile) <= AcornHolder2.Invoke(shiftDay))
                    {
                        // exitOvertime is passed in and replaced by the return value, so the exit
                        // side's overtime threads through every later ComputeIntervalOvertime call
                        // on that side.
                        exitOvertime = DistributeWorkInInterval(partMinutes, exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102004), dayData);
                        AccumulateDailyWork(partMinutes, exitDayType, dayData);
                    }
                    else
                    {
                        NullableIntResetter.Reset(ref tempValue);
                        DistributeWorkInInterval(partMinutes, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102008), (CalculationMode)EmbeddedDataReader.ReadInt32(102012), dayData);
                        AccumulateDailyWork(partMinutes, (DayType)EmbeddedDataReader.ReadInt32(102016), dayData);
                    }
                }

                // From here the span entry..exit is compared with the shift range
                // L=InstanceHolder10111, U=AcornHolder2, and only the part outside that range is
                // passed on. When entry is after U, the whole span counts under exitDayType.
                if (SingletonMarker147.Invoke(entryFile) > AcornHolder2.Invoke(shiftDay))
                {
                    exitOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102020), overTimeInfos, dayData);
                    DistributeOverTime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, dayData);
                    DistributeOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, employeeWorkData);
                    return;
                }

                // When entry is inside the range, only U..exit counts, and only when exit passes
                // U. An exit inside the range adds nothing.
                if (SingletonMarker147.Invoke(entryFile) >= InstanceHolder10111.Invoke(shiftDay))
                {
                    if (SingletonMarker147.Invoke(exitFile) > AcornHolder2.Invoke(shiftDay))
                    {
                        exitOvertime = ComputeIntervalOvertime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102024), overTimeInfos, dayData);
                        DistributeOverTime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, dayData);
                        DistributeOvertime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, employeeWorkData);
                    }
                    return;
                }

                if (SingletonMarker147.Invoke(exitFile) < InstanceHolder10111.Invoke(shiftDay))
                {
                    // When the whole span lies before L, it counts under entryDayType if
                    // SingletonHolder04414 of the Singleton0392 value is zero, and under
                    // exitDayType otherwise.
                    tempValue = Singleton0392.Invoke(SingletonHolder00629.Invoke(employeeWorkData));
                    if (SingletonHolder04414.Call(ref tempValue) == 0)
                    {
                        entryOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), entryOvertime, entryDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102028), overTimeInfos, dayData);
                        DistributeOverTime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), entryDayType, overTimeInfos, dayData);
                        DistributeOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), entryDayType, overTimeInfos, employeeWorkData);
                        return;
                    }
                    exitOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102032), overTimeInfos, dayData);
                    DistributeOverTime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, dayData);
                    DistributeOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, employeeWorkData);
                    return;
                }

                if (SingletonMarker147.Invoke(exitFile) <= AcornHolder2.Invoke(shiftDay))
                {
                    // When entry is before L and exit is inside the range, only entry..L counts,
                    // under entryDayType.
                    entryOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryOvertime, entryDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102036), overTimeInfos, dayData);
                    DistributeOverTime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryDayType, overTimeInfos, dayData);
                    DistributeOvertime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryDayType, overTimeInfos, employeeWorkData);
                    return;
                }

                // When the span covers the whole range, both ends count. With L 480, U 960, entry
                // 420 and exit 1020, the piece 420..480 goes under entryDayType and 960..1020
                // under exitDayType.
                entryOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryOvertime, entryDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102040), overTimeInfos, dayData);
                DistributeOverTime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryDayType, overTimeInfos, dayData);
                DistributeOvertime(SingletonMarker147.Invoke(entryFile), InstanceHolder10111.Invoke(shiftDay), entryDayType, overTimeInfos, employeeWorkData);
                exitOvertime = ComputeIntervalOvertime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102044), overTimeInfos, dayData);
                DistributeOverTime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, dayData);
                DistributeOvertime(AcornHolder2.Invoke(shiftDay), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, employeeWorkData);
                return;
            }

            // For a non-default status, exit records of either of two kinds take the whole span
            // under exitDayType and skip the next-day logic.
            if ((int)SingletonHolder10817.Invoke(exitFile) == EmbeddedDataReader.ReadInt32(102048) || (int)SingletonHolder10817.Invoke(exitFile) == EmbeddedDataReader.ReadInt32(102052))
            {
                exitOvertime = ComputeIntervalOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitOvertime, exitDayType, (CalculationMode)EmbeddedDataReader.ReadInt32(102056), overTimeInfos, dayData);
                DistributeOverTime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, dayData);
                DistributeOvertime(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile), exitDayType, overTimeInfos, employeeWorkData);
                return;
            }

            // splitInterval starts from embedded data and may be overridden by the next day's
            // status below. The next-day lookup runs only when the exit time exceeds a threshold
            // read from embedded data.
            bool splitInterval = EmbeddedDataReader.ReadInt32(102060) != 0;
            DayStatusEmployeeWorkProgramNullableResetter.Reset(ref nextDayStatus);
            CalculationShiftDayRelatedInfo nextShiftDay = CalculationShiftDayInfoHolder.Current;
            if (SingletonMarker147.Invoke(exitFile) > EmbeddedDataReader.ReadInt32(102064))
            {
                // The query is seeded with dayData's InstanceHolder13520 and a
                // CalculationDayPlaceEnumeration value. SharedHolder672 answers with a position
                // whose place selects which store to read.
                CalculationDayPositionInfo positionQuery = DayPositionInfoFactory.Call();
                Marker0442.Invoke(positionQuery, InstanceHolder13520.Invoke(dayData));
                Sentinel0368.Invoke(positionQuery, (CalculationDayPlaceEnumeration)EmbeddedDataReader.ReadInt32(102068));
                CalculationDayPositionInfo dayPosition = SharedHolder672.Invoke(employeeWorkData, positionQuery);
                CalculationDayPlaceEnumeration dayPlace = InstanceHolder615.Invoke(dayPosition);

                if ((int)dayPlace == EmbeddedDataReader.ReadInt32(102072))
                {
                    CalculationDayRelatedDataInInterval nextDayData = SingletonHolder13925.Invoke(employeeWorkData, Sentinel0528.Invoke(dayPosition));
                    // With no next-day data, dayStatusValue is reset and reused as the next
                    // status, and the shift falls back to CalculationShiftDayInfoHolder.Current.
                    if (nextDayData == null)
                    {
                        DayStatusEmployeeWorkProgramNullableResetter.Reset(ref dayStatusValue);
                        nextDayStatus = dayStatusValue;
                        nextShiftDay = CalculationShiftDayInfoHolder.Current;
                    }
                    else
                    {
                        nextDayStatus = InstanceHolder0653.Call(nextDayData);
                        nextShiftDay = SingletonHolder02825.Call(nextDayData);
                    }
                }
                else if ((int)dayPlace == EmbeddedDataReader.ReadInt32(102076))
                {
                    // Same handling as above, but reading the after-interval store through its own
                    // getters.
                    CalculationDayRelatedDataAfterInterval nextDayData = SingletonHolder10621.Invoke(employeeWorkData, Sentinel0528.Invoke(dayPosition));
                    if (nextDayData == null)
                    {
                        DayStatusEmployeeWorkProgramNullableResetter.Reset(ref dayStatusValue);
                        nextDayStatus = dayStatusValue;
                        nextShiftDay = CalculationShiftDayInfoHolder.Current;
                    }
                    else
                    {
                        nextDayStatus = SingletonHolder06712.Call(nextDayData);
                        nextShiftDay = InstanceHolder02511.Call(nextDayData);
                    }
                }

                // splitInterval changes only when GorseHolder2 accepts nextDayStatus. A default
                // next status also needs a non-null next shift, while any other status sets it
                // unconditionally.
                if (GorseHolder2.Call(ref nextDayStatus))
                {
                    if (SingletonHolder05812.Call(ref nextDayStatus) == default(DayStatusEmployeeWorkProgramEnumeration))
                    {
                        if (nextShiftDay != null)
                        {
                            splitInterval = EmbeddedDataReader.ReadInt32(102080) != 0;
                        }
                    }
                    else
                    {
                        splitInterval = EmbeddedDataReader.ReadInt32(102084) != 0;
                    }
                }
            }

            // The span becomes either two intervals or a single (entry, exit) pair.
            List<Tuple<int, int>> intervals = IntPairListHolder.Current;
            if (splitInterval)
            {
                if (nextShiftDay != null)
                {
                    List<Tuple<int, int>> splitIntervals = InstanceHolder98.Call();
                    // The first piece runs from entry to a bound read from embedded data. The
                    // second starts at another such value and ends at Sentinel1084 of the next
                    // shift's InstanceHolder10111 and the exit time taken modulo a value from
                    // embedded data plus an offset.
                    SingletonHolder04313.Invoke(splitIntervals, InstanceHolder09930.Call(SingletonMarker147.Invoke(entryFile), EmbeddedDataReader.ReadInt32(102088)));
                    SingletonHolder04313.Invoke(splitIntervals, InstanceHolder09930.Call(EmbeddedDataReader.ReadInt32(102092), Sentinel1084.Call(InstanceHolder10111.Invoke(nextShiftDay), SingletonMarker147.Invoke(exitFile) % EmbeddedDataReader.ReadInt32(102096) + EmbeddedDataReader.ReadInt32(102100))));
                    intervals = splitIntervals;
                }
                else
                {
                    // Without a next shift, the second piece ends at the exit time's
                    // modulo-plus-offset value alone.
                    List<Tuple<int, int>> splitIntervals = InstanceHolder98.Call();
                    SingletonHolder04313.Invoke(splitIntervals, InstanceHolder09930.Call(SingletonMarker147.Invoke(entryFile), EmbeddedDataReader.ReadInt32(102104)));
                    SingletonHolder04313.Invoke(splitIntervals, InstanceHolder09930.Call(EmbeddedDataReader.ReadInt32(102108), SingletonMarker147.Invoke(exitFile) % EmbeddedDataReader.ReadInt32(102112) + EmbeddedDataReader.ReadInt32(102116)));
                    intervals = splitIntervals;
                }
            }
            else
            {
                List<Tuple<int, int>> singleInterval = InstanceHolder98.Call();
                SingletonHolder04313.Invoke(singleInterval, InstanceHolder09930.Call(SingletonMarker147.Invoke(entryFile), SingletonMarker147.Invoke(exitFile)));
                intervals = singleInterval;
            }

            // List<T>.Enumerator is a struct, so it is passed by ref to advance and read the same
            // instance; a copy would not move. The finally disposes it even if a call in the loop
            // throws.
            List<Tuple<int, int>>.Enumerator enumerator = Holder1352.Invoke(intervals);
            try
            {
                while (GraniteNode.Call(ref enumerator))
                {
                    Tuple<int, int> interval = InstanceHolder02917.Call(ref enumerator);
                    int from = InstanceHolder11229.Invoke(interval);
                    int to = SingletonMarker042.Invoke(interval);

                    // Each interval is cut at two employeeWorkData bounds: P from PsiSentinel and
                    // B from UpperBoundGetter. Each piece gets its own DayType and mode from
                    // embedded data. tempValue is reset before every piece so no overtime carries
                    // over, and the returned value is dropped. In this branch the interval lies
                    // wholly after B.
                    if (from > UpperBoundGetter.Invoke(employeeWorkData))
                    {
                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(from, to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102120), (CalculationMode)EmbeddedDataReader.ReadInt32(102124), overTimeInfos, dayData);
                        DistributeOverTime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102128), overTimeInfos, dayData);
                        DistributeOvertime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102132), overTimeInfos, employeeWorkData);
                    }
                    else if (from >= PsiSentinel.Invoke(employeeWorkData))
                    {
                        if (to > UpperBoundGetter.Invoke(employeeWorkData))
                        {
                            // For an interval starting between P and B and ending after B, the
                            // part past B is processed before the part up to B.
                            NullableIntResetter.Reset(ref tempValue);
                            ComputeIntervalOvertime(UpperBoundGetter.Invoke(employeeWorkData), to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102136), (CalculationMode)EmbeddedDataReader.ReadInt32(102140), overTimeInfos, dayData);
                            DistributeOverTime(UpperBoundGetter.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102144), overTimeInfos, dayData);
                            DistributeOvertime(UpperBoundGetter.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102148), overTimeInfos, employeeWorkData);

                            NullableIntResetter.Reset(ref tempValue);
                            ComputeIntervalOvertime(from, UpperBoundGetter.Invoke(employeeWorkData), tempValue, (DayType)EmbeddedDataReader.ReadInt32(102152), (CalculationMode)EmbeddedDataReader.ReadInt32(102156), overTimeInfos, dayData);
                            DistributeOverTime(from, UpperBoundGetter.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102160), overTimeInfos, dayData);
                            DistributeOvertime(from, UpperBoundGetter.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102164), overTimeInfos, employeeWorkData);
                        }
                        else
                        {
                            // The interval lies between P and B, so it is processed whole.
                            NullableIntResetter.Reset(ref tempValue);
                            ComputeIntervalOvertime(from, to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102168), (CalculationMode)EmbeddedDataReader.ReadInt32(102172), overTimeInfos, dayData);
                            DistributeOverTime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102176), overTimeInfos, dayData);
                            DistributeOvertime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102180), overTimeInfos, employeeWorkData);
                        }
                    }
                    else if (to < PsiSentinel.Invoke(employeeWorkData))
                    {
                        // The interval lies wholly before P.
                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(from, to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102184), (CalculationMode)EmbeddedDataReader.ReadInt32(102188), overTimeInfos, dayData);
                        DistributeOverTime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102192), overTimeInfos, dayData);
                        DistributeOvertime(from, to, (DayType)EmbeddedDataReader.ReadInt32(102196), overTimeInfos, employeeWorkData);
                    }
                    else if (to <= UpperBoundGetter.Invoke(employeeWorkData))
                    {
                        // For an interval starting before P and ending no later than B, it is
                        // split at P.
                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(from, PsiSentinel.Invoke(employeeWorkData), tempValue, (DayType)EmbeddedDataReader.ReadInt32(102200), (CalculationMode)EmbeddedDataReader.ReadInt32(102204), overTimeInfos, dayData);
                        DistributeOverTime(from, PsiSentinel.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102208), overTimeInfos, dayData);
                        DistributeOvertime(from, PsiSentinel.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102212), overTimeInfos, employeeWorkData);

                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(PsiSentinel.Invoke(employeeWorkData), to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102216), (CalculationMode)EmbeddedDataReader.ReadInt32(102220), overTimeInfos, dayData);
                        DistributeOverTime(PsiSentinel.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102224), overTimeInfos, dayData);
                        DistributeOvertime(PsiSentinel.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102228), overTimeInfos, employeeWorkData);
                    }
                    else
                    {
                        // An interval spanning both bounds gives three pieces. With P 1320, B
                        // 1440, from 1200 and to 1500, they are 1200..1320, 1320..1440 and
                        // 1440..1500.
                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(from, PsiSentinel.Invoke(employeeWorkData), tempValue, (DayType)EmbeddedDataReader.ReadInt32(102232), (CalculationMode)EmbeddedDataReader.ReadInt32(102236), overTimeInfos, dayData);
                        DistributeOverTime(from, PsiSentinel.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102240), overTimeInfos, dayData);
                        DistributeOvertime(from, PsiSentinel.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102244), overTimeInfos, employeeWorkData);

                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(PsiSentinel.Invoke(employeeWorkData), UpperBoundGetter.Invoke(employeeWorkData), tempValue, (DayType)EmbeddedDataReader.ReadInt32(102248), (CalculationMode)EmbeddedDataReader.ReadInt32(102252), overTimeInfos, dayData);
                        DistributeOverTime(PsiSentinel.Invoke(employeeWorkData), UpperBoundGetter.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102256), overTimeInfos, dayData);
                        DistributeOvertime(PsiSentinel.Invoke(employeeWorkData), UpperBoundGetter.Invoke(employeeWorkData), (DayType)EmbeddedDataReader.ReadInt32(102260), overTimeInfos, employeeWorkData);

                        NullableIntResetter.Reset(ref tempValue);
                        ComputeIntervalOvertime(UpperBoundGetter.Invoke(employeeWorkData), to, tempValue, (DayType)EmbeddedDataReader.ReadInt32(102264), (CalculationMode)EmbeddedDataReader.ReadInt32(102268), overTimeInfos, dayData);
                        DistributeOverTime(UpperBoundGetter.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102272), overTimeInfos, dayData);
                        DistributeOvertime(UpperBoundGetter.Invoke(employeeWorkData), to, (DayType)EmbeddedDataReader.ReadInt32(102276), overTimeInfos, employeeWorkData);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        #endregion
    }
}
