/*
 * Splits one employee's working day into minute buckets and records them on that day's calculation
 * objects. From the employee data it resolves the day-related data, a temporary daily-work
 * parameter, the monthly info and the data file info. The day status then picks the path. A
 * default status runs a full allocation keyed by the SingletonHolder10817 code: shift-part sums,
 * early/middle/late splitting, remaining and overlap minutes, or a single adjustment. Any other
 * status handles only codes in the SingletonHolder13027 set. Each path writes running totals back
 * through setters on the temporary parameter and the data file info, then hands bucket sizes to
 * AccumulateIntervalWork, ApplyAdjustmentKind and ApplyDailyWork.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {

        /// <summary>
        /// Returns nothing. Its effects are writes into the objects reached from the employee data,
        /// and calls that receive the day-related data. Most numeric starting values, thresholds,
        /// loop bounds and enum selectors come from EmbeddedDataReader offsets, so a change to one
        /// of those reads changes the allocation rules without touching this code.
        /// </summary>
        private static void AllocateEmployeeDay(CalculationEmployeeWorkData dalnoroCalculationEmployeeWorkData)
        {
            // Starts as null and is never assigned a computed value here; the only later changes
            // are the resets before each AccumulateIntervalWork call.
            int? minuteDurationOfDaily = null;
            // Everything below derives from this day-related object, and many of the Apply and
            // Accumulate calls receive it directly as their target.
            CalculationDayRelatedDataInInterval dalnoroCalculationDayRelatedDataInInterval =
                InstanceHolder1214.Invoke(dalnoroCalculationEmployeeWorkData);
            // The temporary parameter obtained from the day data accumulates daily work, rate and
            // overlap totals through getter-plus-setter pairs further down.
            CalculationDailyWorkParameterTemp dalnoroCalculationDailyWorkParameterTemp =
                InstanceHolder02530.Invoke(dalnoroCalculationDayRelatedDataInInterval);

            // The monthly info supplies the three extra BuildResult arguments, which are only
            // needed on the paths that call BuildResult.
            ParamFileMonthlyInfo paramFileMonthlyInfo =
                Marker134.Invoke(dalnoroCalculationEmployeeWorkData);
            // Declared without a value and assigned below, before any read.
            CalculationDataFileInfo dalnoroCalculationDataFileInfo;

            // The nullable status is passed by reference to SingletonHolder05812. The plain value
            // that comes back decides between the default path and the shorter non-default path.
            DayStatusEmployeeWorkProgramEnumeration? dayStatusEmployeeWorkProgramEnumeration =
                InstanceHolder0653.Invoke(dalnoroCalculationDayRelatedDataInInterval);
            var dayStatusEmployeeWorkProgram =
                SingletonHolder05812.Call(ref dayStatusEmployeeWorkProgramEnumeration);
            // The data file info carries the start (SingletonMarker147), the duration
            // (Sentinel053) and the code (SingletonHolder10817) that drive every branch. It also
            // receives the final workStart and workEnd writes.
            dalnoroCalculationDataFileInfo = BetaMarker.Invoke(
                                            SingletonHolder00629.Invoke(dalnoroCalculationEmployeeWorkData));

            // default(...) of an enum is the member whose underlying value is zero, so only that
            // status reaches the full allocation. Every other status falls to the else-if at the
            // bottom.
            if (dayStatusEmployeeWorkProgram == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                // workHour and restHour start from embedded values. When the day has no shift-part
                // array they keep those values, because the loop below is skipped.
                int workHour = EmbeddedDataReader.ReadInt32(102280);
                int restHour = EmbeddedDataReader.ReadInt32(102284);

                // A null shift-part array skips the loop entirely. The same null check guards the
                // part loops in the two later branches.
                if (ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) != null)
                {
                    // startMinute and shiftEndMinute fix the window once, so every part below is
                    // measured against the same span from the file start to the shift's
                    // AcornHolder2 end.
                    int startMinute = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                    int shiftEndMinute = AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                    CalculationShiftPartDayRelatedInfo[] dalnoroResolvedShiftPartDayRelatedInfoTemp =
                        ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));

                    // The first index and the step are both embedded values, and the bound is the
                    // array length reported by ShiftPartDayInfoArrayOps, cast to int.
                    for (int i = EmbeddedDataReader.ReadInt32(102288);
                         i < (int)ShiftPartDayInfoArrayOps.GetLength(dalnoroResolvedShiftPartDayRelatedInfoTemp);
                         i += EmbeddedDataReader.ReadInt32(102292))
                    {
                        CalculationShiftPartDayRelatedInfo dalnoroResolvedShiftPartDayRelatedInfo =
                            dalnoroResolvedShiftPartDayRelatedInfoTemp[i];
                        // workHour collects, over all parts, the minutes SumPartDayMinutes reports
                        // for each part inside the start-to-shift-end window.
                        workHour +=
                            SumPartDayMinutes(
                                dalnoroResolvedShiftPartDayRelatedInfo,
                                startMinute,
                                shiftEndMinute);

                        // Both bounds are inclusive. A start equal to a part's Sentinel1027 end
                        // still matches and adds zero.
                        if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) >= ThornNode.Invoke(dalnoroResolvedShiftPartDayRelatedInfo) &&
                            SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <= Sentinel1027.Invoke(dalnoroResolvedShiftPartDayRelatedInfo))
                        {
                            // Adds the remainder of a part that is running when the day starts.
                            // Example: part 720–780 with start 750 adds 780 − 750 = 30 to
                            // restHour. Several matching parts each add their own remainder.
                            restHour += Sentinel1027.Invoke(dalnoroResolvedShiftPartDayRelatedInfo) -
                                        SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        }
                    }
                }

                // Codes in the SingletonHolder13027 set take this branch. It always ends in the
                // return below, so the later code checks never see these codes.
                if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo)))
                {
                    // The flag's starting value comes from an embedded integer cast to byte, where
                    // nonzero means true. It is only recomputed when the duration is above the
                    // embedded threshold.
                    bool endsInsideShift = (byte)EmbeddedDataReader.ReadInt32(102296) != 0;
                    if (Sentinel053.Invoke(dalnoroCalculationDataFileInfo) > EmbeddedDataReader.ReadInt32(102300))
                    {
                        // Recomputed as whether start plus duration falls strictly before the
                        // shift end. Example: start 480, duration 240, shift end 1020 gives 720 <
                        // 1020, which is true.
                        endsInsideShift = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo) <
                                          AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                    }

                    int workStart, workEnd;
                    // Five bucket accumulators start from embedded values. Only some are
                    // increased, depending on the branch, and then all five are applied together
                    // at the end.
                    int earlyMinutes = EmbeddedDataReader.ReadInt32(102304);
                    int middleMinutes = EmbeddedDataReader.ReadInt32(102308);
                    int lateMinutes = EmbeddedDataReader.ReadInt32(102312);
                    int remainingMinutes = EmbeddedDataReader.ReadInt32(102316);
                    int overlapMinutes = EmbeddedDataReader.ReadInt32(102320);
                    int workMinutes, countedMinutes;

                    // True when the recorded duration finishes before the shift end. The span is
                    // then split into the worked part (start to start+duration) and an extra part
                    // (from there to the shift end).
                    if (endsInsideShift)
                    {
                        // Traced with start 480, duration 240, shift end 1020: range 480–1020,
                        // work 480–720, extra 720–1020.
                        int rangeStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        int rangeEnd = AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        workStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        workEnd = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                        int extraStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                        int extraEnd = AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        // Per-part sums start from embedded values and then collect
                        // SumPartDayMinutes for the work span and the extra span over the same
                        // loop.
                        int workPartMinutes = EmbeddedDataReader.ReadInt32(102324);
                        int extraPartMinutes = EmbeddedDataReader.ReadInt32(102328);

                        if (ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) != null)
                        {
                            CalculationShiftPartDayRelatedInfo[] dalnoroResolvedShiftPartDayRelatedInfoTemp =
                                ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));

                            for (int i = EmbeddedDataReader.ReadInt32(102332);
                                 i < (int)ShiftPartDayInfoArrayOps.GetLength(dalnoroResolvedShiftPartDayRelatedInfoTemp);
                                 i += EmbeddedDataReader.ReadInt32(102336))
                            {
                                CalculationShiftPartDayRelatedInfo dalnoroResolvedShiftPartDayRelatedInfo =
                                    dalnoroResolvedShiftPartDayRelatedInfoTemp[i];
                                // Each part is measured against both spans in one pass, so the
                                // part array is walked once for the two totals.
                                workPartMinutes += SumPartDayMinutes(dalnoroResolvedShiftPartDayRelatedInfo, workStart, workEnd);
                                extraPartMinutes += SumPartDayMinutes(dalnoroResolvedShiftPartDayRelatedInfo, extraStart, extraEnd);
                            }
                        }

                        // Start before the shift's InstanceHolder10111 boundary adds early minutes
                        // plus the work-span part minutes. Start before the AcornHolder2 end adds
                        // only the part minutes. A later start adds to neither bucket.
                        if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                            InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                        {
                            // The early amount is Sentinel1084 of the InstanceHolder10111 boundary
                            // and workEnd, minus the start.
                            earlyMinutes += Sentinel1084.Call(
                                                InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                                workEnd) -
                                            SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                            middleMinutes += workPartMinutes;
                        }
                        else if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                                 AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                        {
                            middleMinutes += workPartMinutes;
                        }

                        // An extra span lying wholly inside the shift's
                        // SingletonHolder1404-to-AcornHolder2 bounds, inclusive at both ends and
                        // on both edges, counts as overlap only while SingletonHolder14910.Call()
                        // is false. Otherwise it goes to remaining minutes.
                        if (extraStart >= SingletonHolder1404.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraStart <= AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraEnd >= SingletonHolder1404.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraEnd <= AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            !SingletonHolder14910.Call())
                        {
                            overlapMinutes += extraEnd - extraStart;
                        }
                        else
                        {
                            // The remaining amount is the day minutes SumDayMinutes reports for
                            // the extra span, less the part minutes already found in it. This way
                            // part time is not counted twice.
                            int extraDayMinutes = SumDayMinutes(
                                SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval),
                                extraStart,
                                extraEnd);
                            extraDayMinutes -= extraPartMinutes;
                            remainingMinutes += extraDayMinutes;
                        }

                        // workMinutes covers the whole range up to the shift end, while
                        // countedMinutes is only the recorded duration. With the example above
                        // these are 540 and 240.
                        workMinutes = rangeEnd - rangeStart;
                        countedMinutes = Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                    }
                    else
                    {
                        // The range always begins at the recorded start. Its end is start plus
                        // duration when the duration exceeds the embedded threshold, and otherwise
                        // the Holder0212 result of the start and the shift end.
                        int rangeStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        int rangeEnd = Sentinel053.Invoke(dalnoroCalculationDataFileInfo) > EmbeddedDataReader.ReadInt32(102340)
                            ? SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo)
                            : Holder0212.Call(
                                SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo),
                                AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)));
                        // Here the work span and the range are identical, so no extra span or part
                        // sums are built.
                        workStart = rangeStart;
                        workEnd = rangeEnd;

                        // Early minutes are the gap from the start to the InstanceHolder10111
                        // boundary. Middle takes workHour, and late takes whatever part of the
                        // range runs past the AcornHolder2 end.
                        if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                            InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                        {
                            earlyMinutes += InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) -
                                            SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                            middleMinutes += workHour;
                            // Late minutes can be negative when rangeEnd is before the shift end.
                            // The value is added as computed.
                            lateMinutes += rangeEnd - AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        }
                        else if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <=
                                 AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                        {
                            // Example: boundary 480, shift end 1020, start 600, rangeEnd 1080. The
                            // start is not before 480 but is at or before 1020, so middle gains
                            // workHour and late gains 1080 − 1020 = 60.
                            middleMinutes += workHour;
                            lateMinutes += rangeEnd - AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        }
                        else
                        {
                            // A start after the shift end puts the whole range into late minutes.
                            lateMinutes += rangeEnd - SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        }

                        // Both totals are the full range here, so AddDailyWorkTime gets equal
                        // worked and counted values.
                        workMinutes = rangeEnd - SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        countedMinutes = workMinutes;
                    }

                    // BuildResult is built from the final work span and three monthly values. Its
                    // TotalHours and rate value feed the running totals below.
                    DayCalculationResult dayCalculationResult = BuildResult(
                        workStart,
                        workEnd,
                        StaticHolder21.Invoke(paramFileMonthlyInfo),
                        BriskForge.Invoke(paramFileMonthlyInfo),
                        InstanceHolder09915.Invoke(paramFileMonthlyInfo));
                    // Each of the three totals is a read-add-write on the temporary parameter, so
                    // repeated calls on the same parameter keep accumulating rather than
                    // overwriting.
                    DailyWorkSetter.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        SelfHolder014.Invoke(dalnoroCalculationDailyWorkParameterTemp) + dayCalculationResult.TotalHours);
                    SingletonHolder11916.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        InstanceHolder0733.Invoke(dalnoroCalculationDailyWorkParameterTemp) + RateValueGetter.Invoke(dayCalculationResult));
                    // The overlap total gains CalculateOverlapMinutes for this work span, measured
                    // against the employee data.
                    SingletonHolder14729.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        StaticHolder1042.Invoke(dalnoroCalculationDailyWorkParameterTemp) +
                        CalculateOverlapMinutes(workStart, workEnd, dalnoroCalculationEmployeeWorkData));

                    // The file's start and end are overwritten with the work span only when
                    // countedMinutes is above the embedded threshold. A smaller count leaves the
                    // file values as read.
                    if (countedMinutes > EmbeddedDataReader.ReadInt32(102352))
                    {
                        SingletonHolder0466.Invoke(dalnoroCalculationDataFileInfo, workStart);
                        SlotHolder013.Invoke(dalnoroCalculationDataFileInfo, workEnd);
                    }

                    // AddDailyWorkTime receives the already written-back file info together with
                    // both minute totals. ApplyRemainingMinutes then works from the shift and the
                    // work span.
                    AddDailyWorkTime(dalnoroCalculationDataFileInfo, workMinutes, countedMinutes, dalnoroCalculationDailyWorkParameterTemp);
                    ApplyRemainingMinutes(
                        SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval),
                        workStart,
                        workEnd,
                        dalnoroCalculationDailyWorkParameterTemp);

                    // The card category combines the file code with the IdSource of the monthly
                    // info, which is fetched again through Marker134 here.
                    CardCategory cardCategory = GetCardCategory(
                        SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo),
                        IdSource.Invoke(Marker134.Invoke(dalnoroCalculationEmployeeWorkData)));

                    // The nullable is reset before each call, so each of the three accumulations
                    // receives the reset value. Each call also carries its own embedded
                    // CalculationMode.
                    NullableIntResetter.Reset(ref minuteDurationOfDaily);
                    AccumulateIntervalWork(earlyMinutes, minuteDurationOfDaily, cardCategory,
                        (CalculationMode)EmbeddedDataReader.ReadInt32(102356), dalnoroCalculationDayRelatedDataInInterval);
                    NullableIntResetter.Reset(ref minuteDurationOfDaily);
                    AccumulateIntervalWork(middleMinutes, minuteDurationOfDaily, cardCategory,
                        (CalculationMode)EmbeddedDataReader.ReadInt32(102360), dalnoroCalculationDayRelatedDataInInterval);
                    NullableIntResetter.Reset(ref minuteDurationOfDaily);
                    AccumulateIntervalWork(lateMinutes, minuteDurationOfDaily, cardCategory,
                        (CalculationMode)EmbeddedDataReader.ReadInt32(102364), dalnoroCalculationDayRelatedDataInInterval);

                    // Remaining and overlap minutes each go through ApplyAdjustmentKind and then
                    // ApplyDailyWork. Every call uses its own embedded kind or field and mode, so
                    // the four calls are independent selections.
                    ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102368),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102372), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyDailyWork(remainingMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102376),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102380), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyAdjustmentKind(overlapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102384),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102388), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyDailyWork(overlapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102392),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102396), dalnoroCalculationDayRelatedDataInInterval);
                    // Ends the method, so the branches below only see codes outside the
                    // SingletonHolder13027 set.
                    return;
                }

                // Codes in the InstanceHolder0197 set, or whose integer value equals one embedded
                // value, take this branch. It also always returns.
                if (InstanceHolder0197.Call().Contains(SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo)) ||
                    (int)SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo) == EmbeddedDataReader.ReadInt32(102400))
                {
                    // All four span ends and both minute totals are assigned on each of the three
                    // inner paths before they are read.
                    int rangeStart, rangeEnd, workStart, workEnd;
                    int remainingMinutes = EmbeddedDataReader.ReadInt32(102404);
                    int overlapMinutes = EmbeddedDataReader.ReadInt32(102408);
                    int workMinutes, countedMinutes;

                    // A zero duration with a start before the InstanceHolder10111 boundary takes
                    // every span and total from embedded values. Only remaining minutes come from
                    // the shift's Marker0873 value.
                    if (Sentinel053.Invoke(dalnoroCalculationDataFileInfo) == 0 &&
                        SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                        InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                    {
                        rangeStart = EmbeddedDataReader.ReadInt32(102412);
                        rangeEnd = EmbeddedDataReader.ReadInt32(102416);
                        workStart = EmbeddedDataReader.ReadInt32(102420);
                        workEnd = EmbeddedDataReader.ReadInt32(102424);
                        remainingMinutes = Marker0873.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        overlapMinutes = EmbeddedDataReader.ReadInt32(102436);
                        workMinutes = EmbeddedDataReader.ReadInt32(102440);
                        countedMinutes = EmbeddedDataReader.ReadInt32(102444);
                    }
                    else if (Sentinel053.Invoke(dalnoroCalculationDataFileInfo) <= EmbeddedDataReader.ReadInt32(102448)
                                 ? EmbeddedDataReader.ReadInt32(102452) != 0
                                 : SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo) <
                                   AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                    {
                        // This path is chosen when the duration is above the embedded threshold
                        // and start plus duration ends before the shift end, or, at or below the
                        // threshold, by an embedded flag. The range then runs from the start to
                        // the shift end, split at start+duration.
                        rangeStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        rangeEnd = AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));
                        workStart = rangeStart;
                        workEnd = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                        // The extra span is the rest of the range after the work span, with no gap
                        // between them.
                        int extraStart = workEnd;
                        int extraEnd = rangeEnd;
                        // The part sums start from embedded values and collect the same two
                        // per-part totals as in the first branch.
                        int workPartMinutes = EmbeddedDataReader.ReadInt32(102456);
                        int extraPartMinutes = EmbeddedDataReader.ReadInt32(102460);

                        if (ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) != null)
                        {
                            CalculationShiftPartDayRelatedInfo[] dalnoroResolvedShiftPartDayRelatedInfoTemp =
                                ShiftPartArrayGetter.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval));

                            for (int i = EmbeddedDataReader.ReadInt32(102464);
                                 i < (int)ShiftPartDayInfoArrayOps.GetLength(dalnoroResolvedShiftPartDayRelatedInfoTemp);
                                 i += EmbeddedDataReader.ReadInt32(102468))
                            {
                                CalculationShiftPartDayRelatedInfo dalnoroResolvedShiftPartDayRelatedInfo =
                                    dalnoroResolvedShiftPartDayRelatedInfoTemp[i];
                                workPartMinutes += SumPartDayMinutes(dalnoroResolvedShiftPartDayRelatedInfo, workStart, workEnd);
                                extraPartMinutes += SumPartDayMinutes(dalnoroResolvedShiftPartDayRelatedInfo, extraStart, extraEnd);
                            }
                        }

                        // This uses the same inclusive containment test as the first branch. Here
                        // the overlap total starts from the embedded value read above.
                        if (extraStart >= SingletonHolder1404.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraStart <= AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraEnd >= SingletonHolder1404.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            extraEnd <= AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) &&
                            !SingletonHolder14910.Call())
                        {
                            overlapMinutes += extraEnd - extraStart;
                        }
                        else
                        {
                            // Remaining minutes are replaced, not increased: InstanceHolder0934 of
                            // the shift bounds and the extra span, less the part minutes inside
                            // the extra span.
                            remainingMinutes = InstanceHolder0934.Call(
                                                   InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                                   AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                                   extraStart,
                                                   extraEnd) -
                                               extraPartMinutes;
                        }

                        // The worked total subtracts workHour from the InstanceHolder0934 value of
                        // the whole range. The counted total below subtracts only the work span's
                        // part minutes.
                        workMinutes = InstanceHolder0934.Call(
                                          InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                          AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                          rangeStart,
                                          rangeEnd) -
                                      workHour;
                        countedMinutes = InstanceHolder0934.Call(
                                             InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                             AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                             workStart,
                                             workEnd) -
                                         workPartMinutes;
                    }
                    else
                    {
                        // Used when neither earlier condition holds. The range starts at the
                        // recorded start, and its end follows the same duration-threshold rule as
                        // the first branch's non-inside case.
                        rangeStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                        if (Sentinel053.Invoke(dalnoroCalculationDataFileInfo) > EmbeddedDataReader.ReadInt32(102472))
                        {
                            rangeEnd = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                        }
                        else
                        {
                            // Holder0212 is given the shift end first and the start second here.
                            rangeEnd = Holder0212.Call(
                                AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                rangeStart);
                        }

                        // Work span and range coincide, so both totals are the same
                        // InstanceHolder0934 value less workHour.
                        workStart = rangeStart;
                        workEnd = rangeEnd;
                        workMinutes = InstanceHolder0934.Call(
                                          InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                          AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                          rangeStart,
                                          rangeEnd) -
                                      workHour;
                        countedMinutes = workMinutes;
                        // Remaining and overlap are reset from embedded values, discarding the
                        // values read at the top of the branch.
                        remainingMinutes = EmbeddedDataReader.ReadInt32(102484);
                        overlapMinutes = EmbeddedDataReader.ReadInt32(102488);
                    }

                    // Same write-back rule as the first branch: the file's span changes only when
                    // countedMinutes is above the embedded threshold.
                    if (countedMinutes > EmbeddedDataReader.ReadInt32(102492))
                    {
                        SingletonHolder0466.Invoke(dalnoroCalculationDataFileInfo, workStart);
                        SlotHolder013.Invoke(dalnoroCalculationDataFileInfo, workEnd);
                    }

                    // The code returned by SingletonHolder0766.Call() also distributes daily hours
                    // before the usual recording. Its Apply calls use their own embedded kinds and
                    // modes.
                    if (SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo) == SingletonHolder0766.Call())
                    {
                        if (countedMinutes > EmbeddedDataReader.ReadInt32(102496))
                        {
                            // Both spans are cut to the shift using Holder0212 with the
                            // InstanceHolder10111 boundary on the start side and Sentinel1084 with
                            // the AcornHolder2 end on the end side. The cut values are then passed
                            // to DistributeDailyHours.
                            int workStartInShift = Holder0212.Call(
                                InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                workStart);
                            int workEndInShift = Sentinel1084.Call(
                                AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                workEnd);
                            int rangeStartInShift = Holder0212.Call(
                                InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                rangeStart);
                            int rangeEndInShift = Sentinel1084.Call(
                                AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                                rangeEnd);
                            DistributeDailyHours(rangeStartInShift, rangeEndInShift, workStartInShift, workEndInShift,
                                dalnoroCalculationEmployeeWorkData);
                        }

                        // Distribution happens before AddDailyWorkTime, and only when the counted
                        // minutes pass the threshold. Recording happens either way.
                        AddDailyWorkTime(dalnoroCalculationDataFileInfo, workMinutes, countedMinutes, dalnoroCalculationDailyWorkParameterTemp);
                        ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102500),
                            (CalculationMode2)EmbeddedDataReader.ReadInt32(102504), dalnoroCalculationDayRelatedDataInInterval);
                        ApplyDailyWork(remainingMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102508),
                            (CalculationMode2)EmbeddedDataReader.ReadInt32(102512), dalnoroCalculationDayRelatedDataInInterval);
                        ApplyAdjustmentKind(overlapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102516),
                            (CalculationMode2)EmbeddedDataReader.ReadInt32(102520), dalnoroCalculationDayRelatedDataInInterval);
                        ApplyDailyWork(overlapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102524),
                            (CalculationMode2)EmbeddedDataReader.ReadInt32(102528), dalnoroCalculationDayRelatedDataInInterval);
                        // Returning here keeps the general recording below from running a second
                        // time for this code.
                        return;
                    }

                    // Every other code in this branch records the same four kinds of totals,
                    // selected by a different set of embedded kinds and modes.
                    AddDailyWorkTime(dalnoroCalculationDataFileInfo, workMinutes, countedMinutes, dalnoroCalculationDailyWorkParameterTemp);
                    ApplyAdjustmentKind(remainingMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102532),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102536), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyDailyWork(remainingMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102540),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102544), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyAdjustmentKind(overlapMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102548),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102552), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyDailyWork(overlapMinutes, (DailyWorkField)EmbeddedDataReader.ReadInt32(102556),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102560), dalnoroCalculationDayRelatedDataInInterval);
                    return;
                }

                // This check comes before the SingletonHolder1404 test. A start at or before the
                // InstanceHolder10111 boundary therefore records only the shift's Marker0873 value
                // and returns, even if it would also satisfy the next test.
                if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <=
                    InstanceHolder10111.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                {
                    // A single adjustment; nothing is written to the temporary parameter or back
                    // to the data file info.
                    ApplyAdjustmentKind(
                        Marker0873.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)),
                        (AdjustmentKind)EmbeddedDataReader.ReadInt32(102564),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102568),
                        dalnoroCalculationDayRelatedDataInInterval);
                    return;
                }

                // A start before SingletonHolder1404's boundary records restHour. It also records
                // the time from start to shift end that is left after removing workHour, which
                // already holds the restHour minutes.
                if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                    SingletonHolder1404.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                {
                    // Example: shift end 1020, start 300, workHour 600 gives 1020 − 300 − 600 =
                    // 120 outside minutes.
                    int outsideMinutes = AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) -
                                         SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) -
                                         workHour;
                    // restHour and outsideMinutes go to separate embedded adjustment kinds and
                    // modes.
                    ApplyAdjustmentKind(restHour, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102572),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102576), dalnoroCalculationDayRelatedDataInInterval);
                    ApplyAdjustmentKind(outsideMinutes, (AdjustmentKind)EmbeddedDataReader.ReadInt32(102580),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102584), dalnoroCalculationDayRelatedDataInInterval);
                    return;
                }

                // Any other start before the shift end records the minutes left until the shift
                // end. Example: end 1020, start 900 records 120. A start at or after the end
                // records nothing.
                if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                    AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)))
                {
                    ApplyAdjustmentKind(
                        AcornHolder2.Invoke(SingletonHolder02825.Invoke(dalnoroCalculationDayRelatedDataInInterval)) -
                        SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo),
                        (AdjustmentKind)EmbeddedDataReader.ReadInt32(102588),
                        (CalculationMode2)EmbeddedDataReader.ReadInt32(102592),
                        dalnoroCalculationDayRelatedDataInInterval);
                }
            }
            else if (SingletonHolder13027.Call().Contains(SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo)))
            {
                // For a non-default status, the span and total start from embedded values and are
                // replaced only by one of the two conditions below.
                int workStart = EmbeddedDataReader.ReadInt32(102596);
                int workEnd = EmbeddedDataReader.ReadInt32(102600);
                int workMinutes = EmbeddedDataReader.ReadInt32(102604);

                // A duration above the threshold sets the span to start..start+duration and the
                // total to the duration itself.
                if (Sentinel053.Invoke(dalnoroCalculationDataFileInfo) > EmbeddedDataReader.ReadInt32(102608))
                {
                    workStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                    workEnd = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) + Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                    workMinutes = Sentinel053.Invoke(dalnoroCalculationDataFileInfo);
                }
                else if (SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo) <
                         WorkDataMinuteGetter.Invoke(dalnoroCalculationEmployeeWorkData))
                {
                    // Otherwise, a start before the employee data's WorkDataMinuteGetter value
                    // runs the span up to that value. Example: start 480, value 1020 gives 540
                    // minutes.
                    workStart = SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                    workEnd = WorkDataMinuteGetter.Invoke(dalnoroCalculationEmployeeWorkData);
                    workMinutes = WorkDataMinuteGetter.Invoke(dalnoroCalculationEmployeeWorkData) -
                                  SingletonMarker147.Invoke(dalnoroCalculationDataFileInfo);
                }

                // Nothing is recorded unless the total exceeds the embedded threshold, so a short
                // or unset span leaves every target untouched.
                if (workMinutes > EmbeddedDataReader.ReadInt32(102612))
                {
                    // The three running totals are updated exactly as in the default path's first
                    // branch.
                    DayCalculationResult dayCalculationResult = BuildResult(
                        workStart,
                        workEnd,
                        StaticHolder21.Invoke(paramFileMonthlyInfo),
                        BriskForge.Invoke(paramFileMonthlyInfo),
                        InstanceHolder09915.Invoke(paramFileMonthlyInfo));
                    DailyWorkSetter.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        SelfHolder014.Invoke(dalnoroCalculationDailyWorkParameterTemp) + dayCalculationResult.TotalHours);
                    SingletonHolder11916.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        InstanceHolder0733.Invoke(dalnoroCalculationDailyWorkParameterTemp) + RateValueGetter.Invoke(dayCalculationResult));
                    SingletonHolder14729.Invoke(
                        dalnoroCalculationDailyWorkParameterTemp,
                        StaticHolder1042.Invoke(dalnoroCalculationDailyWorkParameterTemp) +
                        CalculateOverlapMinutes(workStart, workEnd, dalnoroCalculationEmployeeWorkData));
                    // Unlike the default path, the span is written back to the data file info
                    // whenever this block runs, with no separate counted-minutes check.
                    SingletonHolder0466.Invoke(dalnoroCalculationDataFileInfo, workStart);
                    SlotHolder013.Invoke(dalnoroCalculationDataFileInfo, workEnd);

                    // The card category is formed from the same inputs as in the first branch.
                    CardCategory cardCategory = GetCardCategory(
                        SingletonHolder10817.Invoke(dalnoroCalculationDataFileInfo),
                        IdSource.Invoke(Marker134.Invoke(dalnoroCalculationEmployeeWorkData)));

                    // Worked and counted minutes are the same value here, and no remaining or
                    // overlap buckets exist on this path.
                    AddDailyWorkTime(dalnoroCalculationDataFileInfo, workMinutes, workMinutes, dalnoroCalculationDailyWorkParameterTemp);

                    // The whole total goes into one accumulation with its own embedded mode, after
                    // the same reset of the nullable.
                    NullableIntResetter.Reset(ref minuteDurationOfDaily);
                    AccumulateIntervalWork(workMinutes, minuteDurationOfDaily, cardCategory,
                        (CalculationMode)EmbeddedDataReader.ReadInt32(102616), dalnoroCalculationDayRelatedDataInInterval);
                }
            }
        }

    }
}
