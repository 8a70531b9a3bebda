/*
 * Works out one employee's working time for one entrance/exit log pair and adds it into the day's
 * running totals and per-kind work allocations. Raw file data may be fetched first, and the exit
 * time may be moved by the device offset. The day totals are then updated, and the minutes spent
 * inside each shift part are summed. On a work day, only the parts of the interval outside the
 * shift are sent on. On other days, the interval is cut at the calculation day's start and end
 * minutes. Each piece passes through AllocateWorkMinutes, AddOverTimeInInterval and
 * DistributeWorkMinutes, in that order, with the same bounds and kind.
 */
namespace Singletons
{
    using System;
    using System.Collections.Generic;

    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Returns nothing; all results are written into workData's day data and its temporary
        /// daily parameter object. The exit time can be changed in place before anything reads it,
        /// so every calculation below uses the adjusted exit time.
        /// </summary>
        private static void CalculateEmployeeWorkDay(NewCalculationEmployeeWorkData workData)
        {
            NewCalculationDayRelatedDataInInterval dayInfo = workData.CalculationDayRelatedData;

            ParamFileMonthlyInfo paramFileMonthlyInfo = workData.ParamFileMonthlyTaskControlDto;

            DayStatusEmployeeWorkProgramEnumeration? dayStatusEmployeeWorkProgram = dayInfo.CalculationDayRelatedDayStatusData;

            // A missing day status becomes the enumeration's zero value, and that value is then
            // checked against Work further down.
            DayStatusEmployeeWorkProgramEnumeration dayStatusData = dayStatusEmployeeWorkProgram.GetValueOrDefault();

            NewCalculationDailyWorkParameterTemp dailyWorkParameterTemp = dayInfo.CalculationDayRelatedDailyWorkParameterTempObject;

            var rawLogPair = workData.CalculationHcRawLogPair;

            NewCalculationDataFileInfo outFileInfo = rawLogPair.ExitDataFileInfo;

            NewCalculationDataFileInfo inFileInfo = rawLogPair.EntranceDataFileInfo;

            //fetch raw file Data

            if (paramFileMonthlyInfo.ParamFileMonthlyFetchRawFileData)
            {
                // Raw file data is fetched only when the monthly parameter asks for it and the
                // device type matches the value read here.
                if ((int)workData.HcDeviceData.HcDcDeviceType == EmbeddedDataReader.ReadInt32(93944))
                {
                    // A failed fetch does not stop the calculation. The exception goes to
                    // RaiseScopeFailure, a process flag is set on the day, and the pair is still
                    // calculated with the data already present.
                    try
                    {
                        FetchHcRawFileData(workData.HcRawFileInfo);
                    }
                    catch (Exception e)
                    {
                        RaiseScopeFailure(e);

                        dayInfo.SetCalculationProcessFlags((CalculationProcessFlags)EmbeddedDataReader.ReadInt32(93948));
                    }
                }
            }

            // The device offset is applied only when the pair has raw log data, the offset is set,
            // and it is above the threshold read below.
            if (rawLogPair.HasHcRawLogData)
            {
                int? deviceTimeOffset = workData.HcDeviceData.HcDcTimeOffset;

                if (deviceTimeOffset.HasValue)
                {
                    int offsetThreshold = EmbeddedDataReader.ReadInt32(93952);

                    if (deviceTimeOffset > offsetThreshold)
                    {
                        // Only the exit time moves, so presence and every range below grow by the
                        // offset. For example, with entrance 480, exit 1000 and an offset of 15
                        // that passes the threshold, the exit becomes 1015.
                        outFileInfo.CalculationHcRawLogTime = (short)(outFileInfo.CalculationHcRawLogTime + (short)deviceTimeOffset.Value);
                    }
                }
            }

            // Builds this pair's result from the two times and three monthly flags. Its totals are
            // added to whatever the temporary object already holds, so several pairs on the same
            // day add up.
            DailyWorkResult result = BuildDailyResult(
                inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime,
                paramFileMonthlyInfo.ParamFileMonthlyAssumeExtraWorkAtAbsenceAccruingEquivalent,
                paramFileMonthlyInfo.RestExtraWorkOnBlockedDaysIncludeOnlyApprovedOverTime,
                paramFileMonthlyInfo.EstexulamationHavingWorkedIntervalDuringDaysWithoutShift);

            dailyWorkParameterTemp
                .SetTemporalAccruedWorkValue(dailyWorkParameterTemp.GetTemporalAccruedWorkValue() + result.TotalWork);

            dailyWorkParameterTemp
                .SetTemporalUnAccruedWorkValue(dailyWorkParameterTemp.GetTemporalUnAccruedWorkValue() + result.TemporalUnAccruedWorkValue);

            // Adds the minutes that CalculateIntervalWorkMinutes finds between the two times,
            // using workData's context.
            dailyWorkParameterTemp
                .SetTemporalHavingWorkedIntervalValue(dailyWorkParameterTemp.GetTemporalHavingWorkedIntervalValue()
                + CalculateIntervalWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, workData));

