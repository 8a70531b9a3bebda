/*
 * Works out how one employee's day is split into minute counts and booked, starting from a
 * NewCalculationEmployeeWorkData and the interval info, monthly info and data-file info derived
 * from it. When the day status equals its enumeration's default, the shift's entrance, exit and
 * boundary times and its parts are read, and the path depends on whether the card number is in the
 * WorkCardSetB set, the SelfInstanceHolder089 set, or neither. For any other status only the
 * WorkCardSetB set is handled. Each path splits the day into spans, adds to running totals on
 * dailyWorkParameterTemp, writes work start and end back to dataFileInfo, and books minutes
 * through AccumulateDailyWork, AccumulateSegmentWork and ApplyAdjustment. Thresholds, loop bounds,
 * starting values, categories, account codes, targets and modes are all read through
 * EmbeddedDataReader.ReadInt32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        private static void CalculateEmployeeDayWork(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // Passed as the optional amount to every AccumulateDailyWork call, and reset before
            // each one.
            int? optionalAmount = default;
            // The interval info is the hub of the method: the temporary daily parameters, the day
            // status and the shift info are all read from it, and it is the target of every
            // booking call.
            var intervalInfo = CedarFalconTwo.Invoke(employeeWorkData);
            var dailyWorkParameterTemp = InstanceHolder0709.Invoke(intervalInfo);
            ParamFileMonthlyInfo monthlyInfo = AlertRule.Invoke(employeeWorkData);
            DayStatusEmployeeWorkProgramEnumeration? dayStatusValue = InstanceHolder08810.Invoke(intervalInfo);
            // Turns the nullable status into a plain value. The branch below compares only this
            // result with the enumeration's default.
            DayStatusEmployeeWorkProgramEnumeration dayStatus = SingletonHolder05812.InvokeStatic(ref dayStatusValue);
            NewCalculationDataFileInfo dataFileInfo = InstanceHolder12223.Invoke(SingletonHolder0615.Invoke(employeeWorkData));
            // Entrance time, registered duration and card number all come from the data-file info.
            // Times are compared and added as plain minute counts throughout.
            int entranceTime = InstanceHolder13036.Invoke(dataFileInfo);
            int registeredDuration = SingletonHolder1512.Invoke(dataFileInfo);
            CardNumberEnumeration cardNumber = ElmCompassTwo.Invoke(dataFileInfo);

            if (dayStatus == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                // Shift times used below: entrance and exit bound the shift, and the boundary time
                // marks where spans count as open remaining minutes.
                var shiftInfo = SingletonHolder06619.Invoke(intervalInfo);
                int shiftEntranceTime = StaticHolder89.Invoke(shiftInfo);
                int shiftExitTime = SingletonHolder094.Invoke(shiftInfo);
                int shiftBoundaryTime = Slot141.Invoke(shiftInfo);
                // Both accumulators start from embedded values and are computed once here for the
                // span from entrance to shift exit. Every card path below reuses them.
                int partMinutesAfterEntrance = EmbeddedDataReader.ReadInt32(94268);
                int partRemainderAtEntrance = EmbeddedDataReader.ReadInt32(94272);
                var shiftParts = FernIsleTwo.Invoke(shiftInfo);
                // A null parts array leaves both accumulators at their embedded starting values.
                if (shiftParts != null)
                {
                    for (var index = EmbeddedDataReader.ReadInt32(94276); index < (int)NewCalculationShiftPartArrayHelper.GetLength(shiftParts); index += EmbeddedDataReader.ReadInt32(94280))
                    {
                        var shiftPart = shiftParts[index];
                        // Sums the part minutes that GetPartDayValue reports for the span from
                        // entrance to shift exit, across all parts.
                        partMinutesAfterEntrance += GetPartDayValue(shiftPart, entranceTime, shiftExitTime);
                        // The test is inclusive at both ends. If entrance falls inside a part, the
                        // minutes from entrance to that part's upper bound are added. With a part
                        // 720 to 780 and entrance 760, 20 is added.
                        if (entranceTime >= SingletonHolder01421.Invoke(shiftPart) && entranceTime <= InstanceHolder14313.Invoke(shiftPart))
                            partRemainderAtEntrance += InstanceHolder14313.Invoke(shiftPart) - entranceTime;
                    }
                }

                // First card set. This block always ends with return, so the later card checks and
                // the entrance-time bookings are skipped.
                if (((IEnumerable<CardNumberEnumeration>)WorkCardSetB.InvokeStatic()).Contains(cardNumber))
                {
                    // Starts from an embedded flag. It is recomputed only when the registered
                    // duration exceeds an embedded threshold.
                    bool endsBeforeShiftExit = (byte)EmbeddedDataReader.ReadInt32(94284) != 0;
                    // With entrance 480, duration 300 and exit 960, 780 is less than 960, so the
                    // flag becomes true.
                    if (registeredDuration > EmbeddedDataReader.ReadInt32(94288))
                        endsBeforeShiftExit = entranceTime + registeredDuration < shiftExitTime;
                    // These five accumulators each start from an embedded value and are routed to
                    // separate bookings further down.
                    int intervalEnd, workStart, workEnd;
                    int earlyMinutes = EmbeddedDataReader.ReadInt32(94292);
                    int partMinutes = EmbeddedDataReader.ReadInt32(94296);
                    int exitOvertimeMinutes = EmbeddedDataReader.ReadInt32(94300);
                    int remainingMinutes = EmbeddedDataReader.ReadInt32(94304);
                    int openRemainingMinutes = EmbeddedDataReader.ReadInt32(94308);
                    int intervalMinutes, registeredMinutes;
                    // Registered work ends before the shift exit. The day splits into a worked
                    // span and an after-work span that runs up to the exit.
                    if (endsBeforeShiftExit)
                    {
                        // With entrance 480, duration 300 and exit 960, the work span is 480 to
                        // 780, the after-work span is 780 to 960, and intervalMinutes is 480.
                        var intervalStart = entranceTime;
                        intervalEnd = shiftExitTime;
                        workStart = entranceTime;
                        workEnd = entranceTime + registeredDuration;
                        var afterWorkStart = entranceTime + registeredDuration;
                        var afterWorkEnd = shiftExitTime;
                        int workPartMinutes = EmbeddedDataReader.ReadInt32(94312);
                        int afterWorkPartMinutes = EmbeddedDataReader.ReadInt32(94316);
                        // Part minutes are summed separately for the worked span and the
                        // after-work span, so each span can be corrected on its own.
                        if (shiftParts != null)
                        {
                            for (var index = EmbeddedDataReader.ReadInt32(94320); index < (int)NewCalculationShiftPartArrayHelper.GetLength(shiftParts); index += EmbeddedDataReader.ReadInt32(94324))
                            {
                                var shiftPart = shiftParts[index];
                                workPartMinutes += GetPartDayValue(shiftPart, workStart, workEnd);
                                afterWorkPartMinutes += GetPartDayValue(shiftPart, afterWorkStart, afterWorkEnd);
                            }
                        }
                        // For an early entrance, the early minutes run from entrance to whichever
                        // value Sentinel1084 picks from the shift entrance and the work end. Part
                        // minutes of the work span are added when entrance is early or inside the
                        // shift. An entrance at or after the exit adds nothing here.
                        if (entranceTime < shiftEntranceTime)
                        {
                            earlyMinutes += Sentinel1084.InvokeStatic(shiftEntranceTime, workEnd) - entranceTime;
                            partMinutes += workPartMinutes;
                        }
                        else if (entranceTime < shiftExitTime)
                            partMinutes += workPartMinutes;

                        // The after-work span counts as open only if both of its ends lie within
                        // the boundary-to-exit range and SingletonHolder14910 returns false. With
                        // boundary 840, exit 960 and after-work 880 to 960, 80 open minutes are
                        // added.
                        var afterWorkInsideShift = afterWorkStart >= shiftBoundaryTime && afterWorkStart <= shiftExitTime
                            && afterWorkEnd >= shiftBoundaryTime && afterWorkEnd <= shiftExitTime
                            && !SingletonHolder14910.InvokeStatic();
                        if (afterWorkInsideShift)
                            openRemainingMinutes += afterWorkEnd - afterWorkStart;
                        else
                            remainingMinutes += GetDayValue(shiftInfo, afterWorkStart, afterWorkEnd) - afterWorkPartMinutes;

                        intervalMinutes = intervalEnd - intervalStart;
                        registeredMinutes = registeredDuration;
                    }
                    else
                    {
                        // Registered work reaches or passes the shift exit. The interval ends at
                        // entrance plus duration when the duration exceeds the threshold;
                        // otherwise it ends at what Holder0212 gives for the entrance and the
                        // exit.
                        intervalEnd = registeredDuration > EmbeddedDataReader.ReadInt32(94328)
                            ? entranceTime + registeredDuration
                            : Holder0212.InvokeStatic(entranceTime, shiftExitTime);
                        workStart = entranceTime;
                        workEnd = intervalEnd;
                        // Minutes past the shift exit go to exitOvertimeMinutes. Entrance 900,
                        // exit 960 and duration 120 give an interval end of 1020 and 60 overtime
                        // minutes. Part minutes are added only when entrance is not after the
                        // exit.
                        if (entranceTime < shiftEntranceTime)
                        {
                            earlyMinutes += shiftEntranceTime - entranceTime;
                            partMinutes += partMinutesAfterEntrance;
                            exitOvertimeMinutes += intervalEnd - shiftExitTime;
                        }
                        else if (entranceTime <= shiftExitTime)
                        {
                            partMinutes += partMinutesAfterEntrance;
                            exitOvertimeMinutes += intervalEnd - shiftExitTime;
                        }
                        else
                            exitOvertimeMinutes += intervalEnd - entranceTime;
                        intervalMinutes = intervalEnd - entranceTime;
                        // In this branch the registered minutes equal the interval minutes.
                        registeredMinutes = intervalMinutes;
                    }

                    // Each of the three lines reads a running total from dailyWorkParameterTemp,
                    // adds this day's value and writes it back, so repeated calls on the same
                    // object accumulate.
                    var dailyResult = BuildDailyResult(workStart, workEnd, StaticHolder21.Invoke(monthlyInfo), BriskForge.Invoke(monthlyInfo), InstanceHolder09915.Invoke(monthlyInfo));
                    SlotHolder025.Invoke(dailyWorkParameterTemp, TotalGetterA.Invoke(dailyWorkParameterTemp) + dailyResult.TotalWork);
                    SingletonHolder1463.Invoke(dailyWorkParameterTemp, SingletonHolder02525.Invoke(dailyWorkParameterTemp) + Sentinel1488.Invoke(dailyResult));
                    ZephyrHolder2.Invoke(dailyWorkParameterTemp, ServiceHolder145.Invoke(dailyWorkParameterTemp) + CalculateIntervalWorkMinutes(workStart, workEnd, employeeWorkData));
                    // The work span is written back to the data-file info only when registered
                    // minutes exceed an embedded threshold.
                    if (registeredMinutes > EmbeddedDataReader.ReadInt32(94340))
                    {
                        SlotHolder1082.Invoke(dataFileInfo, workStart);
                        MarkerHolder09.Invoke(dataFileInfo, workEnd);
                    }
                    // Applies the interval and registered minutes and then the daily adjustment
                    // for the work span. The card category built next combines the card number
                    // with an id from the monthly info.
                    ApplyDailyWorkParameters(dataFileInfo, intervalMinutes, registeredMinutes, dailyWorkParameterTemp);
                    ApplyDailyAdjustment(shiftInfo, workStart, workEnd, dailyWorkParameterTemp);
                    var cardCategory = ToCardCategory(ElmCompassTwo.Invoke(dataFileInfo), IdSource.Invoke(monthlyInfo));

                    NullableIntResetter.Reset(ref optionalAmount);
                    // Early, part and exit-overtime minutes are each booked under their own
                    // embedded day category, with the same card category.
                    AccumulateDailyWork(earlyMinutes, optionalAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(94344), intervalInfo);
                    NullableIntResetter.Reset(ref optionalAmount);
                    AccumulateDailyWork(partMinutes, optionalAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(94348), intervalInfo);
                    NullableIntResetter.Reset(ref optionalAmount);
                    AccumulateDailyWork(exitOvertimeMinutes, optionalAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(94352), intervalInfo);

                    // Remaining and open remaining minutes are each booked as segment work and
                    // then adjusted, every call with its own embedded code, target and mode.
                    AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94356), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94360), intervalInfo);
                    ApplyAdjustment(remainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94364), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94368), intervalInfo);
                    AccumulateSegmentWork(openRemainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94372), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94376), intervalInfo);
                    ApplyAdjustment(openRemainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94380), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94384), intervalInfo);
                    return;
                }

                // Second card set. This path also always returns, and it does not touch the
                // running totals on dailyWorkParameterTemp.
                if (((IEnumerable<CardNumberEnumeration>)SelfInstanceHolder089.InvokeStatic()).Contains(cardNumber))
                {
                    int intervalStart, intervalEnd, workStart, workEnd;
                    int remainingMinutes = EmbeddedDataReader.ReadInt32(94388);
                    int openRemainingMinutes = EmbeddedDataReader.ReadInt32(94392);
                    int intervalMinutes, registeredMinutes;
                    // No registered duration and an early entrance: every value is embedded except
                    // the remaining minutes, which take InstanceHolder1322's value for the shift.
                    if (registeredDuration == 0 && entranceTime < shiftEntranceTime)
                    {
                        intervalStart = EmbeddedDataReader.ReadInt32(94396);
                        intervalEnd = EmbeddedDataReader.ReadInt32(94400);
                        workStart = EmbeddedDataReader.ReadInt32(94404);
                        workEnd = EmbeddedDataReader.ReadInt32(94408);
                        remainingMinutes = InstanceHolder1322.Invoke(shiftInfo);
                        openRemainingMinutes = EmbeddedDataReader.ReadInt32(94420);
                        intervalMinutes = EmbeddedDataReader.ReadInt32(94424);
                        registeredMinutes = EmbeddedDataReader.ReadInt32(94428);
                    }
                    else if (registeredDuration <= EmbeddedDataReader.ReadInt32(94432)
                        ? EmbeddedDataReader.ReadInt32(94436) != 0
                        : entranceTime + registeredDuration < shiftExitTime)
                    {
                        // Reached when the duration is at or below the threshold and the embedded
                        // flag is set, or when the duration is above it and registered work ends
                        // before the shift exit. The interval runs from entrance to shift exit.
                        intervalStart = entranceTime;
                        intervalEnd = shiftExitTime;
                        workStart = intervalStart;
                        workEnd = entranceTime + registeredDuration;
                        var afterWorkStart = workEnd;
                        var afterWorkEnd = intervalEnd;
                        // The loop mirrors the one in the first card path, summing part minutes
                        // for the work span and the after-work span separately.
                        int workPartMinutes = EmbeddedDataReader.ReadInt32(94440);
                        int afterWorkPartMinutes = EmbeddedDataReader.ReadInt32(94444);
                        if (shiftParts != null)
                        {
                            for (var index = EmbeddedDataReader.ReadInt32(94448); index < (int)NewCalculationShiftPartArrayHelper.GetLength(shiftParts); index += EmbeddedDataReader.ReadInt32(94452))
                            {
                                var shiftPart = shiftParts[index];
                                workPartMinutes += GetPartDayValue(shiftPart, workStart, workEnd);
                                afterWorkPartMinutes += GetPartDayValue(shiftPart, afterWorkStart, afterWorkEnd);
                            }
                        }

                        // Same open-span test as in the first card path. Otherwise the remaining
                        // minutes are set to InstanceHolder0934's value for the shift and the
                        // after-work span, less that span's part minutes.
                        var afterWorkInsideShift = afterWorkStart >= shiftBoundaryTime && afterWorkStart <= shiftExitTime
                            && afterWorkEnd >= shiftBoundaryTime && afterWorkEnd <= shiftExitTime
                            && !SingletonHolder14910.InvokeStatic();
                        if (afterWorkInsideShift)
                            openRemainingMinutes += afterWorkEnd - afterWorkStart;
                        else
                            remainingMinutes = InstanceHolder0934.InvokeStatic(shiftEntranceTime, shiftExitTime, afterWorkStart, afterWorkEnd) - afterWorkPartMinutes;

                        // The interval here is entrance to shift exit, the same span
                        // partMinutesAfterEntrance was summed over. Each minute count is
                        // InstanceHolder0934's value for the shift and the span, less the matching
                        // part minutes.
                        intervalMinutes = InstanceHolder0934.InvokeStatic(shiftEntranceTime, shiftExitTime, intervalStart, intervalEnd) - partMinutesAfterEntrance;
                        registeredMinutes = InstanceHolder0934.InvokeStatic(shiftEntranceTime, shiftExitTime, workStart, workEnd) - workPartMinutes;
                    }
                    else
                    {
                        intervalStart = entranceTime;
                        // The interval end takes entrance plus duration above the threshold, or
                        // else Holder0212's value for the shift exit and the entrance. Registered
                        // minutes then equal the interval minutes.
                        intervalEnd = registeredDuration > EmbeddedDataReader.ReadInt32(94456)
                            ? entranceTime + registeredDuration
                            : Holder0212.InvokeStatic(shiftExitTime, intervalStart);
                        workStart = intervalStart;
                        workEnd = intervalEnd;
                        intervalMinutes = InstanceHolder0934.InvokeStatic(shiftEntranceTime, shiftExitTime, intervalStart, intervalEnd) - partMinutesAfterEntrance;
                        registeredMinutes = intervalMinutes;
                        // This branch books no remaining or open minutes beyond their embedded
                        // values.
                        remainingMinutes = EmbeddedDataReader.ReadInt32(94468);
                        openRemainingMinutes = EmbeddedDataReader.ReadInt32(94472);
                    }

                    // As in the first card path, the work span is stored only above an embedded
                    // threshold.
                    if (registeredMinutes > EmbeddedDataReader.ReadInt32(94476))
                    {
                        SlotHolder1082.Invoke(dataFileInfo, workStart);
                        MarkerHolder09.Invoke(dataFileInfo, workEnd);
                    }
                    // When the card number equals DefaultHolder017's value, AddDailyWorkMinutes is
                    // also called, with each start paired with the shift entrance through
                    // Holder0212 and each end paired with the shift exit through Sentinel1084.
                    // Apart from that call, both exits book the same way.
                    if (ElmCompassTwo.Invoke(dataFileInfo) == DefaultHolder017.InvokeStatic())
                    {
                        if (registeredMinutes > EmbeddedDataReader.ReadInt32(94480))
                        {
                            int inShiftWorkStart = Holder0212.InvokeStatic(shiftEntranceTime, workStart);
                            int inShiftWorkEnd = Sentinel1084.InvokeStatic(shiftExitTime, workEnd);
                            int inShiftIntervalStart = Holder0212.InvokeStatic(shiftEntranceTime, intervalStart);
                            int inShiftIntervalEnd = Sentinel1084.InvokeStatic(shiftExitTime, intervalEnd);
                            AddDailyWorkMinutes(inShiftIntervalStart, inShiftIntervalEnd, inShiftWorkStart, inShiftWorkEnd, employeeWorkData);
                        }
                        // Same order as the other exit: parameters first, then segment work and
                        // adjustment for remaining minutes, then for open minutes.
                        ApplyDailyWorkParameters(dataFileInfo, intervalMinutes, registeredMinutes, dailyWorkParameterTemp);
                        AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94484), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94488), intervalInfo);
                        ApplyAdjustment(remainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94492), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94496), intervalInfo);
                        AccumulateSegmentWork(openRemainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94500), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94504), intervalInfo);
                        ApplyAdjustment(openRemainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94508), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94512), intervalInfo);
                        return;
                    }
                    ApplyDailyWorkParameters(dataFileInfo, intervalMinutes, registeredMinutes, dailyWorkParameterTemp);
                    AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94516), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94520), intervalInfo);
                    ApplyAdjustment(remainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94524), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94528), intervalInfo);
                    AccumulateSegmentWork(openRemainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94532), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94536), intervalInfo);
                    ApplyAdjustment(openRemainingMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(94540), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94544), intervalInfo);
                    return;
                }

                // Card in neither set. The booking depends only on where the entrance falls
                // relative to the shift entrance, boundary and exit.
                if (entranceTime <= shiftEntranceTime)
                {
                    // An entrance at or before the shift entrance books InstanceHolder1322's full
                    // value for the shift under one account.
                    AccumulateSegmentWork(InstanceHolder1322.Invoke(shiftInfo), (AccountCode)EmbeddedDataReader.ReadInt32(94548), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94552), intervalInfo);
                    return;
                }
                if (entranceTime < shiftBoundaryTime)
                {
                    // For an entrance before the boundary, the rest of the current part is booked
                    // separately. It is taken out of the time left to the shift exit together with
                    // the later part minutes, so no minute is booked twice. With exit at 960,
                    // entrance at 600, 60 part minutes and a 20-minute remainder, this gives 300.
                    var remainingShiftMinutes = shiftExitTime - entranceTime - partMinutesAfterEntrance;
                    AccumulateSegmentWork(partRemainderAtEntrance, (AccountCode)EmbeddedDataReader.ReadInt32(94556), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94560), intervalInfo);
                    AccumulateSegmentWork(remainingShiftMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(94564), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94568), intervalInfo);
                    return;
                }
                // Between the boundary and the exit, the minutes to the exit go to one account. An
                // entrance at or after the exit books nothing.
                if (entranceTime < shiftExitTime)
                    AccumulateSegmentWork(shiftExitTime - entranceTime, (AccountCode)EmbeddedDataReader.ReadInt32(94572), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(94576), intervalInfo);
            }
            else if (((IEnumerable<CardNumberEnumeration>)WorkCardSetB.InvokeStatic()).Contains(cardNumber))
            {
                // Non-default day status: only cards in the WorkCardSetB set are handled, and the
                // work span starts from embedded values.
                int workStart = EmbeddedDataReader.ReadInt32(94580);
                int workEnd = EmbeddedDataReader.ReadInt32(94584);
                int workMinutes = EmbeddedDataReader.ReadInt32(94588);
                // A registered duration above the threshold gives the registered span. Otherwise,
                // an entrance before MarkerHolder77's value runs up to that value: entrance 500
                // and value 900 give 400 minutes.
                if (registeredDuration > EmbeddedDataReader.ReadInt32(94592))
                {
                    workStart = entranceTime;
                    workEnd = entranceTime + registeredDuration;
                    workMinutes = registeredDuration;
                }
                else if (entranceTime < MarkerHolder77.Invoke(employeeWorkData))
                {
                    workStart = entranceTime;
                    workEnd = MarkerHolder77.Invoke(employeeWorkData);
                    workMinutes = workEnd - entranceTime;
                }
                // Nothing is booked unless the minutes exceed an embedded threshold.
                if (workMinutes > EmbeddedDataReader.ReadInt32(94596))
                {
                    // Updates the same three running totals as the first card path.
                    var dailyResult = BuildDailyResult(workStart, workEnd, StaticHolder21.Invoke(monthlyInfo), BriskForge.Invoke(monthlyInfo), InstanceHolder09915.Invoke(monthlyInfo));
                    SlotHolder025.Invoke(dailyWorkParameterTemp, TotalGetterA.Invoke(dailyWorkParameterTemp) + dailyResult.TotalWork);
                    SingletonHolder1463.Invoke(dailyWorkParameterTemp, SingletonHolder02525.Invoke(dailyWorkParameterTemp) + Sentinel1488.Invoke(dailyResult));
                    ZephyrHolder2.Invoke(dailyWorkParameterTemp, ServiceHolder145.Invoke(dailyWorkParameterTemp) + CalculateIntervalWorkMinutes(workStart, workEnd, employeeWorkData));
                    // Unlike the other paths, the work span is written back whenever this block
                    // runs.
                    SlotHolder1082.Invoke(dataFileInfo, workStart);
                    MarkerHolder09.Invoke(dataFileInfo, workEnd);
                    var cardCategory = ToCardCategory(ElmCompassTwo.Invoke(dataFileInfo), IdSource.Invoke(monthlyInfo));
                    // The same minute count serves as both interval and registered minutes.
                    ApplyDailyWorkParameters(dataFileInfo, workMinutes, workMinutes, dailyWorkParameterTemp);
                    NullableIntResetter.Reset(ref optionalAmount);
                    // All minutes go under a single embedded day category.
                    AccumulateDailyWork(workMinutes, optionalAmount, cardCategory, (DayCategory)EmbeddedDataReader.ReadInt32(94600), intervalInfo);
                }
            }
        }
    }
}
