/*
 * Splits one employee-day's recorded entrance time and duration into work, mission, interval,
 * adjustment and rate totals for the date currently selected in the calculation interval.
 * AllocateDayWorkParts takes the day status and, on a licit work day, compares the real entrance
 * with the shift start, or with the start of a supplied shift part. It then picks a branch by the
 * card-number set the record belongs to (mission, overtime, extra work, or none). Each branch cuts
 * the span into a mission window and a before-mission window, trims them by shift-part minutes,
 * and passes the pieces to AddDailyWorkTime, AccumulateIntervalWork, ApplyAdjustmentKind and
 * ApplyDailyWork. Results are added to the date's DailyWorkParameterTemp object and the record's
 * calculated entrance and leave times, so each call adds to state the rest of the calculator also
 * reads. Thresholds, flags, seed values and enum selectors come from EmbeddedDataReader.ReadInt32
 * calls, so their values are visible only at run time.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ExternalResouces;
using System.Net.Mail;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {


        /// <summary>
        /// shiftFromInfo may be null, and then the whole shift's start and end from
        /// dateInfo.ShiftInfo are used. Nothing is returned: every result is written into
        /// owsWorkTime, protectedDayDailyWorkParameter, or dateInfo through the helper calls.
        /// </summary>
        private static void AllocateDayWorkParts(CalculationEmployeeWorkData employeeWorkData, CalculationShiftPartDayRelatedInfo shiftFromInfo)
        {

            // Works on whichever date employeeWorkData currently points at, so the caller decides
            // which day is allocated by positioning employeeWorkData first.
            CalculationDayRelatedDataInInterval dateInfo = employeeWorkData.GetCurrentDateInIntervalInfo();
            DayStatusEmployeeWorkProgramEnumeration? dayStatus = dateInfo.DayStatus;
            // dayStatus is passed by ref and may be changed by the conversion, but after this line
            // only realDayStatus decides the branch.
            DayStatusEmployeeWorkProgramEnumeration realDayStatus = ConvertTouchlessDayStatusToRealDayStatus(ref dayStatus);
            // All totals in this method (DailyWorkTime, DailyRateTime, OverlapTime) are added to
            // this one object, and it is also handed to AddDailyWorkTime and
            // ApplyRemainingMinutes, so repeated calls for the same date accumulate.
            var protectedDayDailyWorkParameter = dateInfo.DailyWorkParameterTemp;
            var owsWorkTime = employeeWorkData.CurrentDayInfo.CalculationDataFileInfo;
            // IsCalculated is set before any branch or early return, so it changes on every call
            // whatever the day status or card.
            owsWorkTime.IsCalculated = EmbeddedDataReader.ReadInt32(101112) != 0;
            // Only a licit work day goes through the shift comparison and card branches; any other
            // status is handled further down, and only for mission cards.
            if (realDayStatus == DayStatusEmployeeWorkProgramEnumeration.WorkDayLicit)
            {
                // Times are in minutes of the day; a supplied shift part overrides the whole
                // shift's start and end, but the part list, overtime end and start/end bounds used
                // later still come from dateInfo.ShiftInfo.
                var shiftWorkTime = shiftFromInfo != null ? shiftFromInfo.StartTimeMinute : dateInfo.ShiftInfo.StartTimeMinute;
                var shiftExitWorkTime = shiftFromInfo != null ? shiftFromInfo.EndTimeMinute : dateInfo.ShiftInfo.EndTimeMinute;
                // The recorded entrance lies after the shift start, so there is a gap to allocate.
                // Example: shift start 480 and entrance 600 leave a 120-minute span from shift
                // start to entrance that the branches below divide up.
                if (owsWorkTime.TotalEntranceRealTime > shiftWorkTime)
                {
                    // misienbeghirdand starts from an embedded value and gains the shift-part
                    // minutes between shift start and entrance. It is later used as the second
                    // interval in the non-special mission path, and is subtracted from work time
                    // in the extra-work path and from late time in the fallback.
                    var misienbeghirdand = EmbeddedDataReader.ReadInt32(101116);
                    if (dateInfo.ShiftInfo.ShiftPartInfos != null)
                    {
                        if (dateInfo.ShiftInfo.ShiftPartInfos.Length != 0)
                        {
                            foreach (var dailyShitf in dateInfo.ShiftInfo.ShiftPartInfos)
                            {
                                // Adds what SumPartDayMinutes returns for this part over the range
                                // from shift start to the real entrance.
                                misienbeghirdand += SumPartDayMinutes(dailyShitf, shiftWorkTime, owsWorkTime.TotalEntranceRealTime);
                            }
                        }
                    }

                    // Mission cards are handled completely here and the branch ends in a return,
                    // so the overtime, extra-work and late-entrance code below is not reached for
                    // them.
                    if (MissionCardNumbers.Contains(owsWorkTime.CardNumberEnum))
                    {
                        bool IsSpecialEmployee = EmbeddedDataReader.ReadInt32(101128) != 0;
                        if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101132))
                        {
                            if ((owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork) > shiftWorkTime)
                            {
                                IsSpecialEmployee = EmbeddedDataReader.ReadInt32(101136) != 0;
                            }
                        }
                        // Both branches below assign every one of these, so the shared tail after
                        // the branches can use them all.
                        int missionStart, missionEnd, workDuration, recordDuration;
                        int firstIntervalTime, secondIntervalTime, thirdIntervalTime, firstAdjustment, secondAdjustment;
                        DayCalculationResult dayResult;
                        // Special path: the mission begins after shift start, so the span is split
                        // into a before-mission window [shift start, mission start] and a mission
                        // window [mission start, entrance].
                        if (IsSpecialEmployee)
                        {
                            var entranceDate = shiftWorkTime;
                            var exitTime = owsWorkTime.TotalEntranceRealTime;
                            // Example: entrance 600 and duration 60 give mission 540..600 and
                            // before-mission 480..540.
                            missionStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                            missionEnd = owsWorkTime.TotalEntranceRealTime;
                            var beforeMissionStart = shiftWorkTime;
                            var beforeMissionEnd = missionStart;
                            // workDuration spans shift start to entrance (120 in the example),
                            // while recordDuration is only the mission length (60).
                            // AddDailyWorkTime receives both.
                            workDuration = exitTime - entranceDate;
                            recordDuration = owsWorkTime.TotalCalculatedDurationWork;
                            // These three start from embedded values and are then raised or
                            // replaced by the shift-part loop.
                            var missionPartTime = EmbeddedDataReader.ReadInt32(101140);
                            var beforeMissionPartTime = EmbeddedDataReader.ReadInt32(101144);
                            var insideOnePart = EmbeddedDataReader.ReadInt32(101148) != 0;
                            if (dateInfo.ShiftInfo.ShiftPartInfos != null)
                            {
                                // Each part adds to both the mission and the before-mission
                                // part-minute totals in the same pass.
                                foreach (var shiftPartInfo in dateInfo.ShiftInfo.ShiftPartInfos)
                                {
                                    missionPartTime += SumPartDayMinutes(shiftPartInfo, missionStart, missionEnd);
                                    beforeMissionPartTime += SumPartDayMinutes(shiftPartInfo, beforeMissionStart, beforeMissionEnd);
                                    // When the whole before-mission window falls inside one part
                                    // (bounds inclusive), the flag is replaced by an embedded
                                    // value.
                                    if (beforeMissionStart >= shiftPartInfo.StartTimeMinute && beforeMissionStart <= shiftPartInfo.EndTimeMinute &&
                                        beforeMissionEnd >= shiftPartInfo.StartTimeMinute && beforeMissionEnd <= shiftPartInfo.EndTimeMinute)
                                    {
                                        insideOnePart = EmbeddedDataReader.ReadInt32(101156) != 0;
                                    }
                                }
                            }
                            // The same containment test against the whole shift runs after the
                            // loop, so when it matches, its value wins over any part match.
                            if (beforeMissionStart >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionStart <= dateInfo.ShiftInfo.EndTimeMinute &&
                                beforeMissionEnd >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionEnd <= dateInfo.ShiftInfo.EndTimeMinute)
                            {
                                insideOnePart = EmbeddedDataReader.ReadInt32(101164) != 0;
                            }
                            firstIntervalTime = EmbeddedDataReader.ReadInt32(101168);
                            secondIntervalTime = missionPartTime;
                            // Third interval is the stretch of the mission after the overtime end.
                            // Example: mission 540..1100 with overtime end 1020 gives 1100 −
                            // max(540, 1020) = 80; if the mission ends by the overtime end, an
                            // embedded value is used.
                            thirdIntervalTime = missionEnd > dateInfo.ShiftInfo.OverTimeEndMinute
                                ? missionEnd - Math.Max(missionStart, dateInfo.ShiftInfo.OverTimeEndMinute)
                                : EmbeddedDataReader.ReadInt32(101172);
                            // Before-mission work is what GetIntersectionLength returns for the
                            // before-mission window and [shift start, overtime end], reduced by
                            // the shift-part minutes inside that window.
                            var beforeMissionWork = GetIntersectionLength(beforeMissionStart, beforeMissionEnd, shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute);
                            beforeMissionWork -= beforeMissionPartTime;
                            // When the before-mission window sits inside one part and
                            // HavePriorityMission is false, the before-mission minutes go to the
                            // second adjustment pair; otherwise they go to the first, and the
                            // other slot gets an embedded value.
                            if (insideOnePart && !HavePriorityMission)
                            {
                                firstAdjustment = EmbeddedDataReader.ReadInt32(101176);
                                secondAdjustment = beforeMissionWork;
                            }
                            else
                            {
                                firstAdjustment = beforeMissionWork;
                                secondAdjustment = EmbeddedDataReader.ReadInt32(101180);
                            }
                            // The day result is built from the mission window alone and the
                            // employee's night start, end and minimum settings; its hours and rate
                            // are added at the end of the branch.
                            dayResult = BuildResult(missionStart, missionEnd, employeeWorkData.WorkSetting.NightStartTime,
                                employeeWorkData.WorkSetting.NightEndTime, employeeWorkData.WorkSetting.NightMinimumTime);
                            // Overlap minutes come from the same mission window and are added at
                            // once, before the threshold check below.
                            protectedDayDailyWorkParameter.OverlapTime += CalculateOverlapMinutes(missionStart, missionEnd, employeeWorkData);
                        }
                        else
                        {
                            // Non-special path: the mission does not start after shift start, so
                            // the window always ends at the real entrance.
                            int entranceDate, exitTime;
                            // If the duration exceeds a threshold, the window starts at entrance
                            // minus duration and the first interval is any part before shift
                            // start. Example: entrance 600, duration 150, shift start 480 gives
                            // start 450 and first interval 30. Otherwise the window starts at
                            // shift start.
                            if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101184))
                            {
                                entranceDate = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                                exitTime = owsWorkTime.TotalEntranceRealTime;
                                firstIntervalTime = entranceDate < shiftWorkTime ? shiftWorkTime - entranceDate : EmbeddedDataReader.ReadInt32(101188);
                            }
                            else
                            {
                                entranceDate = shiftWorkTime;
                                exitTime = owsWorkTime.TotalEntranceRealTime;
                                firstIntervalTime = EmbeddedDataReader.ReadInt32(101192);
                            }
                            // Here the worked and recorded durations are equal, both the window
                            // length.
                            workDuration = exitTime - entranceDate;
                            recordDuration = workDuration;
                            missionStart = entranceDate;
                            missionEnd = exitTime;
                            // The second interval reuses the shift-part minutes (plus seed)
                            // gathered between shift start and entrance.
                            secondIntervalTime = misienbeghirdand;
                            // Third interval is how far the entrance runs past the overtime end.
                            // Example: entrance 1100 and overtime end 1020 give 80; otherwise an
                            // embedded value is used.
                            thirdIntervalTime = owsWorkTime.TotalEntranceRealTime > dateInfo.ShiftInfo.OverTimeEndMinute
                                ? owsWorkTime.TotalEntranceRealTime - dateInfo.ShiftInfo.OverTimeEndMinute
                                : EmbeddedDataReader.ReadInt32(101204);
                            // Neither adjustment gets computed minutes in this path; both come
                            // from embedded values.
                            firstAdjustment = EmbeddedDataReader.ReadInt32(101208);
                            secondAdjustment = EmbeddedDataReader.ReadInt32(101212);
                            // This path builds the day result and the overlap from missionStart,
                            // like the other branches.
                            dayResult = BuildResult(missionStart, missionEnd, employeeWorkData.WorkSetting.NightStartTime,
                                employeeWorkData.WorkSetting.NightEndTime, employeeWorkData.WorkSetting.NightMinimumTime);
                            protectedDayDailyWorkParameter.OverlapTime += CalculateOverlapMinutes(missionStart, missionEnd, employeeWorkData);
                        }
                        // The record's calculated entrance and leave times are overwritten with
                        // the mission window only when the recorded duration exceeds a threshold;
                        // otherwise they keep what they held.
                        if (recordDuration > EmbeddedDataReader.ReadInt32(101216))
                        {
                            owsWorkTime.TotalEntranceCalculatedTime = missionStart;
                            owsWorkTime.TotalLeaveCalculatedTime = missionEnd;
                        }
                        // Called with the worked span and recorded duration that the chosen path
                        // produced, so the special path passes different values (120 and 60 in the
                        // example) and the non-special path passes equal ones.
                        AddDailyWorkTime(owsWorkTime, workDuration, recordDuration, protectedDayDailyWorkParameter);
                        // Any minutes of the shift not already covered are handled against the
                        // mission window by ApplyRemainingMinutes.
                        ApplyRemainingMinutes(dateInfo.ShiftInfo, missionStart, missionEnd, protectedDayDailyWorkParameter);
                        // The category depends on the card and on whether the employee's setting
                        // has a night shift; one value is reused for all three interval calls.
                        var cardCategory = GetCardCategory(owsWorkTime.CardNumberEnum, employeeWorkData.WorkSetting.HasNightShift);
                        // The three intervals are accumulated in order, each with its own mode
                        // read from an embedded value and a null second argument.
                        AccumulateIntervalWork(firstIntervalTime, null, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101220), dateInfo);
                        AccumulateIntervalWork(secondIntervalTime, null, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101224), dateInfo);
                        AccumulateIntervalWork(thirdIntervalTime, null, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101228), dateInfo);
                        // Each adjustment is applied twice with the same minutes, first as an
                        // adjustment kind and then into a daily-work field, each with its own
                        // embedded selectors; the first pair runs before the second.
                        ApplyAdjustmentKind(firstAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101232), (CalculationMode2)EmbeddedDataReader.ReadInt32(101236), dateInfo);
                        ApplyDailyWork(firstAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101240), (CalculationMode2)EmbeddedDataReader.ReadInt32(101244), dateInfo);
                        ApplyAdjustmentKind(secondAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101248), (CalculationMode2)EmbeddedDataReader.ReadInt32(101252), dateInfo);
                        ApplyDailyWork(secondAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101256), (CalculationMode2)EmbeddedDataReader.ReadInt32(101260), dateInfo);
                        // The hours and rate from BuildResult are added only after all helpers
                        // ran, so the helpers see totals without this day's result.
                        protectedDayDailyWorkParameter.DailyWorkTime += dayResult.TotalHours;
                        protectedDayDailyWorkParameter.DailyRateTime += dayResult.RateValue;
                        return;
                    }

                    // Overtime cards use the same split into mission and before-mission windows as
                    // mission cards. They skip the mission part-minute total, the interval
                    // accumulation and ApplyRemainingMinutes.
                    if (OvertimeCardNumbers.Contains(owsWorkTime.CardNumberEnum))
                    {
                        // The flag is replaced when the duration exceeds a threshold and entrance
                        // > shift start + duration, which is the same as the mission starting
                        // after shift start. Example: 600 > 480 + 60.
                        bool hasMissionBeforeEntrance = EmbeddedDataReader.ReadInt32(101264) != 0;
                        if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101268))
                        {
                            if (owsWorkTime.TotalEntranceRealTime > shiftWorkTime + owsWorkTime.TotalCalculatedDurationWork)
                            {
                                hasMissionBeforeEntrance = EmbeddedDataReader.ReadInt32(101272) != 0;
                            }
                        }
                        int missionStart, missionEnd, workDuration, recordDuration, firstAdjustment, secondAdjustment;
                        DayCalculationResult dayResult;
                        if (hasMissionBeforeEntrance)
                        {
                            // The worked span runs from shift start to entrance and the recorded
                            // duration is the mission length, as in the special mission path.
                            var entranceDate = shiftWorkTime;
                            var exitTime = owsWorkTime.TotalEntranceRealTime;
                            missionStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                            missionEnd = owsWorkTime.TotalEntranceRealTime;
                            var beforeMissionStart = shiftWorkTime;
                            var beforeMissionEnd = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                            workDuration = exitTime - entranceDate;
                            recordDuration = owsWorkTime.TotalCalculatedDurationWork;
                            // Only the before-mission part minutes are counted here; the mission
                            // window is not trimmed by shift parts.
                            var beforeMissionPartTime = EmbeddedDataReader.ReadInt32(101280);
                            var insideOnePart = EmbeddedDataReader.ReadInt32(101284) != 0;
                            if (dateInfo.ShiftInfo.ShiftPartInfos != null)
                            {
                                foreach (var shiftPartInfo in dateInfo.ShiftInfo.ShiftPartInfos)
                                {
                                    beforeMissionPartTime += SumPartDayMinutes(shiftPartInfo, beforeMissionStart, beforeMissionEnd);
                                    if (beforeMissionStart >= shiftPartInfo.StartTimeMinute && beforeMissionStart <= shiftPartInfo.EndTimeMinute &&
                                        beforeMissionEnd >= shiftPartInfo.StartTimeMinute && beforeMissionEnd <= shiftPartInfo.EndTimeMinute)
                                    {
                                        insideOnePart = EmbeddedDataReader.ReadInt32(101292) != 0;
                                    }
                                }
                            }
                            if (beforeMissionStart >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionStart <= dateInfo.ShiftInfo.EndTimeMinute &&
                                beforeMissionEnd >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionEnd <= dateInfo.ShiftInfo.EndTimeMinute)
                            {
                                insideOnePart = EmbeddedDataReader.ReadInt32(101300) != 0;
                            }
                            // Same before-mission calculation as the special mission path: the
                            // length GetIntersectionLength returns for the window against [shift
                            // start, overtime end], minus part minutes.
                            var beforeMissionWork = GetIntersectionLength(beforeMissionStart, beforeMissionEnd, shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute);
                            beforeMissionWork -= beforeMissionPartTime;
                            if (insideOnePart && !HavePriorityMission)
                            {
                                firstAdjustment = EmbeddedDataReader.ReadInt32(101304);
                                secondAdjustment = beforeMissionWork;
                            }
                            else
                            {
                                firstAdjustment = beforeMissionWork;
                                secondAdjustment = EmbeddedDataReader.ReadInt32(101308);
                            }
                        }
                        else
                        {
                            // Without a mission before entrance, a large enough duration gives the
                            // window [entrance − duration, entrance], and worked and recorded
                            // durations both equal that duration.
                            if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101312))
                            {
                                missionStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                                missionEnd = owsWorkTime.TotalEntranceRealTime;
                                workDuration = owsWorkTime.TotalCalculatedDurationWork;
                                recordDuration = owsWorkTime.TotalCalculatedDurationWork;
                            }
                            else
                            {
                                // Otherwise the window falls back to shift start through entrance.
                                // Example: 480..600 gives 120 for both durations.
                                missionStart = shiftWorkTime;
                                missionEnd = owsWorkTime.TotalEntranceRealTime;
                                workDuration = missionEnd - missionStart;
                                recordDuration = workDuration;
                            }
                            // In this path both adjustments come from embedded values, so the
                            // adjustment helpers below receive no computed minutes.
                            firstAdjustment = EmbeddedDataReader.ReadInt32(101332);
                            secondAdjustment = EmbeddedDataReader.ReadInt32(101336);
                        }
                        // Unlike the mission branch, the day result and overlap are built once
                        // after either path and before the threshold check and helpers.
                        dayResult = BuildResult(missionStart, missionEnd, employeeWorkData.WorkSetting.NightStartTime,
                            employeeWorkData.WorkSetting.NightEndTime, employeeWorkData.WorkSetting.NightMinimumTime);
                        protectedDayDailyWorkParameter.OverlapTime += CalculateOverlapMinutes(missionStart, missionEnd, employeeWorkData);
                        // Same rule as the mission branch: the calculated times are overwritten
                        // only above a threshold.
                        if (recordDuration > EmbeddedDataReader.ReadInt32(101340))
                        {
                            owsWorkTime.TotalEntranceCalculatedTime = missionStart;
                            owsWorkTime.TotalLeaveCalculatedTime = missionEnd;
                        }
                        AddDailyWorkTime(owsWorkTime, workDuration, recordDuration, protectedDayDailyWorkParameter);
                        // Same pair order as the mission branch, with the overtime branch's own
                        // embedded selectors.
                        ApplyAdjustmentKind(firstAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101344), (CalculationMode2)EmbeddedDataReader.ReadInt32(101348), dateInfo);
                        ApplyDailyWork(firstAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101352), (CalculationMode2)EmbeddedDataReader.ReadInt32(101356), dateInfo);
                        ApplyAdjustmentKind(secondAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101360), (CalculationMode2)EmbeddedDataReader.ReadInt32(101364), dateInfo);
                        ApplyDailyWork(secondAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101368), (CalculationMode2)EmbeddedDataReader.ReadInt32(101372), dateInfo);
                        protectedDayDailyWorkParameter.DailyWorkTime += dayResult.TotalHours;
                        protectedDayDailyWorkParameter.DailyRateTime += dayResult.RateValue;
                        // Ends the work-day handling for overtime cards, so the extra-work and
                        // late-entrance code below is skipped.
                        return;
                    }

                    // Extra-work cards measure work and mission time only within [shift start,
                    // overtime end]. They build no day result and add no overlap, hours or rate
                    // totals here.
                    if (ExtraWorkCardNumbers.Contains(owsWorkTime.CardNumberEnum))
                    {
                        bool hasMissionBeforeEntrance = EmbeddedDataReader.ReadInt32(101376) != 0;
                        if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101380))
                        {
                            if ((owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork) > shiftWorkTime)
                            {
                                hasMissionBeforeEntrance = EmbeddedDataReader.ReadInt32(101384) != 0;
                            }
                        }
                        bool insideOnePart = EmbeddedDataReader.ReadInt32(101388) != 0;
                        int workStart, workEnd, missionStart, missionEnd, workTime, missionWorkTime, firstAdjustment;
                        if (hasMissionBeforeEntrance)
                        {
                            // The work window is shift start to entrance and the mission window is
                            // the last duration minutes before entrance. Example: work 480..600,
                            // mission 540..600.
                            workStart = shiftWorkTime;
                            workEnd = owsWorkTime.TotalEntranceRealTime;
                            missionStart = workEnd - owsWorkTime.TotalCalculatedDurationWork;
                            missionEnd = workEnd;
                            var beforeMissionStart = shiftWorkTime;
                            var beforeMissionEnd = missionStart;
                            var missionPartTime = EmbeddedDataReader.ReadInt32(101392);
                            var beforeMissionPartTime = EmbeddedDataReader.ReadInt32(101396);
                            if (dateInfo.ShiftInfo.ShiftPartInfos != null)
                            {
                                foreach (var shiftPartInfo in dateInfo.ShiftInfo.ShiftPartInfos)
                                {
                                    missionPartTime += SumPartDayMinutes(shiftPartInfo, missionStart, missionEnd);
                                    beforeMissionPartTime += SumPartDayMinutes(shiftPartInfo, beforeMissionStart, beforeMissionEnd);
                                    if (beforeMissionStart >= shiftPartInfo.StartTimeMinute && beforeMissionStart <= shiftPartInfo.EndTimeMinute &&
                                        beforeMissionEnd >= shiftPartInfo.StartTimeMinute && beforeMissionEnd <= shiftPartInfo.EndTimeMinute)
                                    {
                                        insideOnePart = EmbeddedDataReader.ReadInt32(101404) != 0;
                                    }
                                }
                            }
                            if (beforeMissionStart >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionStart <= dateInfo.ShiftInfo.EndTimeMinute &&
                                beforeMissionEnd >= dateInfo.ShiftInfo.StartTimeMinute && beforeMissionEnd <= dateInfo.ShiftInfo.EndTimeMinute)
                            {
                                insideOnePart = EmbeddedDataReader.ReadInt32(101412) != 0;
                            }
                            // Each figure is the length GetIntersectionLength returns against
                            // [shift start, overtime end], minus the matching shift-part minutes:
                            // misienbeghirdand for work, missionPartTime for the mission,
                            // beforeMissionPartTime for the before-mission window.
                            workTime = GetIntersectionLength(shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute, workStart, workEnd) - misienbeghirdand;
                            missionWorkTime = GetIntersectionLength(shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute, missionStart, missionEnd) - missionPartTime;
                            firstAdjustment = GetIntersectionLength(shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute, beforeMissionStart, beforeMissionEnd) - beforeMissionPartTime;
                        }
                        else
                        {
                            // Without a mission before entrance, mission and work windows coincide
                            // and the first adjustment comes from an embedded value.
                            workEnd = owsWorkTime.TotalEntranceRealTime;
                            if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101416))
                            {
                                workStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                            }
                            else
                            {
                                // The outer check already has entrance after shift start, so
                                // Math.Min here yields shiftWorkTime.
                                workStart = Math.Min(shiftWorkTime, workEnd);
                            }
                            missionStart = workStart;
                            missionEnd = workEnd;
                            workTime = GetIntersectionLength(shiftWorkTime, dateInfo.ShiftInfo.OverTimeEndMinute, workStart, workEnd) - misienbeghirdand;
                            // Mission work equals work time because both windows are the same.
                            missionWorkTime = workTime;
                            firstAdjustment = EmbeddedDataReader.ReadInt32(101428);
                        }
                        // The second adjustment starts from an embedded value. When the flag holds
                        // and HavePriorityMission is false, the computed first adjustment moves
                        // into the second slot and the first is replaced by an embedded value.
                        var secondAdjustment = EmbeddedDataReader.ReadInt32(101432);
                        if (insideOnePart && !HavePriorityMission)
                        {
                            secondAdjustment = firstAdjustment;
                            firstAdjustment = EmbeddedDataReader.ReadInt32(101436);
                        }
                        // Both windows are clamped to [shift start, overtime end] for
                        // DistributeDailyHours. Example: mission 450..1100 with shift start 480
                        // and overtime end 1020 becomes 480..1020.
                        var missionIntersectionStart = Math.Max(shiftWorkTime, missionStart);
                        var missionIntersectionEnd = Math.Min(dateInfo.ShiftInfo.OverTimeEndMinute, missionEnd);
                        var workIntersectionStart = Math.Max(shiftWorkTime, workStart);
                        var workIntersectionEnd = Math.Min(dateInfo.ShiftInfo.OverTimeEndMinute, workEnd);
                        // Calculated entrance and leave are set from the mission window only when
                        // mission work time exceeds a threshold.
                        if (missionWorkTime > EmbeddedDataReader.ReadInt32(101440))
                        {
                            owsWorkTime.TotalEntranceCalculatedTime = missionStart;
                            owsWorkTime.TotalLeaveCalculatedTime = missionEnd;
                        }
                        // The one special card additionally distributes hours over the clamped
                        // windows when mission work exceeds a threshold. It then applies the same
                        // four calls with its own embedded selectors and returns.
                        if (owsWorkTime.CardNumberEnum == SpecialCardNumber)
                        {
                            if (missionWorkTime > EmbeddedDataReader.ReadInt32(101444))
                            {
                                DistributeDailyHours(workIntersectionStart, workIntersectionEnd, missionIntersectionStart, missionIntersectionEnd, employeeWorkData);
                            }
                            AddDailyWorkTime(owsWorkTime, workTime, missionWorkTime, protectedDayDailyWorkParameter);
                            ApplyAdjustmentKind(firstAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101448), (CalculationMode2)EmbeddedDataReader.ReadInt32(101452), dateInfo);
                            ApplyDailyWork(firstAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101456), (CalculationMode2)EmbeddedDataReader.ReadInt32(101460), dateInfo);
                            ApplyAdjustmentKind(secondAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101464), (CalculationMode2)EmbeddedDataReader.ReadInt32(101468), dateInfo);
                            ApplyDailyWork(secondAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101472), (CalculationMode2)EmbeddedDataReader.ReadInt32(101476), dateInfo);
                            return;
                        }
                        // All other extra-work cards skip the hour distribution and use a separate
                        // set of embedded selectors.
                        AddDailyWorkTime(owsWorkTime, workTime, missionWorkTime, protectedDayDailyWorkParameter);
                        ApplyAdjustmentKind(firstAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101480), (CalculationMode2)EmbeddedDataReader.ReadInt32(101484), dateInfo);
                        ApplyDailyWork(firstAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101488), (CalculationMode2)EmbeddedDataReader.ReadInt32(101492), dateInfo);
                        ApplyAdjustmentKind(secondAdjustment, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101496), (CalculationMode2)EmbeddedDataReader.ReadInt32(101500), dateInfo);
                        ApplyDailyWork(secondAdjustment, (DailyWorkField)EmbeddedDataReader.ReadInt32(101504), (CalculationMode2)EmbeddedDataReader.ReadInt32(101508), dateInfo);
                        return;
                    }

                    // No card branch matched. If the entrance falls by the shift end, the whole
                    // delay goes to one adjustment kind. Example: shift 480..960, entrance 600
                    // gives 120.
                    if (owsWorkTime.TotalEntranceRealTime <= shiftExitWorkTime)
                    {
                        ApplyAdjustmentKind(owsWorkTime.TotalEntranceRealTime - shiftWorkTime, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101512),
                            (CalculationMode2)EmbeddedDataReader.ReadInt32(101516), dateInfo);
                        return;
                    }
                    // Entrance is after the shift end. The delay is capped at the overtime end and
                    // reduced by the shift-part minutes. Example: entrance 1100, overtime end
                    // 1020, shift start 480, misienbeghirdand 30 gives 1020 − 480 − 30 = 510.
                    int lateEntranceTime = Math.Min(owsWorkTime.TotalEntranceRealTime, dateInfo.ShiftInfo.OverTimeEndMinute) - shiftWorkTime - misienbeghirdand;
                    // The adjustment kind chosen depends on whether the entrance came before the
                    // overtime end or at or after it.
                    if (owsWorkTime.TotalEntranceRealTime < dateInfo.ShiftInfo.OverTimeEndMinute)
                    {
                        ApplyAdjustmentKind(lateEntranceTime, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101520), (CalculationMode2)EmbeddedDataReader.ReadInt32(101524), dateInfo);
                    }
                    else
                    {
                        ApplyAdjustmentKind(lateEntranceTime, (AdjustmentKind)EmbeddedDataReader.ReadInt32(101528), (CalculationMode2)EmbeddedDataReader.ReadInt32(101532), dateInfo);
                    }
                }
                else if (MissionCardNumbers.Contains(owsWorkTime.CardNumberEnum))
                {
                    // Entrance is at or before shift start. Only a mission card with a duration
                    // above a threshold is allocated, as a window ending at the real entrance.
                    if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101536))
                    {
                        int missionStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                        int missionEnd = owsWorkTime.TotalEntranceRealTime;
                        int recordDuration = owsWorkTime.TotalCalculatedDurationWork;
                        var dayResult = BuildResult(missionStart, missionEnd, employeeWorkData.WorkSetting.NightStartTime,
                            employeeWorkData.WorkSetting.NightEndTime, employeeWorkData.WorkSetting.NightMinimumTime);
                        if (recordDuration > EmbeddedDataReader.ReadInt32(101540))
                        {
                            owsWorkTime.TotalEntranceCalculatedTime = missionStart;
                            owsWorkTime.TotalLeaveCalculatedTime = missionEnd;
                        }
                        var cardCategory = GetCardCategory(owsWorkTime.CardNumberEnum, employeeWorkData.WorkSetting.HasNightShift);
                        // Worked and recorded durations are the same here, both the mission
                        // duration.
                        AddDailyWorkTime(owsWorkTime, recordDuration, recordDuration, protectedDayDailyWorkParameter);
                        // A single interval carries the whole mission duration, with its mode read
                        // from an embedded value.
                        AccumulateIntervalWork(recordDuration, null, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101544), dateInfo);
                        protectedDayDailyWorkParameter.DailyWorkTime += dayResult.TotalHours;
                        protectedDayDailyWorkParameter.DailyRateTime += dayResult.RateValue;
                        // Overlap is added after the day result totals here, while the work-day
                        // mission branch adds it before the helpers.
                        protectedDayDailyWorkParameter.OverlapTime += CalculateOverlapMinutes(missionStart, missionEnd, employeeWorkData);
                    }
                }
            }
            else if (MissionCardNumbers.Contains(owsWorkTime.CardNumberEnum))
            {
                int missionStart = EmbeddedDataReader.ReadInt32(101548);
                int missionEnd = EmbeddedDataReader.ReadInt32(101552);
                int recordDuration = EmbeddedDataReader.ReadInt32(101556);
                if (owsWorkTime.TotalCalculatedDurationWork > EmbeddedDataReader.ReadInt32(101560))
                {
                    missionStart = owsWorkTime.TotalEntranceRealTime - owsWorkTime.TotalCalculatedDurationWork;
                    missionEnd = owsWorkTime.TotalEntranceRealTime;
                    recordDuration = owsWorkTime.TotalCalculatedDurationWork;
                }
                else if (owsWorkTime.TotalEntranceRealTime > employeeWorkData.DayStartTime)
                {
                    // Without a large enough duration, the mission runs from the employee's day
                    // start to the entrance. Example: day start 360 and entrance 500 give 140
                    // minutes.
                    missionStart = employeeWorkData.DayStartTime;
                    missionEnd = owsWorkTime.TotalEntranceRealTime;
                    recordDuration = owsWorkTime.TotalEntranceRealTime - employeeWorkData.DayStartTime;
                }
                // On these days the calculated times, daily work, interval, day result and overlap
                // are all applied together, and only when the recorded duration exceeds a
                // threshold.
                if (recordDuration > EmbeddedDataReader.ReadInt32(101564))
                {
                    owsWorkTime.TotalEntranceCalculatedTime = missionStart;
                    owsWorkTime.TotalLeaveCalculatedTime = missionEnd;
                    var cardCategory = GetCardCategory(owsWorkTime.CardNumberEnum, employeeWorkData.WorkSetting.HasNightShift);
                    AddDailyWorkTime(owsWorkTime, recordDuration, recordDuration, protectedDayDailyWorkParameter);
                    AccumulateIntervalWork(recordDuration, null, cardCategory, (CalculationMode)EmbeddedDataReader.ReadInt32(101568), dateInfo);
                    // The day result is built after AddDailyWorkTime and the interval
                    // accumulation, from the same mission window, and its hours and rate are added
                    // straight after.
                    var dayResult = BuildResult(missionStart, missionEnd, employeeWorkData.WorkSetting.NightStartTime,
                        employeeWorkData.WorkSetting.NightEndTime, employeeWorkData.WorkSetting.NightMinimumTime);
                    protectedDayDailyWorkParameter.DailyWorkTime += dayResult.TotalHours;
                    protectedDayDailyWorkParameter.DailyRateTime += dayResult.RateValue;
                    protectedDayDailyWorkParameter.OverlapTime += CalculateOverlapMinutes(missionStart, missionEnd, employeeWorkData);
                }
            }
        }
    }
}
