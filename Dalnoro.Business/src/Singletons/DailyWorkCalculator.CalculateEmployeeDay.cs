/*
 * Works out one employee's worked minutes for a day, or for one shift part when shiftPart is
 * given, and hands the pieces to the accumulation helpers. CalculateEmployeeDay first derives the
 * interval, day status, parameters and data-file info from employeeWorkData, then reads the card
 * number, exit time and extra minutes. For the default day status it branches on whether the exit
 * falls after the shift start and on which card set holds the card number; each branch picks a
 * work range, its minutes and how those minutes are split. Totals on parameters are read and then
 * written back with the new amount added, so they build up over calls. Thresholds, flags, loop
 * bounds and codes come from EmbeddedDataReader at fixed offsets.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Returns nothing; its only effects are the setters invoked on parameters and dataFileInfo
        /// and the calls to the Accumulate and Apply helpers. When shiftPart is null the whole day
        /// shift is used as the shift window; otherwise the part's own bounds are used.
        /// </summary>
        private static void CalculateEmployeeDay(NewCalculationEmployeeWorkData employeeWorkData, NewCalculationShiftPartDayRelatedInfo shiftPart)
        {
            // amount is reset before each AccumulateDailyWork call and passed by value, so every
            // such call receives the same reset state.
            int? amount = null;
            // Every later value hangs off interval or employeeWorkData, so these derivations must
            // run before any branch below.
            NewCalculationDayRelatedDataInInterval interval = CedarFalconTwo.Invoke(employeeWorkData);
            DayStatusEmployeeWorkProgramEnumeration? dayStatusValue = InstanceHolder08810.Invoke(interval);
            // The nullable status read from interval is turned into a non-nullable value here;
            // only that value is tested below.
            DayStatusEmployeeWorkProgramEnumeration dayStatus = SingletonHolder05812.Execute(ref dayStatusValue);
            NewCalculationDailyWorkParameterTemp parameters = InstanceHolder0709.Invoke(interval);
            NewCalculationDataFileInfo dataFileInfo = InstanceHolder12223.Invoke(SingletonHolder0615.Invoke(employeeWorkData));
            // Stores a flag on dataFileInfo. The flag is true when the embedded value is nonzero.
            InstanceHolder1021.Invoke(dataFileInfo, new bool?(EmbeddedDataReader.ReadInt32(93100) != 0));

            // employeeRule feeds every BuildDailyResult call and the CardCategory mapping used
            // below.
            var employeeRule = AlertRule.Invoke(employeeWorkData);
            CardNumberEnumeration cardNumber = ElmCompassTwo.Invoke(dataFileInfo);
            // exitTime and extraMinutes are in the same unit as the shift bounds, because the code
            // subtracts them from each other directly.
            int exitTime = InstanceHolder13036.Invoke(dataFileInfo);
            int extraMinutes = SingletonHolder1512.Invoke(dataFileInfo);

            // default(...) is the enum's zero value. Only this status reaches the shift-based
            // branches; any other status goes to the final card-set block.
            if (dayStatus == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                NewCalculationShiftDayRelatedInfo shiftInfo = SingletonHolder06619.Invoke(interval);
                int dayShiftStart = StaticHolder89.Invoke(shiftInfo);
                int dayShiftEnd = Sentinel0462.Invoke(shiftInfo);
                int shiftStart, shiftEnd;
                // dayShiftStart and dayShiftEnd are kept apart from shiftStart and shiftEnd,
                // because the coreWithinShift checks below compare against the whole day shift
                // even when only one part is being computed.
                if (shiftPart != null)
                {
                    shiftStart = ProtectedSharedInstanceHolder60.Invoke(shiftPart);
                    shiftEnd = InstanceHolder07514.Invoke(shiftPart);
                }
                else
                {
                    shiftStart = dayShiftStart;
                    shiftEnd = dayShiftEnd;
                }

                // When the exit is not after shiftStart, this block is skipped and only the
                // extra-minutes case at the bottom can record anything.
                if (exitTime > shiftStart)
                {
                    NewCalculationShiftPartDayRelatedInfo[] shiftParts = FernIsleTwo.Invoke(shiftInfo);
                    int shiftLimit = SingletonHolder094.Invoke(shiftInfo);

                    // excludedPartMinutes starts from an embedded value and adds GetPartDayValue
                    // for each part visited, measured from shiftStart to exitTime. If shiftParts
                    // is null or empty, it keeps the start value. It is later used by the unsplit
                    // card-set-B branch, by workMinutes in the third card set, and by
                    // remainingMinutes.
                    int excludedPartMinutes = EmbeddedDataReader.ReadInt32(93104);
                    if (shiftParts != null && shiftParts.Length != 0)
                    {
                        // The loop's start index and step are both read from embedded data, not
                        // fixed in code.
                        for (int index = EmbeddedDataReader.ReadInt32(93108); index < shiftParts.Length; index += EmbeddedDataReader.ReadInt32(93112))
                        {
                            excludedPartMinutes += GetPartDayValue(shiftParts[index], shiftStart, exitTime);
                        }
                    }

                    // The three card-set tests are checked in order, and each matching block
                    // returns. So a card number found in several sets is handled only by the first
                    // set that contains it.
                    if (WorkCardSetB.Execute().Contains(cardNumber))
                    {
                        // splitAtExtra takes one embedded flag by default. It is replaced by a
                        // second flag when extraMinutes passes a threshold and the extra range
                        // starts after shiftStart, so the pre-extra part lies inside the shift.
                        bool splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93116) != 0;
                        if (extraMinutes > EmbeddedDataReader.ReadInt32(93120) && exitTime - extraMinutes > shiftStart)
                        {
                            splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93124) != 0;
                        }

                        int rangeStart, rangeEnd, workSpan, recordedSpan, earlyMinutes, excludedMinutes, afterLimitMinutes, regularMinutes, alternateMinutes;
                        DailyWorkResult result;
                        // In the split branch, the extra range runs from exitTime - extraMinutes
                        // to exitTime, and the core runs from shiftStart to the range start. For
                        // example, with shiftStart 480, exitTime 1080 and extraMinutes 120, the
                        // range is 960..1080, the core is 480..960, workSpan is 600 and
                        // recordedSpan is 120.
                        if (splitAtExtra)
                        {
                            rangeStart = exitTime - extraMinutes;
                            rangeEnd = exitTime;
                            int coreStart = shiftStart;
                            int coreEnd = rangeStart;
                            workSpan = exitTime - shiftStart;
                            recordedSpan = extraMinutes;
                            int rangePartMinutes = EmbeddedDataReader.ReadInt32(93128);
                            int corePartMinutes = EmbeddedDataReader.ReadInt32(93132);
                            bool coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93136) != 0;
                            // Each part adds its overlap value for the range and for the core
                            // separately. A part whose bounds enclose both core ends, inclusive,
                            // sets coreWithinShift to an embedded flag.
                            if (shiftParts != null)
                            {
                                for (int index = EmbeddedDataReader.ReadInt32(93140); index < shiftParts.Length; index += EmbeddedDataReader.ReadInt32(93148))
                                {
                                    NewCalculationShiftPartDayRelatedInfo part = shiftParts[index];
                                    rangePartMinutes += GetPartDayValue(part, rangeStart, rangeEnd);
                                    corePartMinutes += GetPartDayValue(part, coreStart, coreEnd);
                                    if (coreStart >= ProtectedSharedInstanceHolder60.Invoke(part) && coreStart <= InstanceHolder07514.Invoke(part)
                                        && coreEnd >= ProtectedSharedInstanceHolder60.Invoke(part) && coreEnd <= InstanceHolder07514.Invoke(part))
                                    {
                                        coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93144) != 0;
                                    }
                                }
                            }
                            // This check runs after the loop. When the core lies inside the whole
                            // day shift, its flag overrides whatever the part loop set.
                            if (coreStart >= dayShiftStart && coreStart <= dayShiftEnd && coreEnd >= dayShiftStart && coreEnd <= dayShiftEnd)
                            {
                                coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93152) != 0;
                            }
                            earlyMinutes = EmbeddedDataReader.ReadInt32(93156);
                            excludedMinutes = rangePartMinutes;
                            // afterLimitMinutes is counted only when the range ends past
                            // shiftLimit. It then runs from Holder0212's result on rangeStart and
                            // shiftLimit up to rangeEnd; otherwise it takes an embedded value.
                            afterLimitMinutes = rangeEnd > shiftLimit
                                ? rangeEnd - Holder0212.Execute(rangeStart, shiftLimit)
                                : EmbeddedDataReader.ReadInt32(93160);
                            // Core minutes come from InstanceHolder0934 over the core bounds and
                            // the shift window (shiftStart to shiftLimit), minus the part minutes
                            // that fall inside the core.
                            int coreWorkMinutes = InstanceHolder0934.Execute(coreStart, coreEnd, shiftStart, shiftLimit) - corePartMinutes;
                            // The same coreWorkMinutes goes to exactly one of regularMinutes or
                            // alternateMinutes. The other one gets an embedded value. The choice
                            // depends on coreWithinShift and SingletonHolder14910.
                            if (coreWithinShift && !SingletonHolder14910.Execute())
                            {
                                regularMinutes = EmbeddedDataReader.ReadInt32(93164);
                                alternateMinutes = coreWorkMinutes;
                            }
                            else
                            {
                                regularMinutes = coreWorkMinutes;
                                alternateMinutes = EmbeddedDataReader.ReadInt32(93168);
                            }
                            // In the split path the result and interval minutes cover only the
                            // extra range. The unsplit path below uses its own range as well.
                            result = BuildDailyResult(rangeStart, rangeEnd, StaticHolder21.Invoke(employeeRule), BriskForge.Invoke(employeeRule), InstanceHolder09915.Invoke(employeeRule));
                            // Adds this range's interval work minutes to the running value on
                            // parameters, rather than replacing it.
                            ZephyrHolder2.Invoke(parameters, ServiceHolder145.Invoke(parameters) + CalculateIntervalWorkMinutes(rangeStart, rangeEnd, employeeWorkData));
                        }
                        else
                        {
                            // In the unsplit branch, one range covers the whole work. It starts at
                            // exitTime - extraMinutes when extraMinutes passes the threshold, and
                            // at shiftStart otherwise.
                            int workStart;
                            if (extraMinutes > EmbeddedDataReader.ReadInt32(93172))
                            {
                                workStart = exitTime - extraMinutes;
                                // Early minutes count only the time before shiftStart. For
                                // example, with exitTime 600, extraMinutes 180 and shiftStart 480,
                                // workStart is 420, so earlyMinutes is 60.
                                earlyMinutes = workStart < shiftStart ? shiftStart - workStart : EmbeddedDataReader.ReadInt32(93176);
                            }
                            else
                            {
                                workStart = shiftStart;
                                earlyMinutes = EmbeddedDataReader.ReadInt32(93180);
                            }
                            workSpan = exitTime - workStart;
                            recordedSpan = workSpan;
                            rangeStart = workStart;
                            rangeEnd = exitTime;
                            excludedMinutes = excludedPartMinutes;
                            // For example, with exitTime 1080 and shiftLimit 1020,
                            // afterLimitMinutes is 60. An exit at or before the limit takes the
                            // embedded value instead.
                            afterLimitMinutes = exitTime > shiftLimit ? exitTime - shiftLimit : EmbeddedDataReader.ReadInt32(93192);
                            regularMinutes = EmbeddedDataReader.ReadInt32(93196);
                            alternateMinutes = EmbeddedDataReader.ReadInt32(93200);
                            result = BuildDailyResult(rangeStart, rangeEnd, StaticHolder21.Invoke(employeeRule), BriskForge.Invoke(employeeRule), InstanceHolder09915.Invoke(employeeRule));
                            ZephyrHolder2.Invoke(parameters, ServiceHolder145.Invoke(parameters) + CalculateIntervalWorkMinutes(rangeStart, rangeEnd, employeeWorkData));
                        }

                        // Range bounds are written to dataFileInfo only when recordedSpan passes
                        // an embedded threshold. Otherwise any bounds already stored there stay as
                        // they were.
                        if (recordedSpan > EmbeddedDataReader.ReadInt32(93204))
                        {
                            SlotHolder1082.Invoke(dataFileInfo, rangeStart);
                            MarkerHolder09.Invoke(dataFileInfo, rangeEnd);
                        }
                        // Both branches reach this point with every range and minute variable
                        // assigned. The calls below are identical for the split and unsplit paths
                        // and differ only in the values they receive.
                        ApplyDailyWorkParameters(dataFileInfo, workSpan, recordedSpan, parameters);
                        ApplyDailyAdjustment(shiftInfo, rangeStart, rangeEnd, parameters);
                        CardCategory category = ToCardCategory(cardNumber, IdSource.Invoke(employeeRule));
                        NullableIntResetter.Reset(ref amount);
                        // earlyMinutes, excludedMinutes and afterLimitMinutes are each booked
                        // under their own DayCategory. The category code is read from embedded
                        // data.
                        AccumulateDailyWork(earlyMinutes, amount, category, (DayCategory)EmbeddedDataReader.ReadInt32(93208), interval);
                        NullableIntResetter.Reset(ref amount);
                        AccumulateDailyWork(excludedMinutes, amount, category, (DayCategory)EmbeddedDataReader.ReadInt32(93212), interval);
                        NullableIntResetter.Reset(ref amount);
                        AccumulateDailyWork(afterLimitMinutes, amount, category, (DayCategory)EmbeddedDataReader.ReadInt32(93216), interval);
                        AccumulateSegmentWork(regularMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93220), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93224), interval);
                        ApplyAdjustment(regularMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93228), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93232), interval);
                        AccumulateSegmentWork(alternateMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93236), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93240), interval);
                        ApplyAdjustment(alternateMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93244), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93248), interval);
                        // TotalWork and the Sentinel1488 value from the built result are each
                        // added to the totals already held on parameters.
                        SlotHolder025.Invoke(parameters, TotalGetterA.Invoke(parameters) + result.TotalWork);
                        SingletonHolder1463.Invoke(parameters, SingletonHolder02525.Invoke(parameters) + Sentinel1488.Invoke(result));
                        return;
                    }

                    // Unlike the first card set, this set books no early, excluded or after-limit
                    // day categories. Only regular and alternate minutes are passed on.
                    if (InstanceHolder05025.Execute().Contains(cardNumber))
                    {
                        bool splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93252) != 0;
                        // exitTime > shiftStart + extraMinutes states the same test as exitTime -
                        // extraMinutes > shiftStart in the other branches, unless the sum
                        // overflows.
                        if (extraMinutes > EmbeddedDataReader.ReadInt32(93256) && exitTime > shiftStart + extraMinutes)
                        {
                            splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93260) != 0;
                        }

                        int rangeStart, rangeEnd, workSpan, recordedSpan, regularMinutes, alternateMinutes;
                        if (splitAtExtra)
                        {
                            rangeStart = exitTime - extraMinutes;
                            rangeEnd = exitTime;
                            int coreStart = shiftStart;
                            int coreEnd = exitTime - extraMinutes;
                            workSpan = exitTime - shiftStart;
                            // Only the extra range is recorded, while workSpan covers everything
                            // from shiftStart to the exit.
                            recordedSpan = extraMinutes;
                            int corePartMinutes = EmbeddedDataReader.ReadInt32(93268);
                            bool coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93272) != 0;
                            if (shiftParts != null)
                            {
                                for (int index = EmbeddedDataReader.ReadInt32(93276); index < shiftParts.Length; index += EmbeddedDataReader.ReadInt32(93284))
                                {
                                    NewCalculationShiftPartDayRelatedInfo part = shiftParts[index];
                                    corePartMinutes += GetPartDayValue(part, coreStart, coreEnd);
                                    if (coreStart >= ProtectedSharedInstanceHolder60.Invoke(part) && coreStart <= InstanceHolder07514.Invoke(part)
                                        && coreEnd >= ProtectedSharedInstanceHolder60.Invoke(part) && coreEnd <= InstanceHolder07514.Invoke(part))
                                    {
                                        coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93280) != 0;
                                    }
                                }
                            }
                            if (coreStart >= dayShiftStart && coreStart <= dayShiftEnd && coreEnd >= dayShiftStart && coreEnd <= dayShiftEnd)
                            {
                                coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93288) != 0;
                            }
                            int coreWorkMinutes = InstanceHolder0934.Execute(coreStart, coreEnd, shiftStart, shiftLimit) - corePartMinutes;
                            if (coreWithinShift && !SingletonHolder14910.Execute())
                            {
                                regularMinutes = EmbeddedDataReader.ReadInt32(93292);
                                alternateMinutes = coreWorkMinutes;
                            }
                            else
                            {
                                regularMinutes = coreWorkMinutes;
                                alternateMinutes = EmbeddedDataReader.ReadInt32(93296);
                            }
                        }
                        else
                        {
                            // When extraMinutes passes the threshold, workSpan is just the extra
                            // minutes. Otherwise it runs from shiftStart to exitTime, for example
                            // 480..720, giving 240.
                            if (extraMinutes > EmbeddedDataReader.ReadInt32(93300))
                            {
                                rangeStart = exitTime - extraMinutes;
                                workSpan = extraMinutes;
                                recordedSpan = extraMinutes;
                            }
                            else
                            {
                                rangeStart = shiftStart;
                                workSpan = exitTime - shiftStart;
                                recordedSpan = workSpan;
                            }
                            rangeEnd = exitTime;
                            regularMinutes = EmbeddedDataReader.ReadInt32(93320);
                            alternateMinutes = EmbeddedDataReader.ReadInt32(93324);
                        }
                        // The result and the interval minutes use the range chosen above,
                        // whichever branch chose it.
                        DailyWorkResult result = BuildDailyResult(rangeStart, rangeEnd, StaticHolder21.Invoke(employeeRule), BriskForge.Invoke(employeeRule), InstanceHolder09915.Invoke(employeeRule));
                        ZephyrHolder2.Invoke(parameters, ServiceHolder145.Invoke(parameters) + CalculateIntervalWorkMinutes(rangeStart, rangeEnd, employeeWorkData));

                        if (recordedSpan > EmbeddedDataReader.ReadInt32(93328))
                        {
                            SlotHolder1082.Invoke(dataFileInfo, rangeStart);
                            MarkerHolder09.Invoke(dataFileInfo, rangeEnd);
                        }
                        ApplyDailyWorkParameters(dataFileInfo, workSpan, recordedSpan, parameters);
                        AccumulateSegmentWork(regularMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93332), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93336), interval);
                        ApplyAdjustment(regularMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93340), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93344), interval);
                        AccumulateSegmentWork(alternateMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93348), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93352), interval);
                        ApplyAdjustment(alternateMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93356), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93360), interval);
                        SlotHolder025.Invoke(parameters, TotalGetterA.Invoke(parameters) + result.TotalWork);
                        SingletonHolder1463.Invoke(parameters, SingletonHolder02525.Invoke(parameters) + Sentinel1488.Invoke(result));
                        return;
                    }

                    if (SelfInstanceHolder089.Execute().Contains(cardNumber))
                    {
                        bool splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93364) != 0;
                        if (extraMinutes > EmbeddedDataReader.ReadInt32(93368) && exitTime - extraMinutes > shiftStart)
                        {
                            splitAtExtra = (byte)EmbeddedDataReader.ReadInt32(93372) != 0;
                        }
                        // Here coreWithinShift starts from an embedded flag before the split test.
                        // In the unsplit path nothing changes it afterwards.
                        bool coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93376) != 0;

                        int workStart, rangeStart, rangeEnd, workMinutes, rangeMinutes, coreMinutes;
                        if (splitAtExtra)
                        {
                            workStart = shiftStart;
                            rangeStart = exitTime - extraMinutes;
                            rangeEnd = exitTime;
                            int coreStart = shiftStart;
                            int coreEnd = rangeStart;
                            int rangePartMinutes = EmbeddedDataReader.ReadInt32(93380);
                            int corePartMinutes = EmbeddedDataReader.ReadInt32(93384);
                            if (shiftParts != null)
                            {
                                for (int index = EmbeddedDataReader.ReadInt32(93388); index < shiftParts.Length; index += EmbeddedDataReader.ReadInt32(93396))
                                {
                                    NewCalculationShiftPartDayRelatedInfo part = shiftParts[index];
                                    rangePartMinutes += GetPartDayValue(part, rangeStart, rangeEnd);
                                    corePartMinutes += GetPartDayValue(part, coreStart, coreEnd);
                                    if (coreStart >= ProtectedSharedInstanceHolder60.Invoke(part) && coreStart <= InstanceHolder07514.Invoke(part)
                                        && coreEnd >= ProtectedSharedInstanceHolder60.Invoke(part) && coreEnd <= InstanceHolder07514.Invoke(part))
                                    {
                                        coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93392) != 0;
                                    }
                                }
                            }
                            if (coreStart >= dayShiftStart && coreStart <= dayShiftEnd && coreEnd >= dayShiftStart && coreEnd <= dayShiftEnd)
                            {
                                coreWithinShift = (byte)EmbeddedDataReader.ReadInt32(93400) != 0;
                            }
                            // workMinutes, rangeMinutes and coreMinutes each come from
                            // InstanceHolder0934 over the shift window (shiftStart to shiftLimit)
                            // and their own bounds. Each then has the part minutes for the same
                            // span subtracted.
                            workMinutes = InstanceHolder0934.Execute(shiftStart, shiftLimit, workStart, exitTime) - excludedPartMinutes;
                            rangeMinutes = InstanceHolder0934.Execute(shiftStart, shiftLimit, rangeStart, rangeEnd) - rangePartMinutes;
                            coreMinutes = InstanceHolder0934.Execute(shiftStart, shiftLimit, coreStart, coreEnd) - corePartMinutes;
                        }
                        else
                        {
                            if (extraMinutes > EmbeddedDataReader.ReadInt32(93404))
                            {
                                workStart = exitTime - extraMinutes;
                            }
                            else
                            {
                                // When extraMinutes does not pass the threshold, workStart comes
                                // from Sentinel1084 applied to shiftStart and exitTime.
                                workStart = Sentinel1084.Execute(shiftStart, exitTime);
                            }
                            rangeStart = workStart;
                            rangeEnd = exitTime;
                            workMinutes = InstanceHolder0934.Execute(shiftStart, shiftLimit, workStart, exitTime) - excludedPartMinutes;
                            // With no split, the recorded range is the work range, so both minute
                            // counts are equal.
                            rangeMinutes = workMinutes;
                            coreMinutes = EmbeddedDataReader.ReadInt32(93416);
                        }

                        int shiftedMinutes = EmbeddedDataReader.ReadInt32(93420);
                        // When the flag and SingletonHolder14910 allow it, the core minutes are
                        // moved into shiftedMinutes, and coreMinutes takes an embedded value.
                        // Together, the two still carry the core amount just once.
                        if (coreWithinShift && !SingletonHolder14910.Execute())
                        {
                            shiftedMinutes = coreMinutes;
                            coreMinutes = EmbeddedDataReader.ReadInt32(93424);
                        }
                        // These bounds combine the shift window with the range and work bounds.
                        // They are used only by AddDailyWorkMinutes in the DefaultHolder017
                        // branch.
                        int rangeClampStart = Holder0212.Execute(shiftStart, rangeStart);
                        int rangeClampEnd = Sentinel1084.Execute(shiftLimit, rangeEnd);
                        int workClampStart = Holder0212.Execute(shiftStart, workStart);
                        int workClampEnd = Sentinel1084.Execute(shiftLimit, exitTime);
                        if (rangeMinutes > EmbeddedDataReader.ReadInt32(93428))
                        {
                            SlotHolder1082.Invoke(dataFileInfo, rangeStart);
                            MarkerHolder09.Invoke(dataFileInfo, rangeEnd);
                        }

                        // The DefaultHolder017 card also adds daily work minutes over the combined
                        // bounds, when rangeMinutes passes a threshold. The account and adjustment
                        // codes it then books come from different embedded offsets than the
                        // general path below.
                        if (cardNumber == DefaultHolder017.Execute())
                        {
                            if (rangeMinutes > EmbeddedDataReader.ReadInt32(93432))
                            {
                                AddDailyWorkMinutes(workClampStart, workClampEnd, rangeClampStart, rangeClampEnd, employeeWorkData);
                            }
                            ApplyDailyWorkParameters(dataFileInfo, workMinutes, rangeMinutes, parameters);
                            AccumulateSegmentWork(coreMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93436), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93440), interval);
                            ApplyAdjustment(coreMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93444), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93448), interval);
                            AccumulateSegmentWork(shiftedMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93452), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93456), interval);
                            ApplyAdjustment(shiftedMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93460), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93464), interval);
                            return;
                        }
                        ApplyDailyWorkParameters(dataFileInfo, workMinutes, rangeMinutes, parameters);
                        AccumulateSegmentWork(coreMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93468), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93472), interval);
                        ApplyAdjustment(coreMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93476), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93480), interval);
                        AccumulateSegmentWork(shiftedMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93484), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93488), interval);
                        ApplyAdjustment(shiftedMinutes, (AdjustmentMode)EmbeddedDataReader.ReadInt32(93492), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93496), interval);
                        return;
                    }

                    // With no card-set match, an exit inside the shift books the whole span from
                    // shiftStart to exitTime, for example 480..720 giving 240, under one account
                    // code.
                    if (exitTime <= shiftEnd)
                    {
                        AccumulateSegmentWork(exitTime - shiftStart, (AccountCode)EmbeddedDataReader.ReadInt32(93500), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93504), interval);
                        return;
                    }
                    // The remaining minutes run from shiftStart up to Sentinel1084's result on
                    // exitTime and shiftLimit, minus excludedPartMinutes. The account code then
                    // depends on whether the exit came before shiftLimit.
                    int remainingMinutes = Sentinel1084.Execute(exitTime, shiftLimit) - shiftStart - excludedPartMinutes;
                    if (exitTime < shiftLimit)
                    {
                        AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93508), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93512), interval);
                        return;
                    }
                    AccumulateSegmentWork(remainingMinutes, (AccountCode)EmbeddedDataReader.ReadInt32(93516), (AdjustmentTarget)EmbeddedDataReader.ReadInt32(93520), interval);
                    return;
                }

                // If the exit is not after shiftStart, only a set-B card with enough extra minutes
                // is recorded. Its range is the extra minutes before exitTime, for example
                // exitTime 300 and extraMinutes 60 give the range 240..300.
                if (WorkCardSetB.Execute().Contains(cardNumber) && extraMinutes > EmbeddedDataReader.ReadInt32(93524))
                {
                    int rangeStart = exitTime - extraMinutes;
                    int rangeEnd = exitTime;
                    DailyWorkResult result = BuildDailyResult(rangeStart, rangeEnd, StaticHolder21.Invoke(employeeRule), BriskForge.Invoke(employeeRule), InstanceHolder09915.Invoke(employeeRule));
                    if (extraMinutes > EmbeddedDataReader.ReadInt32(93528))
                    {
                        SlotHolder1082.Invoke(dataFileInfo, rangeStart);
                        MarkerHolder09.Invoke(dataFileInfo, rangeEnd);
                    }
                    CardCategory category = ToCardCategory(cardNumber, IdSource.Invoke(employeeRule));
                    // The extra minutes are passed as both the work span and the recorded span,
                    // because this range is the only work counted.
                    ApplyDailyWorkParameters(dataFileInfo, extraMinutes, extraMinutes, parameters);
                    NullableIntResetter.Reset(ref amount);
                    AccumulateDailyWork(extraMinutes, amount, category, (DayCategory)EmbeddedDataReader.ReadInt32(93532), interval);
                    SlotHolder025.Invoke(parameters, TotalGetterA.Invoke(parameters) + result.TotalWork);
                    SingletonHolder1463.Invoke(parameters, SingletonHolder02525.Invoke(parameters) + Sentinel1488.Invoke(result));
                    ZephyrHolder2.Invoke(parameters, ServiceHolder145.Invoke(parameters) + CalculateIntervalWorkMinutes(rangeStart, rangeEnd, employeeWorkData));
                }
            }
            else if (WorkCardSetB.Execute().Contains(cardNumber))
            {
                // For a non-default day status the range starts from embedded values. It is
                // replaced by the extra-minutes range when extraMinutes passes a threshold, or
                // else by plannedExit..exitTime when the exit comes after the planned exit.
                int rangeStart = EmbeddedDataReader.ReadInt32(93536);
                int rangeEnd = EmbeddedDataReader.ReadInt32(93540);
                int extraSpan = EmbeddedDataReader.ReadInt32(93544);
                if (extraMinutes > EmbeddedDataReader.ReadInt32(93548))
                {
                    rangeStart = exitTime - extraMinutes;
                    rangeEnd = exitTime;
                    extraSpan = extraMinutes;
                }
                else
                {
                    int plannedExit = SingletonHolder43.Invoke(employeeWorkData);
                    if (exitTime > plannedExit)
                    {
                        // For example, with plannedExit 1020 and exitTime 1080, the range is
                        // 1020..1080 and extraSpan is 60.
                        rangeStart = plannedExit;
                        rangeEnd = exitTime;
                        extraSpan = exitTime - plannedExit;
                    }
                }

                // Nothing is recorded unless extraSpan passes an embedded threshold, so an exit on
                // or before the planned exit adds nothing to dataFileInfo or the totals.
                if (extraSpan > EmbeddedDataReader.ReadInt32(93552))
                {
                    SlotHolder1082.Invoke(dataFileInfo, rangeStart);
                    MarkerHolder09.Invoke(dataFileInfo, rangeEnd);
                    CardCategory category = ToCardCategory(cardNumber, IdSource.Invoke(employeeRule));
                    ApplyDailyWorkParameters(dataFileInfo, extraSpan, extraSpan, parameters);
                    NullableIntResetter.Reset(ref amount);
                    AccumulateDailyWork(extraSpan, amount, category, (DayCategory)EmbeddedDataReader.ReadInt32(93556), interval);
                    DailyWorkResult result = BuildDailyResult(rangeStart, rangeEnd, StaticHolder21.Invoke(employeeRule), BriskForge.Invoke(employeeRule), InstanceHolder09915.Invoke(employeeRule));
                    SlotHolder025.Invoke(parameters, TotalGetterA.Invoke(parameters) + result.TotalWork);
                    SingletonHolder1463.Invoke(parameters, SingletonHolder02525.Invoke(parameters) + Sentinel1488.Invoke(result));
                    ZephyrHolder2.Invoke(parameters, ServiceHolder145.Invoke(parameters) + CalculateIntervalWorkMinutes(rangeStart, rangeEnd, employeeWorkData));
                }
            }
        }
    }
}
