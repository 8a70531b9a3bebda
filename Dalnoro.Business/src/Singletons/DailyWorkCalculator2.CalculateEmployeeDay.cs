/*
 * Computes one employee's daily work figures from two file-info objects derived from dto and from
 * the shift-day data, and writes them into dto's day information and work-parameter record.
 * CalculateEmployeeDay first runs an optional guarded call; if that call fails, the failure is
 * logged and flagged. When the day status is ObligationCardIsNotForThisInterval, the method tries
 * three card groups in order. The first may allocate shift part-days and books overlap and
 * remainder minutes. The second may split the span at a Sentinel053 offset into two windows, and
 * the third works from day-minute sums. For any other status only the SingletonHolder13027 group
 * is handled, with one window. Minute totals go through ApplyAdjustmentKind, ApplyDailyWork and
 * chained AccumulateIntervalWork calls, each of which passes its running nullable total on to the
 * next.
 */
using System;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region Methods

        /// <summary>
        /// Returns nothing; every result is written through setters on fileInfo,
        /// cursor.DataFileInfo, workParameterTemp and dayInformation, all reached from dto. The
        /// branches read SingletonMarker147 of fileInfo and of cursor.DataFileInfo afresh each time
        /// rather than caching them. As a result, a value written by SelfHolder124 is seen by every
        /// later read.
        /// </summary>
        private static void CalculateEmployeeDay(CalculationEmployeeWorkData dto)
        {
            // The cursor carries its own DataFileInfo and supplies the IsLaterThanPartDay and
            // IsLaterThanPartDayAlt predicates that pick shift parts further down.
            DayCursor cursor = new DayCursor();
            CalculationDayRelatedDataInInterval dayInformation = dto.GetDayRelatedDataInInterval();
            ParamFileMonthlyInfo paramFileInfo = dto.GetParamFileMonthlyInfo();
            DayStatusEmployeeWorkProgramEnumeration? dayStatus = dayInformation.GetDayStatusEmployeeWorkProgramEnumeration();
            // A null day status is replaced by GetValueOrNavigationDefaultValue, so the status
            // comparison below never sees null.
            DayStatusEmployeeWorkProgramEnumeration dayStatusEmployeeWorkProgramEnumeration = dayStatus.GetValueOrNavigationDefaultValue();
            CalculationDailyWorkParameterTemp workParameterTemp = dayInformation.GetCalculationDailyWorkParameterTemp();
            // cursor.DataFileInfo and fileInfo both come from the same SingletonHolder00629
            // result, through BetaMarker and SingletonHolder07414 respectively. Their
            // SingletonMarker147 values are stored as entryTime (fileInfo) and exitTime (cursor)
            // in the card groups.
            cursor.DataFileInfo = BetaMarker.Invoke(SingletonHolder00629.Invoke(dto));
            CalculationDataFileInfo fileInfo = SingletonHolder07414.Invoke(SingletonHolder00629.Invoke(dto));
            // The guarded call runs only when the parameters are legal and the card number from
            // SelfHolder100 equals a stored value; both conditions must hold.
            if (paramFileInfo.GetIsLegalParameters())
            {
                if ((int)CardNumberConverter.Invoke(SelfHolder100.Invoke(dto)) == EmbeddedDataReader.ReadInt32(101572))
                {
                    try
                    {
                        Holder0133.Call(JadeBeacon2.Call(dto));
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLogError(ex);
                        // A failure here does not stop the day: the exception is logged, a stored
                        // process flag is added to dayInformation, and calculation continues with
                        // the same data.
                        dayInformation.AddProcessFlag((CalculationProcessFlags)EmbeddedDataReader.ReadInt32(101576));
                    }
                }
            }
            // shiftDay supplies the values that entry and exit are compared against
            // (InstanceHolder10111, AcornHolder2, SingletonHolder091, SingletonHolder1404), as
            // well as the optional part-day array read by every branch below.
            CalculationShiftDayRelatedInfo shiftDay = SingletonHolder02825.Invoke(dayInformation);
            // Only this status reaches the three card groups; any other status falls to the final
            // else-if. When the card matches none of the groups, the method ends without recording
            // anything.
            if (dayStatusEmployeeWorkProgramEnumeration == DayStatusEmployeeWorkProgramEnumeration.ObligationCardIsNotForThisInterval)
            {
                CalculationShiftPartDayRelatedInfo[] partDays;
                int index;
                // First card group: Card1, two stored card values, or a card in the
                // StaticHolder0053 list. It may move the cursor's exit value to a part boundary,
                // so the original is saved and put back before returning.
                if (SingletonHolder10817.Invoke(fileInfo) == CardNumberEnumeration.Card1 || (int)SingletonHolder10817.Invoke(fileInfo) == EmbeddedDataReader.ReadInt32(101580) || (int)SingletonHolder10817.Invoke(fileInfo) == EmbeddedDataReader.ReadInt32(101584) || StaticHolder0053.Call().Contains(SingletonHolder10817.Invoke(fileInfo)))
                {
                    // Between an overwrite by SelfHolder124 and the restore at the end of this
                    // group, every read of the cursor's value sees the part boundary instead of
                    // this saved one.
                    short savedExitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                    bool partDayApplied = false;
                    // Entry-side allocation applies only when entry is before InstanceHolder10111
                    // of the shift, exit is after it, and the cursor's card is in one of the three
                    // card lists.
                    if (SingletonMarker147.Invoke(fileInfo) < InstanceHolder10111.Invoke(shiftDay))
                    {
                        if (SingletonMarker147.Invoke(cursor.DataFileInfo) > InstanceHolder10111.Invoke(shiftDay))
                        {
                            if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)) || InstanceHolder0197.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)) || StaticHolder0053.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)))
                            {
                                // With a null or empty part-day array, the default
                                // ShiftPartDayInfo is allocated and the method returns at once,
                                // skipping every minute calculation below. No overwrite has
                                // happened yet, so nothing needs restoring.
                                if (ShiftPartArrayGetter.Invoke(shiftDay) == null || ShiftPartDayInfoArrayOps.GetLength(ShiftPartArrayGetter.Invoke(shiftDay)) == 0)
                                {
                                    AllocateDayWorkParts(dto, ShiftPartDayInfoHolder.ShiftPartDayInfo);
                                    return;
                                }
                                // LastOrDefault takes the last part in array order for which
                                // cursor.IsLaterThanPartDay holds, so among several matches the
                                // later entry wins. No match falls back to the default part and
                                // returns, as above.
                                CalculationShiftPartDayRelatedInfo entryPart = ShiftPartArrayGetter.Invoke(shiftDay).LastOrDefault(cursor.IsLaterThanPartDay);
                                if (entryPart == null)
                                {
                                    AllocateDayWorkParts(dto, ShiftPartDayInfoHolder.ShiftPartDayInfo);
                                    return;
                                }
                                AllocateDayWorkParts(dto, entryPart);
                                // The cursor's value becomes the chosen part's
                                // SingletonHolder15116 value. partDayApplied then blocks the
                                // exit-side allocation below, so at most one part is allocated
                                // here.
                                SelfHolder124.Invoke(cursor.DataFileInfo, (short)SingletonHolder15116.Invoke(entryPart));
                                partDayApplied = true;
                            }
                        }
                    }
                    // Exit-side allocation is tried only when the entry-side step did not apply,
                    // the array is non-empty, entry is at or after InstanceHolder10111, and the
                    // cursor's card is in a listed group. Unlike the entry side, finding no
                    // matching part here allocates nothing and continues.
                    if (!partDayApplied && ShiftPartArrayGetter.Invoke(shiftDay) != null)
                    {
                        if (ShiftPartDayInfoArrayOps.GetLength(ShiftPartArrayGetter.Invoke(shiftDay)) != 0)
                        {
                            if (SingletonMarker147.Invoke(fileInfo) >= InstanceHolder10111.Invoke(shiftDay))
                            {
                                if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)) || InstanceHolder0197.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)) || StaticHolder0053.Call().Contains(SingletonHolder10817.Invoke(cursor.DataFileInfo)))
                                {
                                    CalculationShiftPartDayRelatedInfo exitPart = ShiftPartArrayGetter.Invoke(shiftDay).LastOrDefault(cursor.IsLaterThanPartDayAlt);
                                    if (exitPart != null)
                                    {
                                        AllocateDayWorkParts(dto, exitPart);
                                        SelfHolder124.Invoke(cursor.DataFileInfo, (short)SingletonHolder15116.Invoke(exitPart));
                                    }
                                }
                            }
                        }
                    }
                    // All three accumulators start from stored values and are filled by the loop
                    // and by the two shift checks that follow. They feed the remainder calculation
                    // and are then applied on their own.
                    int partDayMinutes = EmbeddedDataReader.ReadInt32(101588);
                    int exitOverlapMinutes = EmbeddedDataReader.ReadInt32(101592);
                    int entryOverlapMinutes = EmbeddedDataReader.ReadInt32(101596);
                    if (ShiftPartArrayGetter.Invoke(shiftDay) != null)
                    {
                        partDays = ShiftPartArrayGetter.Invoke(shiftDay);
                        // Start index and step are stored values. Each visited part adds its
                        // SumPartDayMinutes over the entry-to-exit span, where exit may already be
                        // the overwritten part boundary.
                        for (index = EmbeddedDataReader.ReadInt32(101600); index < ShiftPartDayInfoArrayOps.GetLength(partDays); index += EmbeddedDataReader.ReadInt32(101604))
                        {
                            CalculationShiftPartDayRelatedInfo part = partDays[index];
                            partDayMinutes += SumPartDayMinutes(part, SingletonMarker147.Invoke(fileInfo), SingletonMarker147.Invoke(cursor.DataFileInfo));
                            // Entry overlap: when entry lies inside the part's inclusive ThornNode
                            // to Sentinel1027 range, the code adds Sentinel1084 of exit and the
                            // part's Sentinel1027, minus entry.
                            if (SingletonMarker147.Invoke(fileInfo) >= ThornNode.Invoke(part))
                            {
                                if (SingletonMarker147.Invoke(fileInfo) <= Sentinel1027.Invoke(part))
                                {
                                    entryOverlapMinutes += Sentinel1084.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), Sentinel1027.Invoke(part)) - SingletonMarker147.Invoke(fileInfo);
                                }
                            }
                            // Exit overlap: when exit lies inside the part's inclusive
                            // SingletonHolder15116 to InstanceHolder0274 range, the code adds exit
                            // minus Holder0212 of that start and entry. A value equal to either
                            // bound counts.
                            if (SingletonMarker147.Invoke(cursor.DataFileInfo) >= SingletonHolder15116.Invoke(part))
                            {
                                if (SingletonMarker147.Invoke(cursor.DataFileInfo) <= InstanceHolder0274.Invoke(part))
                                {
                                    exitOverlapMinutes += SingletonMarker147.Invoke(cursor.DataFileInfo) - Holder0212.Call(SingletonHolder15116.Invoke(part), SingletonMarker147.Invoke(fileInfo));
                                }
                            }
                        }
                    }
                    // The same two overlap checks are repeated against the shift's own bounds. An
                    // entry can therefore add to entryOverlapMinutes once per matching part and
                    // once more here.
                    if (SingletonMarker147.Invoke(fileInfo) <= AcornHolder2.Invoke(shiftDay))
                    {
                        if (SingletonMarker147.Invoke(fileInfo) >= SingletonHolder1404.Invoke(shiftDay))
                        {
                            entryOverlapMinutes += Sentinel1084.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), AcornHolder2.Invoke(shiftDay)) - SingletonMarker147.Invoke(fileInfo);
                        }
                    }
                    if (SingletonMarker147.Invoke(cursor.DataFileInfo) >= InstanceHolder10111.Invoke(shiftDay))
                    {
                        if (SingletonMarker147.Invoke(cursor.DataFileInfo) <= SingletonHolder091.Invoke(shiftDay))
                        {
                            exitOverlapMinutes += SingletonMarker147.Invoke(cursor.DataFileInfo) - Holder0212.Call(InstanceHolder10111.Invoke(shiftDay), SingletonMarker147.Invoke(fileInfo));
                        }
                    }
                    // Remainder is the span less part-day and overlap minutes. When entry precedes
                    // InstanceHolder10111, the span is measured from that bound; otherwise it is
                    // measured from entry, if entry is still before AcornHolder2. When entry is at
                    // or after AcornHolder2, no remainder is recorded.
                    if (SingletonMarker147.Invoke(fileInfo) < InstanceHolder10111.Invoke(shiftDay))
                    {
                        if (SingletonMarker147.Invoke(cursor.DataFileInfo) >= InstanceHolder10111.Invoke(shiftDay))
                        {
                            // For example, if Sentinel1084 returns 1020 and InstanceHolder10111 is
                            // 480, the span is 540; with 60 part-day minutes and 30 overlap
                            // minutes in total, the remainder is 450.
                            int remainingMinutes = Sentinel1084.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), AcornHolder2.Invoke(shiftDay)) - InstanceHolder10111.Invoke(shiftDay);
                            remainingMinutes -= partDayMinutes;
                            remainingMinutes -= exitOverlapMinutes + entryOverlapMinutes;
                            // A result below the stored threshold is replaced by another stored
                            // value before it is applied.
                            if (remainingMinutes < EmbeddedDataReader.ReadInt32(101608))
                            {
                                remainingMinutes = EmbeddedDataReader.ReadInt32(101612);
                            }
                            // The adjustment kind and mode depend on whether exit falls before
                            // AcornHolder2; each case reads its own pair of stored values.
                            if (SingletonMarker147.Invoke(cursor.DataFileInfo) < AcornHolder2.Invoke(shiftDay))
                            {
                                ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101616), (CalculationMode2)EmbeddedDataReader.ReadInt32(101620), dayInformation);
                            }
                            else
                            {
                                ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101624), (CalculationMode2)EmbeddedDataReader.ReadInt32(101628), dayInformation);
                            }
                        }
                        else
                        {
                            // Exit is also before InstanceHolder10111 here, so no remainder is
                            // booked. Instead, InstanceHolder03828 sets a nullable flag on
                            // fileInfo from a stored value.
                            InstanceHolder03828.Invoke(fileInfo, new bool?(EmbeddedDataReader.ReadInt32(101632) != 0));
                        }
                    }
                    else if (SingletonMarker147.Invoke(fileInfo) < AcornHolder2.Invoke(shiftDay))
                    {
                        // Same formula as the earlier remainder, but measured from entry, since
                        // entry is already inside the shift range.
                        int remainingMinutes = Sentinel1084.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), AcornHolder2.Invoke(shiftDay)) - SingletonMarker147.Invoke(fileInfo);
                        remainingMinutes -= partDayMinutes;
                        remainingMinutes -= exitOverlapMinutes + entryOverlapMinutes;
                        if (remainingMinutes < EmbeddedDataReader.ReadInt32(101636))
                        {
                            remainingMinutes = EmbeddedDataReader.ReadInt32(101640);
                        }
                        ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101644), (CalculationMode2)EmbeddedDataReader.ReadInt32(101648), dayInformation);
                    }
                    // Both overlap totals are applied even when they keep their starting values,
                    // each with its own stored kind and mode.
                    ApplyAdjustmentKind(exitOverlapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101652), (CalculationMode2)EmbeddedDataReader.ReadInt32(101656), dayInformation);
                    ApplyAdjustmentKind(entryOverlapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101660), (CalculationMode2)EmbeddedDataReader.ReadInt32(101664), dayInformation);
                    // Putting back the saved value undoes any SelfHolder124 overwrite, so
                    // cursor.DataFileInfo ends this group with its original value. The return
                    // stops the later card groups from also running.
                    SelfHolder124.Invoke(cursor.DataFileInfo, savedExitTime);
                    return;
                }
                // Second card group: the span may be split at entry plus Sentinel053 of fileInfo.
                // That gives a first window used for the result and a second window whose minutes
                // go to gapMinutes or gapCoveredMinutes.
                if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(fileInfo)))
                {
                    bool isSplit = (byte)EmbeddedDataReader.ReadInt32(101668) != 0;
                    // isSplit starts from a stored value and is recomputed only when Sentinel053
                    // exceeds a stored threshold. For example, entry 480 with Sentinel053 240
                    // gives 720, which is below exit 1020, so the day splits into 480–720 and
                    // 720–1020.
                    if (Sentinel053.Invoke(fileInfo) > EmbeddedDataReader.ReadInt32(101672))
                    {
                        isSplit = SingletonMarker147.Invoke(fileInfo) + Sentinel053.Invoke(fileInfo) < SingletonMarker147.Invoke(cursor.DataFileInfo);
                    }
                    int entryTime, exitTime, firstStart, firstEnd;
                    int partMinutes = EmbeddedDataReader.ReadInt32(101676);
                    int afterShiftMinutes = EmbeddedDataReader.ReadInt32(101680);
                    int beforeShiftMinutes = EmbeddedDataReader.ReadInt32(101684);
                    int gapMinutes = EmbeddedDataReader.ReadInt32(101688);
                    // In the split case these two end up exclusive: gapMinutes is computed only
                    // while gapCoveredMinutes is still zero.
                    int gapCoveredMinutes = EmbeddedDataReader.ReadInt32(101692);
                    int workDuration, creditedDuration;
                    DayCalculationResult result;
                    CardCategory cardCategory;
                    if (isSplit)
                    {
                        entryTime = SingletonMarker147.Invoke(fileInfo);
                        exitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                        firstStart = entryTime;
                        firstEnd = SingletonMarker147.Invoke(fileInfo) + Sentinel053.Invoke(fileInfo);
                        int secondStart = firstEnd;
                        int secondEnd = SingletonMarker147.Invoke(cursor.DataFileInfo);
                        int firstPartMinutes = EmbeddedDataReader.ReadInt32(101696);
                        int secondPartMinutes = EmbeddedDataReader.ReadInt32(101700);
                        if (ShiftPartArrayGetter.Invoke(shiftDay) != null)
                        {
                            partDays = ShiftPartArrayGetter.Invoke(shiftDay);
                            for (index = EmbeddedDataReader.ReadInt32(101704); index < ShiftPartDayInfoArrayOps.GetLength(partDays); index += EmbeddedDataReader.ReadInt32(101708))
                            {
                                CalculationShiftPartDayRelatedInfo part = partDays[index];
                                firstPartMinutes += SumPartDayMinutes(part, firstStart, firstEnd);
                                secondPartMinutes += SumPartDayMinutes(part, secondStart, secondEnd);
                                // The whole second window must lie inside one part's inclusive
                                // SingletonHolder15116 to InstanceHolder0274 range, and
                                // SingletonHolder14910 must return false. Each such part adds the
                                // window length again, so two covering parts add it twice.
                                if (secondStart >= SingletonHolder15116.Invoke(part))
                                {
                                    if (secondStart <= InstanceHolder0274.Invoke(part))
                                    {
                                        if (secondEnd >= SingletonHolder15116.Invoke(part))
                                        {
                                            if (secondEnd <= InstanceHolder0274.Invoke(part))
                                            {
                                                if (!SingletonHolder14910.Call())
                                                {
                                                    gapCoveredMinutes += secondEnd - secondStart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The shift's InstanceHolder10111 to SingletonHolder091 range is tried
                        // only when no part covered the second window.
                        if (gapCoveredMinutes == 0)
                        {
                            if (secondStart >= InstanceHolder10111.Invoke(shiftDay))
                            {
                                if (secondStart <= SingletonHolder091.Invoke(shiftDay))
                                {
                                    if (secondEnd >= InstanceHolder10111.Invoke(shiftDay))
                                    {
                                        if (secondEnd <= SingletonHolder091.Invoke(shiftDay))
                                        {
                                            if (!SingletonHolder14910.Call())
                                            {
                                                gapCoveredMinutes += secondEnd - secondStart;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The first window is placed by where it starts. If it starts before
                        // InstanceHolder10111, Sentinel1084 of that bound and firstEnd, less
                        // firstStart, goes to beforeShiftMinutes, plus part minutes and the
                        // Holder0212 portion beyond AcornHolder2. If it starts before
                        // AcornHolder2, only part minutes and that after portion are added.
                        // Otherwise the whole window counts as after.
                        if (firstStart < InstanceHolder10111.Invoke(shiftDay))
                        {
                            beforeShiftMinutes += Sentinel1084.Call(InstanceHolder10111.Invoke(shiftDay), firstEnd) - firstStart;
                            partMinutes += firstPartMinutes;
                            afterShiftMinutes += Holder0212.Call(firstEnd, AcornHolder2.Invoke(shiftDay)) - AcornHolder2.Invoke(shiftDay);
                        }
                        else if (firstStart < AcornHolder2.Invoke(shiftDay))
                        {
                            partMinutes += firstPartMinutes;
                            afterShiftMinutes += Holder0212.Call(firstEnd, AcornHolder2.Invoke(shiftDay)) - AcornHolder2.Invoke(shiftDay);
                        }
                        else
                        {
                            afterShiftMinutes += firstEnd - firstStart;
                        }
                        // For example, if SumDayMinutes returns 300 for the 720–1020 window and
                        // secondPartMinutes is 60, gapMinutes is 240.
                        if (gapCoveredMinutes == 0)
                        {
                            gapMinutes = SumDayMinutes(shiftDay, secondStart, secondEnd) - secondPartMinutes;
                        }
                        // workDuration spans entry to exit (540 in the example), while
                        // creditedDuration is only Sentinel053 (240), the first window.
                        workDuration = exitTime - entryTime;
                        creditedDuration = Sentinel053.Invoke(fileInfo);
                    }
                    else
                    {
                        // Without a split, one window covers entry to exit and both durations
                        // equal it. The gap counters are reset to stored values, so no
                        // second-window minutes are recorded.
                        entryTime = SingletonMarker147.Invoke(fileInfo);
                        exitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                        firstStart = entryTime;
                        firstEnd = exitTime;
                        workDuration = exitTime - entryTime;
                        creditedDuration = workDuration;
                        gapCoveredMinutes = EmbeddedDataReader.ReadInt32(101720);
                        gapMinutes = EmbeddedDataReader.ReadInt32(101724);
                        int wholePartMinutes = EmbeddedDataReader.ReadInt32(101728);
                        if (ShiftPartArrayGetter.Invoke(shiftDay) != null)
                        {
                            partDays = ShiftPartArrayGetter.Invoke(shiftDay);
                            for (index = EmbeddedDataReader.ReadInt32(101732); index < ShiftPartDayInfoArrayOps.GetLength(partDays); index += EmbeddedDataReader.ReadInt32(101736))
                            {
                                CalculationShiftPartDayRelatedInfo part = partDays[index];
                                wholePartMinutes += SumPartDayMinutes(part, SingletonMarker147.Invoke(fileInfo), SingletonMarker147.Invoke(cursor.DataFileInfo));
                            }
                        }
                        // The same three-way placement as in the split case, applied to the whole
                        // span and its part minutes.
                        if (SingletonMarker147.Invoke(fileInfo) < InstanceHolder10111.Invoke(shiftDay))
                        {
                            beforeShiftMinutes += Sentinel1084.Call(InstanceHolder10111.Invoke(shiftDay), SingletonMarker147.Invoke(cursor.DataFileInfo)) - SingletonMarker147.Invoke(fileInfo);
                            partMinutes += wholePartMinutes;
                            afterShiftMinutes += Holder0212.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), AcornHolder2.Invoke(shiftDay)) - AcornHolder2.Invoke(shiftDay);
                        }
                        else if (SingletonMarker147.Invoke(fileInfo) < AcornHolder2.Invoke(shiftDay))
                        {
                            partMinutes += wholePartMinutes;
                            afterShiftMinutes += Holder0212.Call(SingletonMarker147.Invoke(cursor.DataFileInfo), AcornHolder2.Invoke(shiftDay)) - AcornHolder2.Invoke(shiftDay);
                        }
                        else
                        {
                            afterShiftMinutes += SingletonMarker147.Invoke(cursor.DataFileInfo) - SingletonMarker147.Invoke(fileInfo);
                        }
                    }
                    // BuildResult sees only the first window. Its TotalHours, its RateValueGetter
                    // value and CalculateOverlapMinutes are each added to workParameterTemp by
                    // reading the current total and writing back the sum.
                    result = BuildResult(firstStart, firstEnd, StaticHolder21.Invoke(paramFileInfo), BriskForge.Invoke(paramFileInfo), InstanceHolder09915.Invoke(paramFileInfo));
                    DailyWorkSetter.Invoke(workParameterTemp, SelfHolder014.Invoke(workParameterTemp) + result.TotalHours);
                    SingletonHolder11916.Invoke(workParameterTemp, InstanceHolder0733.Invoke(workParameterTemp) + RateValueGetter.Invoke(result));
                    SingletonHolder14729.Invoke(workParameterTemp, StaticHolder1042.Invoke(workParameterTemp) + CalculateOverlapMinutes(firstStart, firstEnd, dto));
                    // The first window's bounds are written into fileInfo only when
                    // creditedDuration exceeds a stored threshold.
                    if (creditedDuration > EmbeddedDataReader.ReadInt32(101740))
                    {
                        SingletonHolder0466.Invoke(fileInfo, firstStart);
                        SlotHolder013.Invoke(fileInfo, firstEnd);
                    }
                    AddDailyWorkTime(fileInfo, workDuration, creditedDuration, workParameterTemp);
                    // ApplyRemainingMinutes receives the first window, not the whole span, in the
                    // split case.
                    ApplyRemainingMinutes(shiftDay, firstStart, firstEnd, workParameterTemp);
                    // The category comes from the cursor's card and IdSource of the parameters,
                    // and is passed to each AccumulateIntervalWork call below unless the
                    // part-minute call substitutes a stored one.
                    cardCategory = GetCardCategory(SingletonHolder10817.Invoke(cursor.DataFileInfo), IdSource.Invoke(paramFileInfo));
                    // accumulatedMinutes starts null and is reset. It is then seeded by
                    // InstanceHolder0739 from the cursor's Sentinel053 when that value exceeds a
                    // stored threshold.
                    int? accumulatedMinutes = null;
                    NullableIntResetter.Reset(ref accumulatedMinutes);
                    if (Sentinel053.Invoke(cursor.DataFileInfo) > EmbeddedDataReader.ReadInt32(101744))
                    {
                        InstanceHolder0739.Call(ref accumulatedMinutes, Sentinel053.Invoke(cursor.DataFileInfo));
                    }
                    // Each AccumulateIntervalWork call takes the running total from the previous
                    // call and returns the new one, so the order (before, after, then part
                    // minutes) affects the outcome.
                    accumulatedMinutes = AccumulateIntervalWork(beforeShiftMinutes, accumulatedMinutes, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101748), dayInformation);
                    accumulatedMinutes = AccumulateIntervalWork(afterShiftMinutes, accumulatedMinutes, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101752), dayInformation);
                    // Part minutes keep the card's category when SingletonHolder042 of the shift
                    // is true, when the category equals a stored value, or when exit lies inside
                    // the inclusive InstanceHolder10111 to AcornHolder2 range.
                    if (SingletonHolder042.Invoke(shiftDay) || (int)cardCategory == EmbeddedDataReader.ReadInt32(101756) || (SingletonMarker147.Invoke(cursor.DataFileInfo) >= InstanceHolder10111.Invoke(shiftDay) && SingletonMarker147.Invoke(cursor.DataFileInfo) <= AcornHolder2.Invoke(shiftDay)))
                    {
                        accumulatedMinutes = AccumulateIntervalWork(partMinutes, accumulatedMinutes, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101760), dayInformation);
                    }
                    else
                    {
                        // Otherwise a stored category and mode replace the card's own for the part
                        // minutes.
                        accumulatedMinutes = AccumulateIntervalWork(partMinutes, accumulatedMinutes, (CardCategory)EmbeddedDataReader.ReadInt32(101764), (CalculationMode)EmbeddedDataReader.ReadInt32(101768), dayInformation);
                    }
                    // Each gap counter is applied twice, as an adjustment and as daily work, using
                    // four separate stored kind and mode pairs; both counters go through whatever
                    // their values.
                    ApplyAdjustmentKind(gapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101772), (CalculationMode2)EmbeddedDataReader.ReadInt32(101776), dayInformation);
                    ApplyDailyWork(gapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101780), (CalculationMode2)EmbeddedDataReader.ReadInt32(101784), dayInformation);
                    ApplyAdjustmentKind(gapCoveredMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101788), (CalculationMode2)EmbeddedDataReader.ReadInt32(101792), dayInformation);
                    ApplyDailyWork(gapCoveredMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101796), (CalculationMode2)EmbeddedDataReader.ReadInt32(101800), dayInformation);
                    return;
                }
                // Third card group: works from SumDayMinutes rather than from raw time
                // differences.
                if (InstanceHolder0197.Call().Contains(SingletonHolder10817.Invoke(fileInfo)))
                {
                    int dayMinutes = SumDayMinutes(shiftDay, SingletonMarker147.Invoke(fileInfo), SingletonMarker147.Invoke(cursor.DataFileInfo));
                    // When the span's day minutes do not exceed the stored threshold, the method
                    // ends here with no daily work recorded.
                    if (dayMinutes > EmbeddedDataReader.ReadInt32(101804))
                    {
                        // partMinutes sums each visited part over the whole entry-to-exit span and
                        // is later subtracted from dayMinutes to give workDuration.
                        int partMinutes = EmbeddedDataReader.ReadInt32(101808);
                        int entryTime, exitTime, firstStart, firstEnd;
                        bool isSplit;
                        int gapMinutes, gapCoveredMinutes, workDuration, creditedDuration;
                        if (ShiftPartArrayGetter.Invoke(shiftDay) != null)
                        {
                            partDays = ShiftPartArrayGetter.Invoke(shiftDay);
                            for (index = EmbeddedDataReader.ReadInt32(101812); index < ShiftPartDayInfoArrayOps.GetLength(partDays); index += EmbeddedDataReader.ReadInt32(101816))
                            {
                                CalculationShiftPartDayRelatedInfo part = partDays[index];
                                partMinutes += SumPartDayMinutes(part, SingletonMarker147.Invoke(fileInfo), SingletonMarker147.Invoke(cursor.DataFileInfo));
                            }
                        }
                        entryTime = SingletonMarker147.Invoke(fileInfo);
                        exitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                        isSplit = (byte)EmbeddedDataReader.ReadInt32(101820) != 0;
                        if (Sentinel053.Invoke(fileInfo) > EmbeddedDataReader.ReadInt32(101824))
                        {
                            int breakTime = entryTime + Sentinel053.Invoke(fileInfo);
                            // This split test differs from the second group. If breakTime reaches
                            // exit, isSplit takes a stored value. Otherwise breakTime is below
                            // exitTime, which holds the same reading as exit, so the nested test
                            // yields 1 and the day splits.
                            isSplit = (byte)(breakTime >= SingletonMarker147.Invoke(cursor.DataFileInfo) ? EmbeddedDataReader.ReadInt32(101828) : breakTime < exitTime ? 1 : 0) != 0;
                        }
                        gapMinutes = EmbeddedDataReader.ReadInt32(101832);
                        gapCoveredMinutes = EmbeddedDataReader.ReadInt32(101836);
                        // workDuration is day minutes less part minutes, not exit minus entry; for
                        // example, 500 day minutes with 40 part minutes give 460.
                        workDuration = dayMinutes - partMinutes;
                        if (isSplit)
                        {
                            firstStart = entryTime;
                            firstEnd = entryTime + Sentinel053.Invoke(fileInfo);
                            int secondStart = firstEnd;
                            int secondEnd = exitTime;
                            // Day minutes are summed separately for each window, so each window
                            // can have its own part minutes removed.
                            int firstDayMinutes = SumDayMinutes(shiftDay, firstStart, firstEnd);
                            int secondDayMinutes = SumDayMinutes(shiftDay, secondStart, secondEnd);
                            int firstPartMinutes = EmbeddedDataReader.ReadInt32(101840);
                            int secondPartMinutes = EmbeddedDataReader.ReadInt32(101844);
                            if (ShiftPartArrayGetter.Invoke(shiftDay) != null)
                            {
                                partDays = ShiftPartArrayGetter.Invoke(shiftDay);
                                for (index = EmbeddedDataReader.ReadInt32(101848); index < ShiftPartDayInfoArrayOps.GetLength(partDays); index += EmbeddedDataReader.ReadInt32(101852))
                                {
                                    CalculationShiftPartDayRelatedInfo part = partDays[index];
                                    firstPartMinutes += SumPartDayMinutes(part, firstStart, firstEnd);
                                    secondPartMinutes += SumPartDayMinutes(part, secondStart, secondEnd);
                                    if (secondStart >= SingletonHolder15116.Invoke(part))
                                    {
                                        if (secondStart <= InstanceHolder0274.Invoke(part))
                                        {
                                            if (secondEnd >= SingletonHolder15116.Invoke(part))
                                            {
                                                if (secondEnd <= InstanceHolder0274.Invoke(part))
                                                {
                                                    if (!SingletonHolder14910.Call())
                                                    {
                                                        gapCoveredMinutes += secondEnd - secondStart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Coverage follows the second group's order: first a part covering the
                            // whole second window, and the shift range only when no part did.
                            if (gapCoveredMinutes == 0)
                            {
                                if (secondStart >= InstanceHolder10111.Invoke(shiftDay))
                                {
                                    if (secondStart <= SingletonHolder091.Invoke(shiftDay))
                                    {
                                        if (secondEnd >= InstanceHolder10111.Invoke(shiftDay))
                                        {
                                            if (secondEnd <= SingletonHolder091.Invoke(shiftDay))
                                            {
                                                // As in the first card group, the shift-window
                                                // fallback skips coverage when
                                                // SingletonHolder14910 is true.
                                                if (!SingletonHolder14910.Call())
                                                {
                                                    gapCoveredMinutes += secondEnd - secondStart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (gapCoveredMinutes == 0)
                            {
                                gapMinutes = secondDayMinutes - secondPartMinutes;
                            }
                            // creditedDuration is the first window's day minutes less its part
                            // minutes, rather than the window length Sentinel053 that the second
                            // group credits.
                            creditedDuration = firstDayMinutes - firstPartMinutes;
                        }
                        else
                        {
                            // Without a split, the credited time is the whole workDuration and the
                            // gap counters reset to stored values.
                            firstStart = entryTime;
                            firstEnd = exitTime;
                            creditedDuration = workDuration;
                            gapCoveredMinutes = EmbeddedDataReader.ReadInt32(101864);
                            gapMinutes = EmbeddedDataReader.ReadInt32(101868);
                        }
                        // Unlike the second group, the window bounds are written into fileInfo
                        // with no threshold check.
                        SingletonHolder0466.Invoke(fileInfo, firstStart);
                        SlotHolder013.Invoke(fileInfo, firstEnd);
                        // Only the card equal to SingletonHolder0766 gets DistributeDailyHours
                        // before the shared steps. Both paths then run the same sequence, but take
                        // their kind and mode values from their own stored values.
                        if (SingletonHolder10817.Invoke(fileInfo) == SingletonHolder0766.Call())
                        {
                            DistributeDailyHours(entryTime, exitTime, firstStart, firstEnd, dto);
                            AddDailyWorkTime(fileInfo, workDuration, creditedDuration, workParameterTemp);
                            ApplyAdjustmentKind(gapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101872), (CalculationMode2)EmbeddedDataReader.ReadInt32(101876), dayInformation);
                            ApplyDailyWork(gapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101880), (CalculationMode2)EmbeddedDataReader.ReadInt32(101884), dayInformation);
                            ApplyAdjustmentKind(gapCoveredMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101888), (CalculationMode2)EmbeddedDataReader.ReadInt32(101892), dayInformation);
                            ApplyDailyWork(gapCoveredMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101896), (CalculationMode2)EmbeddedDataReader.ReadInt32(101900), dayInformation);
                            return;
                        }
                        AddDailyWorkTime(fileInfo, workDuration, creditedDuration, workParameterTemp);
                        ApplyAdjustmentKind(gapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101904), (CalculationMode2)EmbeddedDataReader.ReadInt32(101908), dayInformation);
                        ApplyDailyWork(gapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101912), (CalculationMode2)EmbeddedDataReader.ReadInt32(101916), dayInformation);
                        ApplyAdjustmentKind(gapCoveredMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101920), (CalculationMode2)EmbeddedDataReader.ReadInt32(101924), dayInformation);
                        ApplyDailyWork(gapCoveredMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(101928), (CalculationMode2)EmbeddedDataReader.ReadInt32(101932), dayInformation);
                        return;
                    }
                }
            }
            else if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(fileInfo)))
            {
                // Under any other status, only this card group is calculated. The split test
                // matches the second group, but no part-days, gap counters, shift placement or
                // ApplyRemainingMinutes are involved.
                bool isSplit = (byte)EmbeddedDataReader.ReadInt32(101936) != 0;
                if (Sentinel053.Invoke(fileInfo) > EmbeddedDataReader.ReadInt32(101940))
                {
                    isSplit = SingletonMarker147.Invoke(fileInfo) + Sentinel053.Invoke(fileInfo) < SingletonMarker147.Invoke(cursor.DataFileInfo);
                }
                int entryTime, firstStart, firstEnd, accountedMinutes, workDuration, creditedDuration;
                // accountedMinutes is the first window's length when split and the whole span
                // otherwise. With entry 480, exit 1020 and Sentinel053 240, that is 240 when split
                // and 540 when not.
                if (isSplit)
                {
                    entryTime = SingletonMarker147.Invoke(fileInfo);
                    short exitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                    firstStart = entryTime;
                    firstEnd = SingletonMarker147.Invoke(fileInfo) + Sentinel053.Invoke(fileInfo);
                    workDuration = exitTime - entryTime;
                    creditedDuration = Sentinel053.Invoke(fileInfo);
                    accountedMinutes = creditedDuration;
                }
                else
                {
                    entryTime = SingletonMarker147.Invoke(fileInfo);
                    short exitTime = SingletonMarker147.Invoke(cursor.DataFileInfo);
                    firstStart = entryTime;
                    firstEnd = exitTime;
                    workDuration = exitTime - entryTime;
                    creditedDuration = workDuration;
                    accountedMinutes = workDuration;
                }
                // The same threshold rule as the second group decides whether the window bounds
                // are written into fileInfo.
                if (creditedDuration > EmbeddedDataReader.ReadInt32(101944))
                {
                    SingletonHolder0466.Invoke(fileInfo, firstStart);
                    SlotHolder013.Invoke(fileInfo, firstEnd);
                }
                // The BuildResult totals and overlap minutes are added to workParameterTemp
                // exactly as in the second group, then AddDailyWorkTime runs.
                DayCalculationResult result = BuildResult(firstStart, firstEnd, StaticHolder21.Invoke(paramFileInfo), BriskForge.Invoke(paramFileInfo), InstanceHolder09915.Invoke(paramFileInfo));
                DailyWorkSetter.Invoke(workParameterTemp, SelfHolder014.Invoke(workParameterTemp) + result.TotalHours);
                SingletonHolder11916.Invoke(workParameterTemp, InstanceHolder0733.Invoke(workParameterTemp) + RateValueGetter.Invoke(result));
                SingletonHolder14729.Invoke(workParameterTemp, StaticHolder1042.Invoke(workParameterTemp) + CalculateOverlapMinutes(firstStart, firstEnd, dto));
                AddDailyWorkTime(fileInfo, workDuration, creditedDuration, workParameterTemp);
                // A single AccumulateIntervalWork call books accountedMinutes, with the running
                // total seeded the same way as in the second group.
                CardCategory cardCategory = GetCardCategory(SingletonHolder10817.Invoke(cursor.DataFileInfo), IdSource.Invoke(paramFileInfo));
                int? accumulatedMinutes = null;
                NullableIntResetter.Reset(ref accumulatedMinutes);
                if (Sentinel053.Invoke(cursor.DataFileInfo) > EmbeddedDataReader.ReadInt32(101948))
                {
                    InstanceHolder0739.Call(ref accumulatedMinutes, Sentinel053.Invoke(cursor.DataFileInfo));
                }
                accumulatedMinutes = AccumulateIntervalWork(accountedMinutes, accumulatedMinutes, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101952), dayInformation);
            }
        }

        #endregion
    }
}
