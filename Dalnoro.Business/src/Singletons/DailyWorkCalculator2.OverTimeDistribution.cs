/*
 * Turns a day's interval data into deduction, overtime, daily-work and monthly-payable figures by
 * changing the DTOs passed in. Only BuildOverTimeTotals and GetOverTimeInfos return a value.
 * GetOverTimeInfos picks the overtime entries for an interval, BuildOverTimeTotals splits the
 * interval's overlap with them into private and public minutes, and DistributeOverTime adds either
 * the non-private remainder or the public total to the interval's BackDeduction.
 * AccumulateDailyWork and ApplyAdjustmentKind also add into the same
 * CalculationDailyWorkParameterTemp, so repeated calls for one interval add up rather than
 * overwrite. AdjustFinalWorkParameter moves minutes between a final daily-work total and its
 * negative transaction, and ApplyMonthlyWorkData builds the monthly payable total.
 */
using System;
using Dalnoro.Data;
using Dalnoro.Common;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.ExternalResouces;
using System.Collections.Concurrent;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// برای انجام عملیات های مشخص شده برای هر وضعیت کاری خاص
        /// لازم است که تشدید و تخفیف این وضعیت کاری جهت درج در جدول نتیجه محاسبات محاسبه گردد
        /// </summary>
        private static void AccumulateDailyWork(int backDeductionPercent, DayType dayType, CalculationSharedDto.CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            // Only two day-type values, both read from embedded data, add the percent; any other
            // day type leaves the interval untouched. The value is added, not assigned, so a
            // second call for the same interval adds it again.
            if ((int)dayType == EmbeddedDataReader.ReadInt32(104628) || (int)dayType == EmbeddedDataReader.ReadInt32(104632))
            {
                CalculationSharedDto.CalculationDailyWorkParameterTemp dailyWorkParameter = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;
                dailyWorkParameter.BackDeduction += backDeductionPercent;
            }
        }

        /// <summary>
        /// این گونه مبنا برای انجام عملیات های مشخص شده برای هر وضعیت کاری خاص
        /// لازم است که تشدید و تخفیف این وضعیت کاری جهت درج در جدول نتیجه محاسبات محاسبه گردد
        /// </summary>
        private static void DistributeOverTime(int fromHour, int toHour, DayType dayType, CalculationSharedDto.CalculationOverTimeInfo[] calculationOverTimeInfoArray, CalculationSharedDto.CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            // The duration is plain subtraction, so it is in whatever unit fromHour and toHour
            // use, and it is zero or negative when toHour is not after fromHour.
            var overTimeDuration = toHour - fromHour;
            // With entries present, the split totals decide the deduction. With a null or empty
            // array, only the whole interval can be deducted, and only for the second pair of day
            // types.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(calculationOverTimeInfoArray))
            {
                //i.e.Separated Private And Public Overtime Details
                var separatedOverTimeDetails = BuildOverTimeTotals(fromHour, toHour, calculationOverTimeInfoArray);
                // For these two day types the private-category overlap is excused. For example, an
                // interval of 120 with 30 private minutes leaves 90 to add to BackDeduction.
                if ((int)dayType == EmbeddedDataReader.ReadInt32(104636) || (int)dayType == EmbeddedDataReader.ReadInt32(104640))
                {
                    overTimeDuration -= separatedOverTimeDetails.WorkOrOvertimeDurationDetailsPrivate;

                    // This guard keeps a private overlap that equals or exceeds the interval from
                    // adding a zero or negative deduction.
                    if (overTimeDuration > 0)
                    {
                        var dailyWorkParameter = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        dailyWorkParameter.BackDeduction += overTimeDuration;
                    }
                }
                else
                {
                    // Any other day type adds just the public-category overlap, whatever the
                    // interval length, and the private part is ignored.
                    var dailyWorkParameter1 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                    dailyWorkParameter1.BackDeduction += separatedOverTimeDetails.WorkOrOvertimeDurationDetailsPublic;
                }
            }
            else if ((int)dayType == EmbeddedDataReader.ReadInt32(104648) || (int)dayType == EmbeddedDataReader.ReadInt32(104652))
            {
                // With no entries, the whole interval duration is added for these two day types;
                // any other day type adds nothing.
                var dailyWorkParameter = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                dailyWorkParameter.BackDeduction += overTimeDuration;
            }
        }

        /// <summary>
        /// با استفاده از متغیر ورودی باز و بسته بودن محدوده برای کارکرد مثبت قادر به صدور وضعیت حضور تغییر یافته خواهیم بود
        /// </summary>
        private static void AdjustFinalWorkParameter(CalculationSharedDto.CalculationDailyWorkParameterFinal dailyWorkParameterFinal, int requiredMinutesForFinalDaiyWork, bool applyChangeInOpenRange)
        {
            // Every branch only moves minutes between FinalDaiyWork and NegativeTransaction, so
            // their sum is the same before and after the call.
            if (!applyChangeInOpenRange)
            {
                // In the closed range the result is pulled toward requiredMinutesForFinalDaiyWork:
                // it is topped up from NegativeTransaction when short and trimmed into it when
                // over.
                if (dailyWorkParameterFinal.FinalDaiyWork < requiredMinutesForFinalDaiyWork)
                {
                    // When NegativeTransaction is not positive there is nothing to borrow, and a
                    // shortfall stays as it is.
                    if (dailyWorkParameterFinal.NegativeTransaction > EConstant.ZERO_NUMBER)
                    {
                        var finalDailyWorkDeficit = requiredMinutesForFinalDaiyWork - dailyWorkParameterFinal.FinalDaiyWork;

                        // Example: FinalDaiyWork 400 and required 480 give a deficit of 80. A
                        // NegativeTransaction of 50 is used up, giving 450 and 0, while 120 fills
                        // the deficit exactly, giving 480 and 40.
                        if (dailyWorkParameterFinal.NegativeTransaction <= finalDailyWorkDeficit)
                        {
                            //کارکرد روزانه بعد از تصمیم مدیریتی
                            dailyWorkParameterFinal.FinalDaiyWork = dailyWorkParameterFinal.FinalDaiyWork + dailyWorkParameterFinal.NegativeTransaction;
                            //کارکرد منفی برای محاسبه کسر کار صفر میگردد
                            dailyWorkParameterFinal.NegativeTransaction = 0;
                        }
                        else
                        {
                            //کارکرد روزانه بعد از تصمیم مدیریتی
                            dailyWorkParameterFinal.FinalDaiyWork = dailyWorkParameterFinal.FinalDaiyWork + finalDailyWorkDeficit;
                            //کارکرد منفی برای محاسبه کسر کار کاهش می یابد
                            dailyWorkParameterFinal.NegativeTransaction = dailyWorkParameterFinal.NegativeTransaction - finalDailyWorkDeficit;
                        }
                    }
                }
                else
                {
                    // Example: FinalDaiyWork 500 against a required 480 gives an excess of 20, so
                    // the work becomes exactly 480 and NegativeTransaction grows by 20. When the
                    // two are equal the excess is zero and nothing changes.
                    var extraDailyWorkOverRequired = dailyWorkParameterFinal.FinalDaiyWork - requiredMinutesForFinalDaiyWork;

                    dailyWorkParameterFinal.FinalDaiyWork = dailyWorkParameterFinal.FinalDaiyWork - extraDailyWorkOverRequired;
                    dailyWorkParameterFinal.NegativeTransaction = dailyWorkParameterFinal.NegativeTransaction + extraDailyWorkOverRequired;
                }
            }
            else
            {
                // In the open range, requiredMinutesForFinalDaiyWork is a cap on how much is
                // moved, not a target. With a cap of 60, a NegativeTransaction of 40 moves all 40,
                // while 100 moves 60 and leaves 40.
                if (dailyWorkParameterFinal.NegativeTransaction <= requiredMinutesForFinalDaiyWork)
                {
                    dailyWorkParameterFinal.FinalDaiyWork = dailyWorkParameterFinal.FinalDaiyWork + dailyWorkParameterFinal.NegativeTransaction;
                    //کارکرد منفی برای محاسبه کسر کار صفر میگردد
                    dailyWorkParameterFinal.NegativeTransaction = 0;

                    // Returning here keeps the capped transfer below from also running after
                    // NegativeTransaction has been zeroed.
                    return;
                }

                dailyWorkParameterFinal.FinalDaiyWork = dailyWorkParameterFinal.FinalDaiyWork + requiredMinutesForFinalDaiyWork;
                dailyWorkParameterFinal.NegativeTransaction = dailyWorkParameterFinal.NegativeTransaction - requiredMinutesForFinalDaiyWork;
            }
        }

        /// <summary>
        /// برای تنظیم آماده سازی مبنای کارکرد برای پرداخت
        /// </summary>
        private static void ApplyMonthlyWorkData(CalculationSharedDto.CalculationEmployeeWorkData calculationEmployeeWorkData, bool isContractEndingOrder)
        {
            // The monthly parameter object is changed in place, and the results are read from it
            // afterwards rather than returned.
            var calculationMonthlyWorkParameter = calculationEmployeeWorkData.CalculationMonthlyWorkParameter;

            var jobCategory = calculationEmployeeWorkData.JobCategory;

            // The calculation starts from the worked minutes, so any earlier value of the final
            // field is discarded on every call.
            calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration = calculationMonthlyWorkParameter.CalculatedWorkedMinutes;

            // Weekly holidays, transferred contract minutes and any carried-over remainder are
            // added only for one job category or one contract type, both read from embedded data.
            if (jobCategory == EmbeddedDataReader.ReadInt32(104668) ||
                ((int)calculationEmployeeWorkData.EmpContract.EContractTypeFinalAbstraction == EmbeddedDataReader.ReadInt32(104672)))
            {
                calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration = calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration + calculationMonthlyWorkParameter.WeeklyHolidayMinute;
                calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration = calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration + calculationEmployeeWorkData.EmpContract.TransferredWorkMinutes;

                // The relation for one embedded-data category may be missing; in that case no
                // remainder is added.
                var employeeStandardHourCategoryRelationInMonth = calculationEmployeeWorkData.EmployeeStandardHourCategoryRelationInMonth(EmbeddedDataReader.ReadInt32(104676));

                if (employeeStandardHourCategoryRelationInMonth != null)
                {
                    calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration = calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration + employeeStandardHourCategoryRelationInMonth.RemainderTransfered;
                }
            }

            // The cap runs before the payable total is computed, so TotalPayableMonthlyWork uses
            // the capped figure. Example: a final value of 10000 against a maximum of 9600 becomes
            // 9600, with ExcessMonthlyWork 400.
            if (isContractEndingOrder == true)
            {
                var maximumMonthlyWorkMinutes = calculationEmployeeWorkData.MaximumMonthlyWorkMinutes;

                if (calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration > maximumMonthlyWorkMinutes)
                {
                    var excessMonthlyWork = calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration - maximumMonthlyWorkMinutes;

                    calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration = maximumMonthlyWorkMinutes;
                    calculationMonthlyWorkParameter.ExcessMonthlyWork = excessMonthlyWork;
                }
                else
                {
                    // At or below the maximum, ExcessMonthlyWork is set to an embedded-data value.
                    // When the order is not contract-ending, ExcessMonthlyWork keeps whatever it
                    // held before.
                    calculationMonthlyWorkParameter.ExcessMonthlyWork = EmbeddedDataReader.ReadInt32(104680);
                }
            }

            // Public overtime is added on top of the possibly capped final figure and is not
            // itself limited by the maximum.
            calculationMonthlyWorkParameter.TotalPayableMonthlyWork = calculationMonthlyWorkParameter.FinalCalculatedMonthlyWorkInSpecifiedDuration + calculationMonthlyWorkParameter.OverTimePublic;
        }

        /// <summary>
        /// جهت واکشی اطلاعات کارکرد و اوقات اضافی مشروط از بازه داخلی روزانه
        /// شروع و پایان تعریف شده
        /// </summary>
        private static OverTimeTotals BuildOverTimeTotals(int fromTime, int toTime, CalculationSharedDto.CalculationOverTimeInfo[] calculationOverTimeInfoArray)
        {
            // Both totals start at zero, so a null array yields a result with both parts zero.
            var workOrOvertimeDurationDetailPublic = 0;
            var workOrOvertimeDurationDetailPrivate = 0;

            if (calculationOverTimeInfoArray != null)
            {
                foreach (CalculationSharedDto.CalculationOverTimeInfo overTimeInfo in calculationOverTimeInfoArray)
                {
                    // Each entry counts toward exactly one total, chosen by its
                    // StandardHourCategoryIsPrivate flag. The amount for each entry is what
                    // PartInTotalMinute returns for the requested interval and the entry's own
                    // FromTime and ToTime, summed over all entries.
                    if (overTimeInfo.StandardHourCategoryIsPrivate)
                    {
                        workOrOvertimeDurationDetailPrivate += fromTime.PartInTotalMinute(toTime, overTimeInfo.FromTime, overTimeInfo.ToTime);
                    }
                    else
                    {
                        workOrOvertimeDurationDetailPublic += fromTime.PartInTotalMinute(toTime, overTimeInfo.FromTime, overTimeInfo.ToTime);
                    }
                }
            }

            return new OverTimeTotals()
            {
                WorkOrOvertimeDurationDetailsPublic = workOrOvertimeDurationDetailPublic,
                WorkOrOvertimeDurationDetailsPrivate = workOrOvertimeDurationDetailPrivate
            };
        }

        /// <summary>
        /// Picks the overtime entries for an interval by precedence: the interval's own not-present
        /// shift, else the preceding working-situation interval's not-present shift, else the
        /// default held in CalculationOverTimeInfoArrayHolder.
        /// </summary>
        private static CalculationSharedDto.CalculationOverTimeInfo[] GetOverTimeInfos(CalculationSharedDto.CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            var calculationOverTimeInfoArray = CalculationOverTimeInfoArrayHolder.OverTimeInfos;

            if (calculationDayRelatedDataInInterval.CalculationEmployeeNotPresentShift != null)
            {
                calculationOverTimeInfoArray = calculationDayRelatedDataInInterval.CalculationEmployeeNotPresentShift;
            }
            else if (calculationDayRelatedDataInInterval.PreWorkingSituationProcessInterval != null)
            {
                // A preceding interval whose shift is null falls back to the default rather than
                // looking any further back.
                if (calculationDayRelatedDataInInterval.PreWorkingSituationProcessInterval.CalculationEmployeeNotPresentShift != null)
                {
                    calculationOverTimeInfoArray = calculationDayRelatedDataInInterval.PreWorkingSituationProcessInterval.CalculationEmployeeNotPresentShift;
                }
            }

            return calculationOverTimeInfoArray;
        }

        /// <summary>
        /// Adds presentDuration to one of six duration totals, chosen by adjustment kind and by
        /// whether calculationMode is 0 (first mode) or equals an embedded-data value (second
        /// mode). Any other kind or mode leaves the interval unchanged.
        /// </summary>
        private static void ApplyAdjustmentKind(int presentDuration, AdjustmentKind adjustmentKind, CalculationMode2 calculationMode, CalculationSharedDto.CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval)
        {
            switch (adjustmentKind)
            {
                case AdjustmentKind.Daytime:
                    if (calculationMode == 0)
                    {
                        var calculationDailyWorkParameterTemp01 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp01.DaytimeFirstModeDuration = calculationDailyWorkParameterTemp01.DaytimeFirstModeDuration + presentDuration;

                        // The day counter grows only for a positive duration, so a zero or
                        // negative amount still changes the duration total but does not count as a
                        // day.
                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp02 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp02.DaytimeFirstModeDays = (byte)(calculationDailyWorkParameterTemp02.DaytimeFirstModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    else if ((int)calculationMode == EmbeddedDataReader.ReadInt32(104700))
                    {
                        var calculationDailyWorkParameterTemp11 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp11.DaytimeSecondModeDuration = calculationDailyWorkParameterTemp11.DaytimeSecondModeDuration + presentDuration;

                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp12 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp12.DaytimeSecondModeDays = (byte)(calculationDailyWorkParameterTemp12.DaytimeSecondModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    break;

                // Extended follows the same pattern as Daytime, with its own embedded-data value
                // for the second mode and its own duration and day fields.
                case AdjustmentKind.Extended:
                    if (calculationMode == 0)
                    {
                        var calculationDailyWorkParameterTemp21 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp21.ExtendedFirstModeDuration = calculationDailyWorkParameterTemp21.ExtendedFirstModeDuration + presentDuration;

                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp22 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp22.ExtendedFirstModeDays = (byte)(calculationDailyWorkParameterTemp22.ExtendedFirstModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    else if ((int)calculationMode == EmbeddedDataReader.ReadInt32(104720))
                    {
                        var calculationDailyWorkParameterTemp31 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp31.ExtendedSecondModeDuration = calculationDailyWorkParameterTemp31.ExtendedSecondModeDuration + presentDuration;

                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp32 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp32.ExtendedSecondModeDays = (byte)(calculationDailyWorkParameterTemp32.ExtendedSecondModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    break;

                // Premium repeats the same pattern once more, again with a separate embedded-data
                // value selecting the second mode.
                case AdjustmentKind.Premium:
                    if (calculationMode == 0)
                    {
                        var calculationDailyWorkParameterTemp41 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp41.PremiumFirstModeDuration = calculationDailyWorkParameterTemp41.PremiumFirstModeDuration + presentDuration;

                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp42 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp42.PremiumFirstModeDays = (byte)(calculationDailyWorkParameterTemp42.PremiumFirstModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    else if ((int)calculationMode == EmbeddedDataReader.ReadInt32(104740))
                    {
                        var calculationDailyWorkParameterTemp51 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                        calculationDailyWorkParameterTemp51.PremiumSecondModeDuration = calculationDailyWorkParameterTemp51.PremiumSecondModeDuration + presentDuration;

                        if (presentDuration > EConstant.ZERO_NUMBER)
                        {
                            var calculationDailyWorkParameterTemp52 = calculationDayRelatedDataInInterval.CalculationDailyWorkParameterTemp;

                            calculationDailyWorkParameterTemp52.PremiumSecondModeDays = (byte)(calculationDailyWorkParameterTemp52.PremiumSecondModeDays + EConstant.ONE_NUMBER);
                        }
                    }
                    break;

                // Adjustment kinds without a case add nothing to the interval.
                default:
                    break;
            }
        }
    }
}