            // Presence is the plain exit-minus-entrance difference. For example, entrance 480 and
            // exit 1020 add 540 minutes.
            dailyWorkParameterTemp
                .SetTemporalPresenceValue(dailyWorkParameterTemp.GetTemporalPresenceValue()
                + (outFileInfo.CalculationHcRawLogTime - inFileInfo.CalculationHcRawLogTime));

            // Day-related data is applied for the whole pair before any shift-based splitting.
            ApplyDayRelatedData(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, workData);

            // Both card types are mapped to a calculation kind. Portions at or after the shift end
            // use the exit kind; portions before the shift start normally use the entrance kind.
            CalculationKind exitKind = ToCardBrand(outFileInfo.CalculationCardNumberType);

            CalculationKind entranceKind = ToCardBrand(inFileInfo.CalculationCardNumberType);

            // A request id is kept only when it is above the value read from EmbeddedDataReader;
            // otherwise it stays null and no request is passed on. The allocation calls return a
            // new id, which replaces the stored one, so a later call on the same side sees the
            // updated id.
            int? exitRequestId = null;

            if (outFileInfo.CalculationRequestId > EmbeddedDataReader.ReadInt32(93956))
            {
                exitRequestId = outFileInfo.CalculationRequestId;
            }

            int? entranceRequestId = null;

            if (inFileInfo.CalculationRequestId > EmbeddedDataReader.ReadInt32(93960))
            {
                entranceRequestId = inFileInfo.CalculationRequestId;
            }

            // The shared default overtime list is used unless the monthly parameter asks for the
            // day-specific list.
            NewCalculationOverTimeInfo[] overTimeInfos = OverTimeInfoArrayHolder.OverTimeInfos;

            if (paramFileMonthlyInfo.ParamFileMonthlyUseOverTimeInfos)
            {
                overTimeInfos = GetOverTimeInfos(dayInfo);
            }

            // Starting value for the minutes of the pair that fall inside shift parts.
            int shiftPartsWorkedMinutes = EmbeddedDataReader.ReadInt32(93964);

            NewCalculationShiftDayRelatedInfo shiftData = dayInfo.CalculationDayRelatedShiftData;

            // Shift parts are looked at only when shift data exists and holds at least one part;
            // otherwise the total keeps its starting value.
            if (shiftData != null)
            {
                if (shiftData.CalculationShiftParts != null)
                {
                    if (shiftData.CalculationShiftParts.Length != 0)
                    {
                        NewCalculationShiftPartDayRelatedInfo[] shiftParts = shiftData.CalculationShiftParts;

                        for (int partIndex = EmbeddedDataReader.ReadInt32(93968);
                             partIndex < shiftParts.Length;
                             partIndex += EmbeddedDataReader.ReadInt32(93976))
                        {
                            NewCalculationShiftPartDayRelatedInfo shiftPart = shiftParts[partIndex];

                            // Adds each part's share of the entrance-to-exit range, as
                            // GetPartDayValue works it out.
                            shiftPartsWorkedMinutes += GetPartDayValue(shiftPart, inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime);

                            // Daily parameters for a part are applied when the shift is floating
                            // or the exit kind is the one read here. Otherwise they are applied
                            // only when the exit time lies within the shift's start and end, both
                            // ends included.
                            if (shiftData.CalculationIsFloating || (int)exitKind == EmbeddedDataReader.ReadInt32(93972))
                            {
                                ApplyDailyParameters(shiftPart.CalculationPartStartTime, shiftPart.CalculationPartEndTime, exitKind, workData);
                            }
                            else if (outFileInfo.CalculationHcRawLogTime >= shiftData.CalculationStartTime)
                            {
                                if (outFileInfo.CalculationHcRawLogTime <= shiftData.CalculationEndTime)
                                {
                                    ApplyDailyParameters(shiftPart.CalculationPartStartTime, shiftPart.CalculationPartEndTime, exitKind, workData);
                                }
                            }
                        }
                    }
                }
            }

