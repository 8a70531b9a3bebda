/*
 * Books one employee's day of attendance into work and adjustment totals. The branch it takes
 * depends on the day status, the card kind read from the day's data file, and where the entry and
 * exit times fall against the shift and its parts. ProcessEmployeeDay first gathers the day,
 * monthly and data-file records from workData and may run a guarded step whose failure is recorded
 * on the day data. It then follows one of four card paths; when no card condition matches, the
 * method ends without booking anything. The two data-file views, dataFile and state.DataFileInfo,
 * are read with InstanceHolder13036 for the values the code names entryTime and exitTime. Minutes
 * go into parameterTemp by reading a figure, adding to it and writing it back, and into the
 * account helpers AccumulateSegmentWork, AccumulateDailyWork and ApplyAdjustment.
 */
#region Using

using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Returns nothing. Its results are side effects on dayData, dataFile, state.DataFileInfo
        /// and parameterTemp, and some paths also hand the day to CalculateEmployeeDay or
        /// AddDailyWorkMinutes.
        /// </summary>
        private static void ProcessEmployeeDay(NewCalculationEmployeeWorkData workData)
        {
            // dailyAmount serves the default-status WorkCardSetB path and amount serves the
            // non-default one. Each is reset, optionally seeded from state.DataFileInfo, then
            // threaded through AccumulateDailyWork so every call receives the previous call's
            // result.
            int? dailyAmount = null, amount = null;
            // state carries DataFileInfo and supplies the predicates IsShiftLongerThanPart and
            // IsPartDayExceeded; passing them as method groups ties both predicates to this call's
            // state instance.
            var state = new CalculationState();

            // Later decisions read from these records. The shift used throughout is
            // SingletonHolder06619 of dayData, and its part array is FernIsleTwo of that shift,
            // which may be null or empty and is checked before each use.
            NewCalculationDayRelatedDataInInterval dayData = CedarFalconTwo.Invoke(workData);
            ParamFileMonthlyInfo monthlyInfo = AlertRule.Invoke(workData);

            DayStatusEmployeeWorkProgramEnumeration? dayStatusValue = InstanceHolder08810.Invoke(dayData);
            // The nullable status read from dayData is passed by ref to SingletonHolder05812,
            // which yields the non-nullable dayStatus that selects the main branch below.
            DayStatusEmployeeWorkProgramEnumeration dayStatus = SingletonHolder05812.InvokeStatic(ref dayStatusValue);
            NewCalculationDailyWorkParameterTemp parameterTemp = InstanceHolder0709.Invoke(dayData);

            // Both views come from the same SingletonHolder0615 record of workData through
            // different accessors. The code treats InstanceHolder13036 of dataFile as the entry
            // time and of state.DataFileInfo as the exit time.
            state.DataFileInfo = InstanceHolder12223.Invoke(SingletonHolder0615.Invoke(workData));
            NewCalculationDataFileInfo dataFile = Singleton039.Invoke(SingletonHolder0615.Invoke(workData));

            // The guarded pre-step runs only when the monthly flag holds and the value read from
            // workData matches an embedded code.
            if (InstanceHolder00816.Invoke(monthlyInfo))
            {
                if ((int)SingletonHolder12525.Invoke(SelfHolder064.Invoke(workData)) == EmbeddedDataReader.ReadInt32(93560))
                {
                    // A failure here does not stop the day: the exception goes to
                    // StaticHolder0312, an embedded process flag is recorded on dayData through
                    // ErrorRecorder, and processing continues with the status branches.
                    try
                    {
                        CopperHolder.InvokeStatic(InstanceHolder107.InvokeStatic(workData));
                    }
                    catch (Exception exception)
                    {
                        StaticHolder0312.InvokeStatic(exception);
                        ErrorRecorder.Invoke(dayData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(93564));
                    }
                }
            }

            // A default status leads to three card-based paths tested in order. A non-default
            // status is handled only for WorkCardSetB cards in the final else-if, so any other
            // card with a non-default status books nothing.
            if (dayStatus == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                // The first path covers no card, two embedded card codes, or a card in
                // InstanceHolder05025. That set is tested before WorkCardSetB, so a card listed in
                // both takes this path.
                if (ElmCompassTwo.Invoke(dataFile) == default(CardNumberEnumeration) ||
                    (int)ElmCompassTwo.Invoke(dataFile) == EmbeddedDataReader.ReadInt32(93568) ||
                    (int)ElmCompassTwo.Invoke(dataFile) == EmbeddedDataReader.ReadInt32(93572) ||
                    InstanceHolder05025.InvokeStatic().Contains(ElmCompassTwo.Invoke(dataFile)))
                {
                    // Kept so the exit value can be handed back to DayStatusSetter at the end of
                    // this path, after the shift-part handling below may have passed it a part
                    // boundary instead.
                    short savedExitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                    var lastPartApplied = false;

                    // Entry before the shift start, exit after it and an exit card in one of the
                    // three sets together mean the stay crosses the shift start. In that case the
                    // last part for which IsShiftLongerThanPart holds goes to
                    // CalculateEmployeeDay.
                    if (InstanceHolder13036.Invoke(dataFile) < StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                    {
                        if (InstanceHolder13036.Invoke(state.DataFileInfo) > StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            if (WorkCardSetB.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)) ||
                                SelfInstanceHolder089.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)) ||
                                InstanceHolder05025.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)))
                            {
                                // With no parts, or no matching part, the day goes to
                                // CalculateEmployeeDay with the shared NewShiftPartDayInfo and
                                // this method returns at once, skipping all minute booking below.
                                if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) == null ||
                                    NewCalculationShiftPartArrayHelper.GetLength(FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData))) == 0)
                                {
                                    CalculateEmployeeDay(workData, NewShiftPartDayInfoHolder.NewShiftPartDayInfo);
                                    return;
                                }

                                var longerPart = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData))
                                    .LastOrDefault(state.IsShiftLongerThanPart);
                                if (longerPart == null)
                                {
                                    CalculateEmployeeDay(workData, NewShiftPartDayInfoHolder.NewShiftPartDayInfo);
                                    return;
                                }

                                // After the part is processed, state.DataFileInfo gets the part's
                                // ProtectedSharedInstanceHolder60 value as a short.
                                // lastPartApplied then keeps the next block from applying a second
                                // part.
                                CalculateEmployeeDay(workData, longerPart);
                                DayStatusSetter.Invoke(state.DataFileInfo, (short)ProtectedSharedInstanceHolder60.Invoke(longerPart));
                                lastPartApplied = true;
                            }
                        }
                    }

                    // This block runs when the first applied nothing. If entry is at or after the
                    // shift start and the exit card is in one of the three sets, the last part for
                    // which IsPartDayExceeded holds is processed the same way; when none matches,
                    // booking simply continues.
                    if (!lastPartApplied && FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                    {
                        if (NewCalculationShiftPartArrayHelper.GetLength(FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData))) != 0)
                        {
                            if (InstanceHolder13036.Invoke(dataFile) >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                            {
                                if (WorkCardSetB.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)) ||
                                    SelfInstanceHolder089.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)) ||
                                    InstanceHolder05025.InvokeStatic().Contains(ElmCompassTwo.Invoke(state.DataFileInfo)))
                                {
                                    var exceededPart = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData))
                                        .LastOrDefault(state.IsPartDayExceeded);
                                    if (exceededPart != null)
                                    {
                                        CalculateEmployeeDay(workData, exceededPart);
                                        DayStatusSetter.Invoke(state.DataFileInfo, (short)ProtectedSharedInstanceHolder60.Invoke(exceededPart));
                                    }
                                }
                            }
                        }
                    }

                    // Three running totals, each starting from its own embedded value: minutes
                    // inside the parts, minutes counted on the exit side and minutes counted on
                    // the entry side.
                    int overlapMinutes = EmbeddedDataReader.ReadInt32(93576);
                    int exitSideMinutes = EmbeddedDataReader.ReadInt32(93580);
                    int entrySideMinutes = EmbeddedDataReader.ReadInt32(93584);

                    if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                    {
                        var shiftParts = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData));
                        // The loop's start index and step come from EmbeddedDataReader, and the
                        // bound is taken from NewCalculationShiftPartArrayHelper.GetLength on each
                        // pass.
                        for (var index = EmbeddedDataReader.ReadInt32(93588);
                            index < NewCalculationShiftPartArrayHelper.GetLength(shiftParts);
                            index += EmbeddedDataReader.ReadInt32(93592))
                        {
                            var part = shiftParts[index];
                            // GetPartDayValue gives this part's share of the entry-to-exit
                            // interval; the sum is later subtracted from the remaining minutes.
                            overlapMinutes += GetPartDayValue(part,
                                InstanceHolder13036.Invoke(dataFile),
                                InstanceHolder13036.Invoke(state.DataFileInfo));

                            // When entry lies inside this part's
                            // SingletonHolder01421..InstanceHolder14313 range, both ends
                            // inclusive, the entry side gains Sentinel1084 of exit and the part's
                            // upper bound, minus entry.
                            if (InstanceHolder13036.Invoke(dataFile) >= SingletonHolder01421.Invoke(part))
                            {
                                if (InstanceHolder13036.Invoke(dataFile) <= InstanceHolder14313.Invoke(part))
                                {
                                    entrySideMinutes += Sentinel1084.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), InstanceHolder14313.Invoke(part)) -
                                                        InstanceHolder13036.Invoke(dataFile);
                                }
                            }

                            // When exit lies inside the part's
                            // ProtectedSharedInstanceHolder60..InstanceHolder07514 range, the exit
                            // side gains exit minus Holder0212 of the part start and entry.
                            if (InstanceHolder13036.Invoke(state.DataFileInfo) >= ProtectedSharedInstanceHolder60.Invoke(part))
                            {
                                if (InstanceHolder13036.Invoke(state.DataFileInfo) <= InstanceHolder07514.Invoke(part))
                                {
                                    exitSideMinutes += InstanceHolder13036.Invoke(state.DataFileInfo) -
                                                       Holder0212.InvokeStatic(ProtectedSharedInstanceHolder60.Invoke(part), InstanceHolder13036.Invoke(dataFile));
                                }
                            }
                        }
                    }

                    // The same entry-side and exit-side checks are repeated against the whole
                    // shift. Entry is tested against Slot141..SingletonHolder094 and exit against
                    // StaticHolder89..Sentinel0462.
                    if (InstanceHolder13036.Invoke(dataFile) <= SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData)))
                    {
                        if (InstanceHolder13036.Invoke(dataFile) >= Slot141.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            entrySideMinutes += Sentinel1084.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                InstanceHolder13036.Invoke(dataFile);
                        }
                    }

                    if (InstanceHolder13036.Invoke(state.DataFileInfo) >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                    {
                        if (InstanceHolder13036.Invoke(state.DataFileInfo) <= Sentinel0462.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            exitSideMinutes += InstanceHolder13036.Invoke(state.DataFileInfo) -
                                               Holder0212.InvokeStatic(StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)), InstanceHolder13036.Invoke(dataFile));
                        }
                    }

                    // Remaining minutes are booked only when entry lies before SingletonHolder094
                    // of the shift. When entry is at or after it, only the side totals below are
                    // booked.
                    if (InstanceHolder13036.Invoke(dataFile) < StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                    {
                        // Remaining minutes are Sentinel1084(exit, SingletonHolder094) minus the
                        // shift start, less the overlap, exit-side and entry-side totals. Example:
                        // 600 - 480 = 120, an overlap of 30 leaves 90, and sides of 10 and 20
                        // leave 60.
                        if (InstanceHolder13036.Invoke(state.DataFileInfo) >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            int remainingMinutes = Sentinel1084.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                   StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData));
                            remainingMinutes -= overlapMinutes;
                            remainingMinutes -= exitSideMinutes + entrySideMinutes;
                            // A result below one embedded bound is replaced by another embedded
                            // value before it is booked.
                            if (remainingMinutes < EmbeddedDataReader.ReadInt32(93596))
                            {
                                remainingMinutes = EmbeddedDataReader.ReadInt32(93600);
                            }

                            // The account code and target depend on whether exit falls before
                            // SingletonHolder094 of the shift.
                            if (InstanceHolder13036.Invoke(state.DataFileInfo) < SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData)))
                            {
                                AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93604), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93608), dayData);
                            }
                            else
                            {
                                AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93612), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93616), dayData);
                            }
                        }
                        else
                        {
                            // When entry and exit both fall before the shift start, no remainder
                            // is booked; instead a nullable flag built from an embedded value is
                            // set on dataFile.
                            InstanceHolder1021.Invoke(dataFile, new bool?(EmbeddedDataReader.ReadInt32(93620) != 0));
                        }
                    }
                    else if (InstanceHolder13036.Invoke(dataFile) < SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData)))
                    {
                        // With entry inside the shift, the same subtraction is measured from entry
                        // rather than the shift start, then clamped and booked under a third
                        // account code.
                        int remainingMinutes = Sentinel1084.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                               InstanceHolder13036.Invoke(dataFile);
                        remainingMinutes -= overlapMinutes;
                        remainingMinutes -= exitSideMinutes + entrySideMinutes;
                        if (remainingMinutes < EmbeddedDataReader.ReadInt32(93624))
                        {
                            remainingMinutes = EmbeddedDataReader.ReadInt32(93628);
                        }

                        AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93632), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93636), dayData);
                    }

                    // The side totals are booked whether or not a remainder was. The exit value
                    // saved at the start of this path is then passed back to DayStatusSetter.
                    AccumulateSegmentWork(exitSideMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93640), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93644), dayData);
                    AccumulateSegmentWork(entrySideMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93648), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93652), dayData);
                    DayStatusSetter.Invoke(state.DataFileInfo, savedExitTime);
                    return;
                }

                // The second path handles WorkCardSetB cards. The day splits in two spans when
                // SingletonHolder1512 of dataFile exceeds an embedded threshold and entry plus
                // that amount ends before exit; otherwise the embedded default decides.
                if (WorkCardSetB.InvokeStatic().Contains(ElmCompassTwo.Invoke(dataFile)))
                {
                    bool splitCommitment = EmbeddedDataReader.ReadInt32(93656) != 0;
                    if (SingletonHolder1512.Invoke(dataFile) > EmbeddedDataReader.ReadInt32(93660))
                    {
                        splitCommitment = InstanceHolder13036.Invoke(dataFile) + SingletonHolder1512.Invoke(dataFile) <
                                          InstanceHolder13036.Invoke(state.DataFileInfo);
                    }

                    int entryTime, exitTime, firstSpanBegin, firstSpanEnd, secondSpanBegin, secondSpanEnd;
                    int shiftMinutes = EmbeddedDataReader.ReadInt32(93664);
                    int afterShiftMinutes = EmbeddedDataReader.ReadInt32(93668);
                    int beforeShiftMinutes = EmbeddedDataReader.ReadInt32(93672);
                    int excludedMinutes = EmbeddedDataReader.ReadInt32(93676);
                    int inShiftMinutes = EmbeddedDataReader.ReadInt32(93680);
                    int presenceMinutes, commitmentMinutes;
                    DailyWorkResult dailyResult;
                    CardCategory cardCategory;

                    // Split example: entry 420, SingletonHolder1512 120 and exit 600 give 540 <
                    // 600. The first span is 420..540 and the second 540..600, with presence 180
                    // and commitment 120.
                    if (splitCommitment)
                    {
                        entryTime = InstanceHolder13036.Invoke(dataFile);
                        exitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                        firstSpanBegin = entryTime;
                        firstSpanEnd = InstanceHolder13036.Invoke(dataFile) + SingletonHolder1512.Invoke(dataFile);
                        secondSpanBegin = firstSpanEnd;
                        secondSpanEnd = InstanceHolder13036.Invoke(state.DataFileInfo);

                        int firstSpanPartMinutes = EmbeddedDataReader.ReadInt32(93684);
                        int secondSpanPartMinutes = EmbeddedDataReader.ReadInt32(93688);

                        if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                        {
                            var shiftParts = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData));
                            // Each part adds its share of the first and second spans separately. A
                            // second span lying wholly inside one part's
                            // ProtectedSharedInstanceHolder60..InstanceHolder07514 range, while
                            // SingletonHolder14910 is false, adds its full length to
                            // inShiftMinutes.
                            for (var index = EmbeddedDataReader.ReadInt32(93692);
                                index < NewCalculationShiftPartArrayHelper.GetLength(shiftParts);
                                index += EmbeddedDataReader.ReadInt32(93696))
                            {
                                var part = shiftParts[index];
                                firstSpanPartMinutes += GetPartDayValue(part, firstSpanBegin, firstSpanEnd);
                                secondSpanPartMinutes += GetPartDayValue(part, secondSpanBegin, secondSpanEnd);

                                if (secondSpanBegin >= ProtectedSharedInstanceHolder60.Invoke(part) &&
                                    secondSpanBegin <= InstanceHolder07514.Invoke(part) &&
                                    secondSpanEnd >= ProtectedSharedInstanceHolder60.Invoke(part) &&
                                    secondSpanEnd <= InstanceHolder07514.Invoke(part) &&
                                    !SingletonHolder14910.InvokeStatic())
                                {
                                    inShiftMinutes += secondSpanEnd - secondSpanBegin;
                                }
                            }
                        }

                        // Only when no part held the second span is it tested against the shift's
                        // StaticHolder89..Sentinel0462 range, with the same SingletonHolder14910
                        // condition.
                        if (inShiftMinutes == 0)
                        {
                            if (secondSpanBegin >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                secondSpanBegin <= Sentinel0462.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                secondSpanEnd >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                secondSpanEnd <= Sentinel0462.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                !SingletonHolder14910.InvokeStatic())
                            {
                                inShiftMinutes += secondSpanEnd - secondSpanBegin;
                            }
                        }

                        // The first span is split around the shift. Before the shift start it
                        // feeds the before, shift and after totals; inside the shift it feeds the
                        // shift and after totals; at or after SingletonHolder094 its whole length
                        // is after-shift, so 700..760 gives 60.
                        if (firstSpanBegin < StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            beforeShiftMinutes += Sentinel1084.InvokeStatic(StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)), firstSpanEnd) - firstSpanBegin;
                            shiftMinutes += firstSpanPartMinutes;
                            afterShiftMinutes += Holder0212.InvokeStatic(firstSpanEnd, SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                 SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData));
                        }
                        else if (firstSpanBegin < SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            shiftMinutes += firstSpanPartMinutes;
                            afterShiftMinutes += Holder0212.InvokeStatic(firstSpanEnd, SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                 SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData));
                        }
                        else
                        {
                            afterShiftMinutes += firstSpanEnd - firstSpanBegin;
                        }

                        // While inShiftMinutes is still 0, the second span's GetDayValue minutes
                        // less the part minutes it overlapped become excludedMinutes. Otherwise
                        // excludedMinutes keeps its embedded starting value.
                        if (inShiftMinutes == 0)
                        {
                            excludedMinutes = GetDayValue(SingletonHolder06619.Invoke(dayData), secondSpanBegin, secondSpanEnd) - secondSpanPartMinutes;
                        }

                        // Presence covers the whole stay from entry to exit, while commitment is
                        // only the SingletonHolder1512 amount that bounds the first span.
                        presenceMinutes = exitTime - entryTime;
                        commitmentMinutes = SingletonHolder1512.Invoke(dataFile);
                    }
                    else
                    {
                        // In the unsplit case one span runs from entry to exit and commitment
                        // equals presence. The second span, in-shift and excluded minutes take
                        // embedded values, and part minutes are summed over the whole stay.
                        entryTime = InstanceHolder13036.Invoke(dataFile);
                        exitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                        firstSpanBegin = entryTime;
                        firstSpanEnd = exitTime;
                        secondSpanBegin = EmbeddedDataReader.ReadInt32(93700);
                        secondSpanEnd = EmbeddedDataReader.ReadInt32(93704);
                        presenceMinutes = exitTime - entryTime;
                        commitmentMinutes = presenceMinutes;
                        inShiftMinutes = EmbeddedDataReader.ReadInt32(93708);
                        excludedMinutes = EmbeddedDataReader.ReadInt32(93712);

                        int partMinutes = EmbeddedDataReader.ReadInt32(93716);
                        if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                        {
                            var shiftParts = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData));
                            for (var index = EmbeddedDataReader.ReadInt32(93720);
                                index < NewCalculationShiftPartArrayHelper.GetLength(shiftParts);
                                index += EmbeddedDataReader.ReadInt32(93724))
                            {
                                var part = shiftParts[index];
                                partMinutes += GetPartDayValue(part,
                                    InstanceHolder13036.Invoke(dataFile),
                                    InstanceHolder13036.Invoke(state.DataFileInfo));
                            }
                        }

                        // The same three-way split around the shift as in the split case, using
                        // exit in place of the first span's end.
                        if (InstanceHolder13036.Invoke(dataFile) < StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            beforeShiftMinutes += Sentinel1084.InvokeStatic(StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)), InstanceHolder13036.Invoke(state.DataFileInfo)) -
                                                  InstanceHolder13036.Invoke(dataFile);
                            shiftMinutes += partMinutes;
                            afterShiftMinutes += Holder0212.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                 SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData));
                        }
                        else if (InstanceHolder13036.Invoke(dataFile) < SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData)))
                        {
                            shiftMinutes += partMinutes;
                            afterShiftMinutes += Holder0212.InvokeStatic(InstanceHolder13036.Invoke(state.DataFileInfo), SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))) -
                                                 SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData));
                        }
                        else
                        {
                            afterShiftMinutes += InstanceHolder13036.Invoke(state.DataFileInfo) - InstanceHolder13036.Invoke(dataFile);
                        }
                    }

                    // The daily result and interval work are computed over the first span only.
                    // Each parameterTemp figure is read, increased and written back, so the
                    // additions build on whatever parameterTemp already holds.
                    dailyResult = BuildDailyResult(firstSpanBegin, firstSpanEnd,
                        StaticHolder21.Invoke(monthlyInfo),
                        BriskForge.Invoke(monthlyInfo),
                        InstanceHolder09915.Invoke(monthlyInfo));
                    SlotHolder025.Invoke(parameterTemp, TotalGetterA.Invoke(parameterTemp) + dailyResult.TotalWork);
                    SingletonHolder1463.Invoke(parameterTemp, SingletonHolder02525.Invoke(parameterTemp) + Sentinel1488.Invoke(dailyResult));
                    ZephyrHolder2.Invoke(parameterTemp, ServiceHolder145.Invoke(parameterTemp) + CalculateIntervalWorkMinutes(firstSpanBegin, firstSpanEnd, workData));

                    // The first span's bounds are written to dataFile only when commitment exceeds
                    // an embedded threshold, and before ApplyDailyWorkParameters receives
                    // dataFile.
                    if (commitmentMinutes > EmbeddedDataReader.ReadInt32(93728))
                    {
                        SlotHolder1082.Invoke(dataFile, firstSpanBegin);
                        MarkerHolder09.Invoke(dataFile, firstSpanEnd);
                    }

                    ApplyDailyWorkParameters(dataFile, presenceMinutes, commitmentMinutes, parameterTemp);
                    // ApplyDailyAdjustment receives the shift and the first span after the
                    // parameterTemp totals have been updated.
                    ApplyDailyAdjustment(SingletonHolder06619.Invoke(dayData), firstSpanBegin, firstSpanEnd, parameterTemp);

                    // The card category combines the exit card with IdSource of the monthly info
                    // and steers how the before-shift, after-shift and shift minutes are booked.
                    cardCategory = ToCardCategory(ElmCompassTwo.Invoke(state.DataFileInfo), IdSource.Invoke(AlertRule.Invoke(workData)));
                    // dailyAmount is reset, then seeded from SingletonHolder1512 of
                    // state.DataFileInfo only when that exceeds an embedded threshold; otherwise
                    // the first AccumulateDailyWork call receives the reset value.
                    NullableIntResetter.Reset(ref dailyAmount);
                    if (SingletonHolder1512.Invoke(state.DataFileInfo) > EmbeddedDataReader.ReadInt32(93732))
                    {
                        InstanceHolder0739.InvokeStatic(ref dailyAmount, SingletonHolder1512.Invoke(state.DataFileInfo));
                    }

                    // Before-shift and after-shift minutes are booked under different embedded day
                    // categories, each call taking the amount the previous one returned.
                    dailyAmount = AccumulateDailyWork(beforeShiftMinutes, dailyAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(93736), dayData);
                    dailyAmount = AccumulateDailyWork(afterShiftMinutes, dailyAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(93740), dayData);

                    // Shift minutes keep the real card category when BoolChecker holds for the
                    // shift, the category equals an embedded value, or exit lies within
                    // StaticHolder89..SingletonHolder094. Otherwise they are booked under an
                    // embedded card category and a different day category.
                    if (BoolChecker.Invoke(SingletonHolder06619.Invoke(dayData)) ||
                        (int)cardCategory == EmbeddedDataReader.ReadInt32(93744) ||
                        (InstanceHolder13036.Invoke(state.DataFileInfo) >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                         InstanceHolder13036.Invoke(state.DataFileInfo) <= SingletonHolder094.Invoke(SingletonHolder06619.Invoke(dayData))))
                    {
                        dailyAmount = AccumulateDailyWork(shiftMinutes, dailyAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(93748), dayData);
                    }
                    else
                    {
                        dailyAmount = AccumulateDailyWork(shiftMinutes, dailyAmount, (CardCategory)EmbeddedDataReader.ReadInt32(93752), (DayCategory)EmbeddedDataReader.ReadInt32(93756), dayData);
                    }

                    // Excluded and in-shift minutes are each booked to an account and then passed
                    // to ApplyAdjustment with their own embedded mode and target.
                    AccumulateSegmentWork(excludedMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93760), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93764), dayData);
                    ApplyAdjustment(excludedMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93768), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93772), dayData);
                    AccumulateSegmentWork(inShiftMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93776), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93780), dayData);
                    ApplyAdjustment(inShiftMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93784), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93788), dayData);
                    return;
                }

                // The third path handles SelfInstanceHolder089 cards. Nothing is booked unless the
                // shift's GetDayValue for the whole stay exceeds an embedded threshold; otherwise
                // the method ends without changes.
                if (SelfInstanceHolder089.InvokeStatic().Contains(ElmCompassTwo.Invoke(dataFile)))
                {
                    int dayMinutes = GetDayValue(SingletonHolder06619.Invoke(dayData),
                        InstanceHolder13036.Invoke(dataFile),
                        InstanceHolder13036.Invoke(state.DataFileInfo));

                    if (dayMinutes > EmbeddedDataReader.ReadInt32(93792))
                    {
                        int partMinutes = EmbeddedDataReader.ReadInt32(93796);
                        int entryTime, exitTime, firstSpanBegin, firstSpanEnd, secondSpanBegin, secondSpanEnd;
                        bool splitCommitment;
                        int excludedMinutes, inShiftMinutes, netDayMinutes, firstSpanNetMinutes;

                        // partMinutes sums every part's share of the entry-to-exit interval, and
                        // netDayMinutes subtracts it from dayMinutes, e.g. 480 - 60 = 420.
                        if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                        {
                            var shiftParts = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData));
                            for (var index = EmbeddedDataReader.ReadInt32(93800);
                                index < NewCalculationShiftPartArrayHelper.GetLength(shiftParts);
                                index += EmbeddedDataReader.ReadInt32(93804))
                            {
                                var part = shiftParts[index];
                                partMinutes += GetPartDayValue(part,
                                    InstanceHolder13036.Invoke(dataFile),
                                    InstanceHolder13036.Invoke(state.DataFileInfo));
                            }
                        }

                        entryTime = InstanceHolder13036.Invoke(dataFile);
                        exitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                        // When SingletonHolder1512 exceeds the threshold, a commitment ending at
                        // or after exit takes the embedded default. Otherwise the result is true,
                        // since exitTime holds the same value and commitmentEnd is below it.
                        splitCommitment = EmbeddedDataReader.ReadInt32(93808) != 0;
                        if (SingletonHolder1512.Invoke(dataFile) > EmbeddedDataReader.ReadInt32(93812))
                        {
                            int commitmentEnd = entryTime + SingletonHolder1512.Invoke(dataFile);
                            splitCommitment = commitmentEnd >= InstanceHolder13036.Invoke(state.DataFileInfo)
                                ? EmbeddedDataReader.ReadInt32(93816) != 0
                                : commitmentEnd < exitTime;
                        }

                        excludedMinutes = EmbeddedDataReader.ReadInt32(93820);
                        inShiftMinutes = EmbeddedDataReader.ReadInt32(93824);
                        netDayMinutes = dayMinutes - partMinutes;

                        // Spans are set as in the WorkCardSetB path, and both are measured with
                        // GetDayValue so that each span's part minutes can be subtracted from it.
                        if (splitCommitment)
                        {
                            firstSpanBegin = entryTime;
                            firstSpanEnd = entryTime + SingletonHolder1512.Invoke(dataFile);
                            secondSpanBegin = firstSpanEnd;
                            secondSpanEnd = exitTime;

                            int firstSpanDayMinutes = GetDayValue(SingletonHolder06619.Invoke(dayData), firstSpanBegin, firstSpanEnd);
                            int secondSpanDayMinutes = GetDayValue(SingletonHolder06619.Invoke(dayData), secondSpanBegin, secondSpanEnd);
                            int firstSpanPartMinutes = EmbeddedDataReader.ReadInt32(93828);
                            int secondSpanPartMinutes = EmbeddedDataReader.ReadInt32(93832);

                            if (FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData)) != null)
                            {
                                var shiftParts = FernIsleTwo.Invoke(SingletonHolder06619.Invoke(dayData));
                                for (var index = EmbeddedDataReader.ReadInt32(93836);
                                    index < NewCalculationShiftPartArrayHelper.GetLength(shiftParts);
                                    index += EmbeddedDataReader.ReadInt32(93840))
                                {
                                    var part = shiftParts[index];
                                    firstSpanPartMinutes += GetPartDayValue(part, firstSpanBegin, firstSpanEnd);
                                    secondSpanPartMinutes += GetPartDayValue(part, secondSpanBegin, secondSpanEnd);

                                    if (secondSpanBegin >= ProtectedSharedInstanceHolder60.Invoke(part) &&
                                        secondSpanBegin <= InstanceHolder07514.Invoke(part) &&
                                        secondSpanEnd >= ProtectedSharedInstanceHolder60.Invoke(part) &&
                                        secondSpanEnd <= InstanceHolder07514.Invoke(part) &&
                                        !SingletonHolder14910.InvokeStatic())
                                    {
                                        inShiftMinutes += secondSpanEnd - secondSpanBegin;
                                    }
                                }
                            }

                            if (inShiftMinutes == 0)
                            {
                                if (secondSpanBegin >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                    secondSpanBegin <= Sentinel0462.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                    secondSpanEnd >= StaticHolder89.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                    secondSpanEnd <= Sentinel0462.Invoke(SingletonHolder06619.Invoke(dayData)) &&
                                    !SingletonHolder14910.InvokeStatic())
                                {
                                    inShiftMinutes += secondSpanEnd - secondSpanBegin;
                                }
                            }

                            // Excluded minutes are the second span's day minutes less its part
                            // minutes, used only when the second span lay inside neither a part
                            // nor the shift.
                            if (inShiftMinutes == 0)
                            {
                                excludedMinutes = secondSpanDayMinutes - secondSpanPartMinutes;
                            }

                            // firstSpanNetMinutes later goes to ApplyDailyWorkParameters in the
                            // commitment position, with netDayMinutes in the presence position.
                            firstSpanNetMinutes = firstSpanDayMinutes - firstSpanPartMinutes;
                        }
                        else
                        {
                            // Unsplit: the first span covers the whole stay, so its net minutes
                            // equal netDayMinutes.
                            firstSpanBegin = entryTime;
                            firstSpanEnd = exitTime;
                            secondSpanBegin = EmbeddedDataReader.ReadInt32(93844);
                            secondSpanEnd = EmbeddedDataReader.ReadInt32(93848);
                            firstSpanNetMinutes = netDayMinutes;
                            inShiftMinutes = EmbeddedDataReader.ReadInt32(93852);
                            excludedMinutes = EmbeddedDataReader.ReadInt32(93856);
                        }

                        // Unlike the WorkCardSetB path, the span bounds are written to dataFile
                        // here without a commitment threshold.
                        SlotHolder1082.Invoke(dataFile, firstSpanBegin);
                        MarkerHolder09.Invoke(dataFile, firstSpanEnd);

                        // A card equal to DefaultHolder017 first gets AddDailyWorkMinutes over the
                        // stay and first span. The remaining steps match the other branch but use
                        // their own embedded account codes, modes and targets.
                        if (ElmCompassTwo.Invoke(dataFile) == DefaultHolder017.InvokeStatic())
                        {
                            AddDailyWorkMinutes(entryTime, exitTime, firstSpanBegin, firstSpanEnd, workData);
                            ApplyDailyWorkParameters(dataFile, netDayMinutes, firstSpanNetMinutes, parameterTemp);
                            AccumulateSegmentWork(excludedMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93860), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93864), dayData);
                            ApplyAdjustment(excludedMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93868), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93872), dayData);
                            AccumulateSegmentWork(inShiftMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93876), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93880), dayData);
                            ApplyAdjustment(inShiftMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93884), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93888), dayData);
                            return;
                        }

                        // Other SelfInstanceHolder089 cards skip AddDailyWorkMinutes and book the
                        // same four figures under different embedded codes.
                        ApplyDailyWorkParameters(dataFile, netDayMinutes, firstSpanNetMinutes, parameterTemp);
                        AccumulateSegmentWork(excludedMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93892), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93896), dayData);
                        ApplyAdjustment(excludedMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93900), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93904), dayData);
                        AccumulateSegmentWork(inShiftMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93908), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93912), dayData);
                        ApplyAdjustment(inShiftMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93916), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93920), dayData);
                        return;
                    }
                }
            }
            else if (WorkCardSetB.InvokeStatic().Contains(ElmCompassTwo.Invoke(dataFile)))
            {
                // With a non-default status and a WorkCardSetB card, the split rule is the same as
                // in the default-status path, but no shift parts, shift boundaries or in-shift
                // checks are consulted.
                bool splitCommitment = EmbeddedDataReader.ReadInt32(93924) != 0;
                if (SingletonHolder1512.Invoke(dataFile) > EmbeddedDataReader.ReadInt32(93928))
                {
                    splitCommitment = InstanceHolder13036.Invoke(dataFile) + SingletonHolder1512.Invoke(dataFile) <
                                      InstanceHolder13036.Invoke(state.DataFileInfo);
                }

                int entryTime, spanBegin, spanEnd, workMinutes, presenceMinutes, commitmentMinutes;
                // Example: entry 420, SingletonHolder1512 120 and exit 600 split, giving a span of
                // 420..540, presence 180 and work and commitment 120. Without the split all three
                // would be 180.
                if (splitCommitment)
                {
                    entryTime = InstanceHolder13036.Invoke(dataFile);
                    short exitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                    spanBegin = entryTime;
                    spanEnd = InstanceHolder13036.Invoke(dataFile) + SingletonHolder1512.Invoke(dataFile);
                    presenceMinutes = exitTime - entryTime;
                    commitmentMinutes = SingletonHolder1512.Invoke(dataFile);
                    workMinutes = commitmentMinutes;
                }
                else
                {
                    entryTime = InstanceHolder13036.Invoke(dataFile);
                    short exitTime = InstanceHolder13036.Invoke(state.DataFileInfo);
                    spanBegin = entryTime;
                    spanEnd = exitTime;
                    presenceMinutes = exitTime - entryTime;
                    commitmentMinutes = presenceMinutes;
                    workMinutes = presenceMinutes;
                }

                // As in the default-status path, the span bounds go to dataFile only above the
                // embedded commitment threshold.
                if (commitmentMinutes > EmbeddedDataReader.ReadInt32(93932))
                {
                    SlotHolder1082.Invoke(dataFile, spanBegin);
                    MarkerHolder09.Invoke(dataFile, spanEnd);
                }

                // The same parameterTemp read-add-write updates as the default-status path,
                // applied over the single span.
                DailyWorkResult dailyResult = BuildDailyResult(spanBegin, spanEnd,
                    StaticHolder21.Invoke(monthlyInfo),
                    BriskForge.Invoke(monthlyInfo),
                    InstanceHolder09915.Invoke(monthlyInfo));
                SlotHolder025.Invoke(parameterTemp, TotalGetterA.Invoke(parameterTemp) + dailyResult.TotalWork);
                SingletonHolder1463.Invoke(parameterTemp, SingletonHolder02525.Invoke(parameterTemp) + Sentinel1488.Invoke(dailyResult));
                ZephyrHolder2.Invoke(parameterTemp, ServiceHolder145.Invoke(parameterTemp) + CalculateIntervalWorkMinutes(spanBegin, spanEnd, workData));
                ApplyDailyWorkParameters(dataFile, presenceMinutes, commitmentMinutes, parameterTemp);

                ToCardBrand(ElmCompassTwo.Invoke(state.DataFileInfo));
                // amount is reset and optionally seeded from state.DataFileInfo. The whole
                // workMinutes figure is then booked in one AccumulateDailyWork call under one
                // embedded day category, with no before-shift or after-shift split.
                CardCategory cardCategory = ToCardCategory(ElmCompassTwo.Invoke(state.DataFileInfo), IdSource.Invoke(AlertRule.Invoke(workData)));
                NullableIntResetter.Reset(ref amount);
                if (SingletonHolder1512.Invoke(state.DataFileInfo) > EmbeddedDataReader.ReadInt32(93936))
                {
                    InstanceHolder0739.InvokeStatic(ref amount, SingletonHolder1512.Invoke(state.DataFileInfo));
                }

                amount = AccumulateDailyWork(workMinutes, amount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(93940), dayData);
            }
        }
    }
}
