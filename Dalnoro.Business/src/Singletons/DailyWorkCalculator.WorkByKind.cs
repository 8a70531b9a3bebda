/*
 * Adds up overtime minutes and work-day counts for a calculation day, and balances or caps those
 * amounts against daily and monthly limits. For a day, GetOverTimeInfos picks its overtime entries
 * and BuildOverTimeSummary splits their lengths by the shift-violation flag. AddOverTimeInInterval
 * and AddDailyWorkByKind then add minutes to the temporary daily work parameter reached through
 * CalculationHelper, while AccumulateSegmentWork routes minutes into regular, night or holiday
 * fields. SpreadWorkOverRange moves amounts between a parameter's temporary and final values
 * against a total, and ApplyMonthlyWorkRules builds and caps the monthly value. The methods are
 * static and keep no state of their own, and their comparison values and thresholds are read from
 * EmbeddedDataReader rather than written as literals.
 */
using System;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        #region [ DailyCalculateManager ]

        /// <summary>
        /// Adds the given minutes to the temporary daily work parameter, but only when the overtime
        /// kind matches one of two kinds read from embedded data; any other kind leaves the day
        /// unchanged. The add is a read through GetCalculationDailyWorkParameterTemp followed by a
        /// write through SetNewCalculationDailyWorkParameterTemp, so a negative argument lowers the
        /// stored amount.
        /// </summary>
        private static void AddDailyWorkByKind(int calculatedOvertimeWithoutShiftViolation
            , CalculationKind overtimeTypeWithoutShiftViolation
            , NewCalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            if ((int)overtimeTypeWithoutShiftViolation == EmbeddedDataReader.ReadInt32(96612)
                || (int)overtimeTypeWithoutShiftViolation == EmbeddedDataReader.ReadInt32(96616))
            {
                // The parameter object is fetched first because both the getter and the setter
                // below act on it.
                var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                CalculationHelper.SetNewCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp,
                    CalculationHelper.GetCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp)
                    + calculatedOvertimeWithoutShiftViolation);
            }
        }

        /// <summary>
        /// Adds one overtime range to the day's temporary daily work parameter, taking into account
        /// the day's recorded overtime entries. For example, ovcHourID 600 and ovcMinuteID 720 give
        /// a raw length of 120. With entries present, the amount added depends on the kind, as
        /// traced below. With no entries, the raw length is added only for two embedded kinds.
        /// </summary>
        private static void AddOverTimeInInterval(int ovcHourID, int ovcMinuteID, CalculationKind overtimeType
            , NewCalculationOverTimeInfo[] dayOverTimes
            , NewCalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            // The length is the second id minus the first, so the caller must pass ids where the
            // second is not below the first, or the result is negative.
            var totalOvertimeLenghtInMinute = ovcMinuteID - ovcHourID;

            if (dayOverTimes.IsCollectionNotNullOrEmpty())
            {
                // The summary is built only when entries exist. The branches below then use either
                // its flagged or its unflagged total.
                var intersectingOvertimeWithShiftViolationValue = BuildOverTimeSummary(ovcHourID, ovcMinuteID, dayOverTimes);

                // For these two kinds, time from entries without the shift-violation flag is
                // removed from the raw length. Example: a raw length of 120 with 30 such minutes
                // leaves 90, which is added if it is above the embedded threshold.
                if ((int)overtimeType == EmbeddedDataReader.ReadInt32(96620) || (int)overtimeType == EmbeddedDataReader.ReadInt32(96624))
                {
                    totalOvertimeLenghtInMinute -= intersectingOvertimeWithShiftViolationValue.CalculatedOvertimeWithoutShiftViolation;

                    // The threshold check stops a zero or negative remainder, produced when
                    // unflagged entries cover the whole range, from reducing the stored amount.
                    if (totalOvertimeLenghtInMinute > EmbeddedDataReader.ReadInt32(96628))
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        CalculationHelper.SetNewCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp,
                            CalculationHelper.GetCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp)
                            + totalOvertimeLenghtInMinute);
                    }
                }
                else
                {
                    // For every other kind, only the flagged total from the summary is added, not
                    // the raw length.
                    var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                    CalculationHelper.SetNewCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp,
                        CalculationHelper.GetCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp)
                        + intersectingOvertimeWithShiftViolationValue.CalculatedOvertimeNormal);
                }
            }
            else if ((int)overtimeType == EmbeddedDataReader.ReadInt32(96632) || (int)overtimeType == EmbeddedDataReader.ReadInt32(96636))
            {
                var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                CalculationHelper.SetNewCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp,
                    CalculationHelper.GetCalculationDailyWorkParameterTemp(dailyWorkParameterIntervalTemp)
                    + totalOvertimeLenghtInMinute);
            }
        }

        /// <summary>
        /// محاسبه مجموع اضافه کاری با احتساب تخلف شیفت
        /// </summary>
        /// <param name="ovcHourID"></param>
        /// <param name="ovcMinuteID"></param>
        /// <param name="dayOverTimes"></param>
        /// <returns></returns>
        private static IntervalSpan
            BuildOverTimeSummary(int ovcHourID, int ovcMinuteID
            , NewCalculationOverTimeInfo[] dayOverTimes)
        {
            // Both totals start from embedded values rather than zero. Each entry adds to exactly
            // one total: entries with IsIncludeShiftViolation go into CalculatedOvertimeNormal,
            // and the rest go into CalculatedOvertimeWithoutShiftViolation. Each addition is the
            // length that Utility.GetOverTimeIntersectionLenghtBasedOnCurrentActivity returns for
            // the range and the entry's start hour and minute ids. A null array leaves both totals
            // at their starting values.
            int calculatedOvertimeNormal = EmbeddedDataReader.ReadInt32(96668);
            int calculatedOvertimeWithoutShiftViolation = EmbeddedDataReader.ReadInt32(96672);

            if (dayOverTimes != null)
            {
                foreach (var individualOverTime in dayOverTimes)
                {
                    if (individualOverTime.IsIncludeShiftViolation)
                    {
                        calculatedOvertimeNormal += Utility.GetOverTimeIntersectionLenghtBasedOnCurrentActivity(ovcHourID, ovcMinuteID
                            , individualOverTime.OverTimeActivityStartHourId, individualOverTime.OverTimeActivityStartMinuteId);
                    }
                    else
                    {
                        calculatedOvertimeWithoutShiftViolation += Utility.GetOverTimeIntersectionLenghtBasedOnCurrentActivity(ovcHourID, ovcMinuteID
                            , individualOverTime.OverTimeActivityStartHourId, individualOverTime.OverTimeActivityStartMinuteId);
                    }
                }
            }

            // A new IntervalSpan is returned on each call, so callers do not share summary
            // objects.
            var result = new IntervalSpan();
            result.CalculatedOvertimeNormal = calculatedOvertimeNormal;
            result.CalculatedOvertimeWithoutShiftViolation = calculatedOvertimeWithoutShiftViolation;
            return result;
        }

        /// <summary>
        /// محاسبه میزان اضافه کاری روزانه طی مدت زمان ثبت اضافه کاری
        /// به ازای هر کارکرد در هر روز
        /// </summary>
        /// <param name="calculationDayRelatedDataInInterval"></param>
        /// <returns></returns>
        private static NewCalculationOverTimeInfo[] GetOverTimeInfos
            (NewCalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            // Starts from the shared default array in OverTimeInfoArrayHolder. The day's own
            // CalculationOverTimeInfo wins whenever it is non-null, even if it is empty. The
            // LeaveToDaily data is consulted only when the day's own array is null. When neither
            // source is set, the default array is returned.
            NewCalculationOverTimeInfo[] dayOverTimes = OverTimeInfoArrayHolder.OverTimeInfos;

            if (calculationDayRelatedDataInInterval.CalculationOverTimeInfo != null)
            {
                dayOverTimes = calculationDayRelatedDataInInterval.CalculationOverTimeInfo;
            }
            else if (calculationDayRelatedDataInInterval.LeaveToDaily != null)
            {
                if (calculationDayRelatedDataInInterval.LeaveToDaily.CalculationOverTimeInfo != null)
                {
                    dayOverTimes = calculationDayRelatedDataInInterval.LeaveToDaily.CalculationOverTimeInfo;
                }
            }
            return dayOverTimes;
        }

        /// <summary>
        /// Adds minutes to the field chosen by account code and target. A target of zero selects
        /// the base field (for example RegularMinutes). A target equal to the embedded value for
        /// that code selects the Extra field (for example RegularExtraMinutes). Any other target,
        /// or an account code without a case, changes nothing. When the minutes exceed an embedded
        /// threshold, the matching day count is also raised by an embedded step.
        /// </summary>
        private static void AccumulateSegmentWork(int calculatedOvertimeWithoutShiftViolation
            , AccountCode parameter
            , AdjustmentTarget target
            , NewCalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            switch (parameter)
            {
                case AccountCode.Regular:
                    if (target == 0)
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.RegularMinutes =
                            dailyWorkParameterIntervalTemp.RegularMinutes + calculatedOvertimeWithoutShiftViolation;

                        // The day count goes up once per call with enough minutes, not once per
                        // minute. It is stored as a byte, so the sum is truncated to fit that
                        // type.
                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96688))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            // The parameter is fetched again through CreateDailyWorkParameterTemp
                            // before the count update, with the same day data as the minutes
                            // update above.
                            dailyWorkParameterIntervalTemp1.RegularDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.RegularDayCount + EmbeddedDataReader.ReadInt32(96692));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96684))
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.RegularExtraMinutes =
                            dailyWorkParameterIntervalTemp.RegularExtraMinutes + calculatedOvertimeWithoutShiftViolation;

                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96696))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            dailyWorkParameterIntervalTemp1.RegularExtraDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.RegularExtraDayCount + EmbeddedDataReader.ReadInt32(96700));
                        }
                    }
                    break;

                // Night follows the same pattern as Regular, but uses the night fields and its own
                // embedded target, threshold and step offsets.
                case AccountCode.Night:
                    if (target == 0)
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.NightMinutes =
                            dailyWorkParameterIntervalTemp.NightMinutes + calculatedOvertimeWithoutShiftViolation;

                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96708))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            dailyWorkParameterIntervalTemp1.NightDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.NightDayCount + EmbeddedDataReader.ReadInt32(96712));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96704))
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.NightExtraMinutes =
                            dailyWorkParameterIntervalTemp.NightExtraMinutes + calculatedOvertimeWithoutShiftViolation;

                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96716))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            dailyWorkParameterIntervalTemp1.NightExtraDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.NightExtraDayCount + EmbeddedDataReader.ReadInt32(96720));
                        }
                    }
                    break;

                // Holiday follows the same pattern, with holiday fields and its own embedded
                // offsets. Each case keeps separate offsets, so changing one case's threshold does
                // not affect the others.
                case AccountCode.Holiday:
                    if (target == 0)
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.HolidayMinutes =
                            dailyWorkParameterIntervalTemp.HolidayMinutes + calculatedOvertimeWithoutShiftViolation;

                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96728))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            dailyWorkParameterIntervalTemp1.HolidayDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.HolidayDayCount + EmbeddedDataReader.ReadInt32(96732));
                        }
                    }
                    else if ((int)target == EmbeddedDataReader.ReadInt32(96724))
                    {
                        var dailyWorkParameterIntervalTemp = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                        dailyWorkParameterIntervalTemp.HolidayExtraMinutes =
                            dailyWorkParameterIntervalTemp.HolidayExtraMinutes + calculatedOvertimeWithoutShiftViolation;

                        if (calculatedOvertimeWithoutShiftViolation > EmbeddedDataReader.ReadInt32(96736))
                        {
                            var dailyWorkParameterIntervalTemp1 = CalculationHelper.CreateDailyWorkParameterTemp(calculationDayRelatedDataInInterval);

                            dailyWorkParameterIntervalTemp1.HolidayExtraDayCount =
                                (byte)(dailyWorkParameterIntervalTemp1.HolidayExtraDayCount + EmbeddedDataReader.ReadInt32(96740));
                        }
                    }
                    break;
            }
        }

        #endregion [ DailyCalculateManager ]

        #region [ DailyCalculate ]

        /// <summary>
        /// Moves an amount between CalculationDailyWorkParameterTempValue and
        /// CalculationDailyWorkParameterFinal so that Final is balanced against
        /// totalParameterValue. When IsIncrease is false, Final is topped up toward the total from
        /// Temp, or trimmed down to it. When IsIncrease is true, at most totalParameterValue is
        /// moved from Temp into Final. Except where Temp is reset to an embedded value, the sum of
        /// Final and Temp stays the same.
        /// </summary>
        private static void SpreadWorkOverRange(NewCalculationDailyWorkParameterFinal messageOneParameter, int totalParameterValue, bool IsIncrease)
        {
            //افزودن زمان به مقدار کل
            if (IsIncrease == false)
            {
                if ((int)messageOneParameter.CalculationDailyWorkParameterFinal < totalParameterValue)
                {
                    if ((int)messageOneParameter.CalculationDailyWorkParameterTempValue > EmbeddedDataReader.ReadInt32(96640))
                    {
                        // The gap is how far Final sits below the total. Example: total 480 and
                        // Final 400 give a gap of 80.
                        var valueToAddToTotal = (totalParameterValue - (int)messageOneParameter.CalculationDailyWorkParameterFinal);

                        // If Temp fits in the gap, all of it moves into Final. Otherwise only the
                        // gap moves: with Temp 100 and gap 80, Final becomes 480 and Temp becomes
                        // 20.
                        if ((int)messageOneParameter.CalculationDailyWorkParameterTempValue <= valueToAddToTotal)
                        {
                            messageOneParameter.CalculationDailyWorkParameterFinal =
                                (int)messageOneParameter.CalculationDailyWorkParameterFinal + (int)messageOneParameter.CalculationDailyWorkParameterTempValue;
                            messageOneParameter.CalculationDailyWorkParameterTempValue = EmbeddedDataReader.ReadInt32(96644);
                        }
                        else
                        {
                            messageOneParameter.CalculationDailyWorkParameterFinal =
                                    (int)messageOneParameter.CalculationDailyWorkParameterFinal + valueToAddToTotal;
                            messageOneParameter.CalculationDailyWorkParameterTempValue =
                                (int)messageOneParameter.CalculationDailyWorkParameterTempValue -
                                valueToAddToTotal;
                        }
                    }
                }
                else
                {
                    // Final is at or above the total here, and the excess is pushed back into
                    // Temp. Example: Final 500 and total 480 give an excess of 20, so Final
                    // becomes 480 and Temp rises by 20. When Final equals the total, the excess is
                    // 0 and nothing changes.
                    var newCalculationDailyWorkParameterTempValueTemp = (int)messageOneParameter.CalculationDailyWorkParameterFinal - totalParameterValue;
                    messageOneParameter.CalculationDailyWorkParameterFinal = (int)messageOneParameter.CalculationDailyWorkParameterFinal - newCalculationDailyWorkParameterTempValueTemp;

                    messageOneParameter.CalculationDailyWorkParameterTempValue = (int)messageOneParameter.CalculationDailyWorkParameterTempValue + newCalculationDailyWorkParameterTempValueTemp;
                }
            }
            else
            {
                // The total acts as a cap on the amount moved, not as a target for Final. Example:
                // Temp 300 and total 120 add 120 to Final and leave 180 in Temp. With Temp 90, all
                // 90 moves and Temp is reset to the embedded value.
                if ((int)messageOneParameter.CalculationDailyWorkParameterTempValue <= totalParameterValue)
                {
                    messageOneParameter.CalculationDailyWorkParameterFinal = (int)messageOneParameter.CalculationDailyWorkParameterFinal + ((int)messageOneParameter.CalculationDailyWorkParameterTempValue);
                    messageOneParameter.CalculationDailyWorkParameterTempValue = EmbeddedDataReader.ReadInt32(96648);
                }
                else
                {
                    messageOneParameter.CalculationDailyWorkParameterFinal
                        = (int)messageOneParameter.CalculationDailyWorkParameterFinal + totalParameterValue;
                    messageOneParameter.CalculationDailyWorkParameterTempValue =
                         (int)messageOneParameter.CalculationDailyWorkParameterTempValue - totalParameterValue;

                }
            }
        }

        #endregion [ DailyCalculate ]

        #region [ MonthlyCalculate ]

        /// <summary>
        /// محاسبه میزان اضافه کاری به همراه مرخصی و ماموریت
        /// </summary>
        /// <param name="cawdInfo"></param>
        /// <param name="calculateOvertimeInNormalState"></param>
        private static void ApplyMonthlyWorkRules(NewCalculationEmployeeWorkData cawdInfo
            , bool calculateOvertimeInNormalState)
        {
            // The monthly value is first set from the employee-selection field. On a matching day
            // it is then increased by the observed overtime hours, by the leave and mission
            // minutes, and by the year spec's ApplicationFormula when that spec exists. When
            // calculateOvertimeInNormalState is true, the value is capped at the approved monthly
            // overtime. The total is always written last, from the value and the correction field.
            var monthlyWorkParameter = CalDalnoroEntities.CalculationHelper.
                GetMonthlyWorkParameter(cawdInfo);

            var dayOfWeek = CalDalnoroEntities.CalculationHelper.GetDayOfWeek(cawdInfo);

            // This overwrites the monthly value rather than adding to it, so the additions below
            // build on the employee selection alone.
            CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameter(monthlyWorkParameter, monthlyWorkParameter.CalculationMonthlyWorkParameterEmpSelection);

            // The additions apply when the day of week matches an embedded value, or when the day
            // type matches another embedded value. Either condition alone is enough.
            if (dayOfWeek == EmbeddedDataReader.ReadInt32(96652)
                || (int)cawdInfo.LeaveTimeInfo.UncategorizedDayType == EmbeddedDataReader.ReadInt32(96656))
            {
                CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameter(monthlyWorkParameter,
                    CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter)
                    + monthlyWorkParameter.CalculationMonthlyWorkParameterObservedOvertimeHours);
                CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameter(monthlyWorkParameter,
                    CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter)
                    + cawdInfo.LeaveTimeInfo.LeaveAndMissionMinutes);

                var EmpYearSpecTemp = cawdInfo
                    .GetCalculationEmployeeWorkDataEmployeeYearSpecFormat(EmbeddedDataReader.ReadInt32(96660));//کسب اطلاعات سال حقوقی

                // A missing year spec skips only the formula amount; the hours and minutes added
                // above are kept.
                if (EmpYearSpecTemp != null)
                {
                    CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameter(monthlyWorkParameter,
                        CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter)
                        + EmpYearSpecTemp.ApplicationFormula);
                }
            }
            if (calculateOvertimeInNormalState)
            {
                var monthlyApprovedOverTime = CalcHelper.GetMonthlyApprovedOverTimeForMondayOvertimeWorkData(cawdInfo);

                // If the value exceeds the approved amount, it is cut to the approved amount and
                // the excess goes into the correction field. Example: a value of 600 with 480
                // approved leaves 480 and records a correction of 120.
                if (CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter) > monthlyApprovedOverTime)
                {
                    var remainingOvertimeForCorrection =
                       CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter)
                            - monthlyApprovedOverTime;
                    CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameter(monthlyWorkParameter, monthlyApprovedOverTime);
                    CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameterCorrectionEmpSelection(monthlyWorkParameter, remainingOvertimeForCorrection);
                }
                else
                {
                    // When the value is within the approved amount, the correction is set to an
                    // embedded value instead of the excess.
                    CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameterCorrectionEmpSelection(monthlyWorkParameter, EmbeddedDataReader.ReadInt32(96664));
                }
            }
            // The total is the monthly value plus CorrectionEmpSelection as it is read here. When
            // calculateOvertimeInNormalState is false, the correction is not set in this method,
            // so the total uses whatever the field already held.
            CalDalnoroEntities.CalculationHelper.SetNewCalculationMonthlyWorkParameterTotal(monthlyWorkParameter,
                CalDalnoroEntities.CalculationHelper.GetCalculationMonthlyWorkParameter(monthlyWorkParameter)
                + monthlyWorkParameter.CalculationMonthlyWorkParameterCorrectionEmpSelection);
        }

        #endregion [ MonthlyCalculate ]
    }
}