            // Work days: only time outside the shift counts as extra. The branches below return
            // after the first case that matches.
            if (dayStatusData == DayStatusEmployeeWorkProgramEnumeration.Work)
            {
                // Shift break is GetDayValue for the whole shift minus the minutes inside parts.
                // For example, 540 minus 480 leaves 60, which is added only if it is above the
                // threshold read below.
                int shiftBreakMinutes = GetDayValue(shiftData, inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime);

                shiftBreakMinutes -= shiftPartsWorkedMinutes;

                if (shiftBreakMinutes > EmbeddedDataReader.ReadInt32(93980))
                {
                    dailyWorkParameterTemp
                        .SetTemporalShiftBreakValue(dailyWorkParameterTemp.GetTemporalShiftBreakValue() + shiftBreakMinutes);
                }

                // The in-shift minutes are credited under the same condition used for daily
                // parameters above. If it holds, they go under the exit kind and the exit request
                // id is updated. If not, they go under a kind read from EmbeddedDataReader with no
                // request id, and the returned id is thrown away.
                if (shiftPartsWorkedMinutes > EmbeddedDataReader.ReadInt32(93984))
                {
                    if (shiftData.CalculationIsFloating
                        || (int)exitKind == EmbeddedDataReader.ReadInt32(93988)
                        || outFileInfo.CalculationHcRawLogTime >= shiftData.CalculationStartTime
                        && outFileInfo.CalculationHcRawLogTime <= shiftData.CalculationEndTime)
                    {
                        exitRequestId = CalculateDailyWorkAmount(shiftPartsWorkedMinutes, exitRequestId, exitKind,
                            (DayCategory)EmbeddedDataReader.ReadInt32(93992), dayInfo);

                        AddDailyWorkByKind(shiftPartsWorkedMinutes, exitKind, dayInfo);
                    }
                    else
                    {
                        CalculateDailyWorkAmount(shiftPartsWorkedMinutes, null, (CalculationKind)EmbeddedDataReader.ReadInt32(93996),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94000), dayInfo);

                        AddDailyWorkByKind(shiftPartsWorkedMinutes, (CalculationKind)EmbeddedDataReader.ReadInt32(94004), dayInfo);
                    }
                }

                // The entrance comes after the shift end, so the whole pair is outside the shift
                // and is allocated under the exit kind and exit request id.
                if (inFileInfo.CalculationHcRawLogTime > shiftData.CalculationEndTime)
                {
                    exitRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitRequestId, exitKind,
                        (DayCategory)EmbeddedDataReader.ReadInt32(94008), overTimeInfos, dayInfo);

                    AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, dayInfo);

                    DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, workData);

                    return;
                }

                // The entrance is at or after the shift start. Only the part from the shift end to
                // the exit is extra. If the exit is within the shift, nothing more is done and the
                // method ends.
                if (inFileInfo.CalculationHcRawLogTime >= shiftData.CalculationStartTime)
                {
                    if (outFileInfo.CalculationHcRawLogTime > shiftData.CalculationEndTime)
                    {
                        exitRequestId = AllocateWorkMinutes(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitRequestId, exitKind,
                            (DayCategory)EmbeddedDataReader.ReadInt32(94012), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, dayInfo);

                        DistributeWorkMinutes(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, workData);

                        return;
                    }
                }
                else
                {
                    // Both the entrance and the exit come before the shift start, so the whole
                    // pair is before the shift.
                    if (outFileInfo.CalculationHcRawLogTime < shiftData.CalculationStartTime)
                    {
                        int? dayDifference = rawLogPair.CalculationDayDifference;

                        // A pair on one calendar day is booked under the entrance kind and request
                        // id. A pair that crosses days falls through and is booked under the exit
                        // kind and request id instead.
                        if (dayDifference.Value == 0)
                        {
                            entranceRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, entranceRequestId, entranceKind,
                                (DayCategory)EmbeddedDataReader.ReadInt32(94016), overTimeInfos, dayInfo);

                            AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, entranceKind, overTimeInfos, dayInfo);

                            DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, entranceKind, overTimeInfos, workData);

                            return;
                        }

                        exitRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitRequestId, exitKind,
                            (DayCategory)EmbeddedDataReader.ReadInt32(94020), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, dayInfo);

                        DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, workData);

                        return;
                    }

                    // The entrance is before the shift start and the exit is within the shift, so
                    // only the stretch from the entrance to the shift start is extra.
                    if (outFileInfo.CalculationHcRawLogTime <= shiftData.CalculationEndTime)
                    {
                        entranceRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceRequestId, entranceKind,
                            (DayCategory)EmbeddedDataReader.ReadInt32(94024), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceKind, overTimeInfos, dayInfo);

                        DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceKind, overTimeInfos, workData);

                        return;
                    }

                    // The pair covers the whole shift, so two pieces are booked: the piece before
                    // the start under the entrance kind, and the piece after the end under the
                    // exit kind. For example, with shift 480–960, entrance 420 and exit 1020, the
                    // pieces are 420–480 and 960–1020.
                    entranceRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceRequestId, entranceKind,
                        (DayCategory)EmbeddedDataReader.ReadInt32(94028), overTimeInfos, dayInfo);

                    AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceKind, overTimeInfos, dayInfo);

                    DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, shiftData.CalculationStartTime, entranceKind, overTimeInfos, workData);

                    exitRequestId = AllocateWorkMinutes(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitRequestId, exitKind,
                        (DayCategory)EmbeddedDataReader.ReadInt32(94032), overTimeInfos, dayInfo);

                    AddOverTimeInInterval(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, dayInfo);

                    DistributeWorkMinutes(shiftData.CalculationEndTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, workData);

                    return;
                }
            }
            else
            {
                // Non-work days: when the exit card type equals either value read here, the whole
                // pair is booked once under the exit kind with its request id.
                if ((int)outFileInfo.CalculationCardNumberType == EmbeddedDataReader.ReadInt32(94036)
                    || (int)outFileInfo.CalculationCardNumberType == EmbeddedDataReader.ReadInt32(94040))
                {
                    exitRequestId = AllocateWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitRequestId, exitKind,
                        (DayCategory)EmbeddedDataReader.ReadInt32(94044), overTimeInfos, dayInfo);

                    AddOverTimeInInterval(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, dayInfo);

                    DistributeWorkMinutes(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime, exitKind, overTimeInfos, workData);

                    return;
                }

                // Decides whether the pair is cut into two ranges at fixed points. The starting
                // value, read from EmbeddedDataReader, is used unless a day status is found below.
                bool bothBefore = (byte)EmbeddedDataReader.ReadInt32(94048) != 0;

                DayStatusEmployeeWorkProgramEnumeration? calculationDayRelatedDayStatusData = null;

                // Starts with the holder's default shift, so shift data is non-null here unless
                // the holder or a lookup gives null.
                NewCalculationShiftDayRelatedInfo calculationDayRelatedShiftData = NewCalculationShiftDayRelatedInfoHolder.ShiftDayRelatedInfo;

                List<Tuple<int, int>> dayLimits;

                // When the exit time passes the value read here, a position built from this day's
                // date is located. Status and shift come from the in-interval lookup or the
                // after-interval lookup, depending on where that position falls.
                if (outFileInfo.CalculationHcRawLogTime > EmbeddedDataReader.ReadInt32(94052))
                {
                    NewCalculationDayPositionInfo dayPositionInfo = new NewCalculationDayPositionInfo();

                    dayPositionInfo.CalculationDayDate = dayInfo.CalculationDayDate;

                    dayPositionInfo.CalculationDayPlace = (CalculationDayPlaceEnumeration)EmbeddedDataReader.ReadInt32(94056);

                    NewCalculationDayPositionInfo calculationPosition = GetDatePositionInIntervalOnContext(workData, dayPositionInfo);

                    CalculationDayPlaceEnumeration positionPlace = calculationPosition.CalculationDayPlaceEvaluationInIntervalFlag;

                    if ((int)positionPlace == EmbeddedDataReader.ReadInt32(94060))
                    {
                        NewCalculationDayRelatedDataInInterval relatedDataInInterval = GetDayRelatedDataFromIntervalListOnContext(workData,
                            calculationPosition.CalculationDayDate);

                        // A failed lookup gives a null status and the holder's default shift. A
                        // null status leaves bothBefore at its starting value.
                        calculationDayRelatedDayStatusData = relatedDataInInterval != null
                            ? relatedDataInInterval.CalculationDayRelatedDayStatusData
                            : null;

                        calculationDayRelatedShiftData = relatedDataInInterval != null
                            ? relatedDataInInterval.CalculationDayRelatedShiftData
                            : NewCalculationShiftDayRelatedInfoHolder.ShiftDayRelatedInfo;
                    }
                    else if ((int)positionPlace == EmbeddedDataReader.ReadInt32(94064))
                    {
                        NewCalculationDayRelatedDataAfterInterval relatedDataAfterInterval = GetDayRelatedDataAfterIntervalOnContext(workData,
                            calculationPosition.CalculationDayDate);

                        calculationDayRelatedDayStatusData = relatedDataAfterInterval != null
                            ? relatedDataAfterInterval.CalculationDayRelatedDayStatusData
                            : null;

                        calculationDayRelatedShiftData = relatedDataAfterInterval != null
                            ? relatedDataAfterInterval.CalculationDayRelatedShiftData
                            : NewCalculationShiftDayRelatedInfoHolder.ShiftDayRelatedInfo;
                    }

                    // A Work status with shift data sets one value. Any other found status sets
                    // the other value. A Work status with no shift data changes nothing.
                    if (calculationDayRelatedDayStatusData.HasValue)
                    {
                        if (calculationDayRelatedDayStatusData.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Work)
                        {
                            if (calculationDayRelatedShiftData != null)
                            {
                                bothBefore = (byte)EmbeddedDataReader.ReadInt32(94068) != 0;
                            }
                        }
                        else
                        {
                            bothBefore = (byte)EmbeddedDataReader.ReadInt32(94072) != 0;
                        }
                    }
                }

                // When set, the pair is cut into two ranges. The first runs from the entrance to a
                // fixed point. The second runs from a fixed point to the exit time, taken modulo a
                // value read here and then shifted.
                if (bothBefore)
                {
                    if (calculationDayRelatedShiftData != null)
                    {
                        List<Tuple<int, int>> calculatedDayLimits = new List<Tuple<int, int>>();

                        calculatedDayLimits.Add(new Tuple<int, int>(inFileInfo.CalculationHcRawLogTime, EmbeddedDataReader.ReadInt32(94076)));
                        // With shift data, the end of the second range is capped at that shift's
                        // start time.
                        calculatedDayLimits.Add(new Tuple<int, int>(EmbeddedDataReader.ReadInt32(94080),
                            Math.Min(calculationDayRelatedShiftData.CalculationStartTime,
                                outFileInfo.CalculationHcRawLogTime % EmbeddedDataReader.ReadInt32(94084) + EmbeddedDataReader.ReadInt32(94088))));
                        dayLimits = calculatedDayLimits;
                    }
                    else
                    {
                        List<Tuple<int, int>> calculatedDayLimits = new List<Tuple<int, int>>();

                        calculatedDayLimits.Add(new Tuple<int, int>(inFileInfo.CalculationHcRawLogTime, EmbeddedDataReader.ReadInt32(94092)));
                        calculatedDayLimits.Add(new Tuple<int, int>(EmbeddedDataReader.ReadInt32(94096),
                            outFileInfo.CalculationHcRawLogTime % EmbeddedDataReader.ReadInt32(94100) + EmbeddedDataReader.ReadInt32(94104)));
                        dayLimits = calculatedDayLimits;
                    }
                }
                else
                {
                    // Otherwise the pair stays as one range, from the entrance to the exit.
                    List<Tuple<int, int>> calculatedDayLimits = new List<Tuple<int, int>>();

                    calculatedDayLimits.Add(new Tuple<int, int>(inFileInfo.CalculationHcRawLogTime, outFileInfo.CalculationHcRawLogTime));
                    dayLimits = calculatedDayLimits;
                }

                // Each range is placed against the calculation day's start and end minutes, and
                // any part that crosses them is cut there. Every range is booked with no request
                // id, and the ids the calls return are not used.
                foreach (Tuple<int, int> limitPair in dayLimits)
                {
                    // The range starts after the day end, so it is booked whole.
                    if (limitPair.Item1 > workData.CalculationDayEndMinute)
                    {
                        int timeLow = limitPair.Item1;

                        int timeHigh = limitPair.Item2;

                        AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94108),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94112), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94116), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94120), overTimeInfos, workData);
                    }
                    else if (limitPair.Item1 >= workData.CalculationDayStartMinute)
                    {
                        // The range starts inside the day and runs past its end, so it is cut at
                        // the day end. The piece after the end is booked before the in-day piece.
                        if (limitPair.Item2 > workData.CalculationDayEndMinute)
                        {
                            int timeLow = workData.CalculationDayEndMinute;

                            int timeHigh = limitPair.Item2;

                            AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94124),
                                (DayCategory)EmbeddedDataReader.ReadInt32(94128), overTimeInfos, dayInfo);

                            AddOverTimeInInterval(workData.CalculationDayEndMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94132), overTimeInfos, dayInfo);

                            DistributeWorkMinutes(workData.CalculationDayEndMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94136), overTimeInfos, workData);

                            int timeLowCurrentDay = limitPair.Item1;

                            int timeHighCurrentDay = workData.CalculationDayEndMinute;

                            AllocateWorkMinutes(timeLowCurrentDay, timeHighCurrentDay, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94140),
                                (DayCategory)EmbeddedDataReader.ReadInt32(94144), overTimeInfos, dayInfo);

                            AddOverTimeInInterval(limitPair.Item1, workData.CalculationDayEndMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94148), overTimeInfos, dayInfo);

                            DistributeWorkMinutes(limitPair.Item1, workData.CalculationDayEndMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94152), overTimeInfos, workData);
                        }
                        else
                        {
                            int timeLow = limitPair.Item1;

                            int timeHigh = limitPair.Item2;

                            AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94156),
                                (DayCategory)EmbeddedDataReader.ReadInt32(94160), overTimeInfos, dayInfo);

                            AddOverTimeInInterval(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94164), overTimeInfos, dayInfo);

                            DistributeWorkMinutes(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94168), overTimeInfos, workData);
                        }
                    }
                    else if (limitPair.Item2 < workData.CalculationDayStartMinute)
                    {
                        int timeLow = limitPair.Item1;

                        int timeHigh = limitPair.Item2;

                        AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94172),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94176), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94180), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(limitPair.Item1, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94184), overTimeInfos, workData);
                    }
                    else if (limitPair.Item2 <= workData.CalculationDayEndMinute)
                    {
                        int timeLow = limitPair.Item1;

                        int timeHigh = workData.CalculationDayStartMinute;

                        AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94188),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94192), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(limitPair.Item1, workData.CalculationDayStartMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94196), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(limitPair.Item1, workData.CalculationDayStartMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94200), overTimeInfos, workData);

                        int timeLowNextDay = workData.CalculationDayStartMinute;

                        int timeHighNextDay = limitPair.Item2;

                        AllocateWorkMinutes(timeLowNextDay, timeHighNextDay, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94204),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94208), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(workData.CalculationDayStartMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94212), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(workData.CalculationDayStartMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94216), overTimeInfos, workData);
                    }
                    else
                    {
                        int timeLow = limitPair.Item1;

                        int timeHigh = workData.CalculationDayStartMinute;

                        AllocateWorkMinutes(timeLow, timeHigh, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94220),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94224), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(limitPair.Item1, workData.CalculationDayStartMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94228), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(limitPair.Item1, workData.CalculationDayStartMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94232), overTimeInfos, workData);

                        int timeLowCurrentDay = workData.CalculationDayStartMinute;

                        int timeHighCurrentDay = workData.CalculationDayEndMinute;

                        AllocateWorkMinutes(timeLowCurrentDay, timeHighCurrentDay, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94236),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94240), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(workData.CalculationDayStartMinute, workData.CalculationDayEndMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94244), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(workData.CalculationDayStartMinute, workData.CalculationDayEndMinute, (CalculationKind)EmbeddedDataReader.ReadInt32(94248), overTimeInfos, workData);

                        int timeLowNextDay = workData.CalculationDayEndMinute;

                        int timeHighNextDay = limitPair.Item2;

                        AllocateWorkMinutes(timeLowNextDay, timeHighNextDay, null, (CalculationKind)EmbeddedDataReader.ReadInt32(94252),
                            (DayCategory)EmbeddedDataReader.ReadInt32(94256), overTimeInfos, dayInfo);

                        AddOverTimeInInterval(workData.CalculationDayEndMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94260), overTimeInfos, dayInfo);

                        DistributeWorkMinutes(workData.CalculationDayEndMinute, limitPair.Item2, (CalculationKind)EmbeddedDataReader.ReadInt32(94264), overTimeInfos, workData);
                    }
                }
            }
        }
    }
}
