/*
 * Updates an employee's per-day calculation results and a monthly leave balance.
 * AllocateMonthlyHours takes a day's work time and moves as much as possible of the pending
 * computational leave value into a leave bucket chosen by the adjustment mode, then returns the
 * work time left over. ApplyDailyLimits looks up the policy work, miss and over times for the
 * employee and day, stores them on the interval result, and raises an exceeded flag for each one
 * that passes its threshold. AddDailyWorkAmounts adds the same three policy values to the running
 * totals on that result, except for two day types.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Example: with a pending value of 3 and a day time of 8, the 3 goes into the bucket and 5
        /// is returned. With a pending value of 10 and a day time of 8, the pending value drops to
        /// 2, the bucket gains 8, and an embedded value is returned.
        /// </summary>
        private static int AllocateMonthlyHours(int currentDayWorkTime, AdjustmentMode leaveType,
            CalculationMonthlyWorkParameter workType)
        {
            #region AllocateMonthlyHours

            // Day times at or below this embedded threshold skip allocation and are returned
            // unchanged.
            if (currentDayWorkTime > EmbeddedDataReader.ReadInt32(104880))
            {
                // Equality takes this branch, so a pending value of 8 against a day time of 8
                // leaves 8 − 8 = 0 work time.
                if (GetComputationalLeaveValue(workType) <= currentDayWorkTime)
                {
                    currentDayWorkTime -= GetComputationalLeaveValue(workType);
                    // The pending value is reset only after this switch, so each case still reads
                    // and adds the full pending amount.
                    switch (leaveType)
                    {
                        case AdjustmentMode.Level0:
                            SetLeaveHourly1(workType, GetLeaveHourly1(workType) + GetComputationalLeaveValue(workType));
                            break;
                        case AdjustmentMode.Level1:
                            SetLeaveHourly2(workType, GetLeaveHourly2(workType) + GetComputationalLeaveValue(workType));
                            break;
                        // This mode credits the same amount to both the daily bucket and the first
                        // hourly bucket.
                        case AdjustmentMode.Level2:
                            SetLeaveDaily(workType, GetLeaveDaily(workType) + GetComputationalLeaveValue(workType));
                            SetLeaveHourly1(workType, GetLeaveHourly1(workType) + GetComputationalLeaveValue(workType));
                            break;
                        case AdjustmentMode.Level3:
                            SetSumFromNonLeavedDays(workType,
                                GetSumFromNonLeavedDays(workType) + GetComputationalLeaveValue(workType));
                            break;
                    }

                    // This runs for any mode, so a mode with no case here loses the pending amount
                    // without crediting any bucket.
                    SetComputationalLeaveValue(workType, EmbeddedDataReader.ReadInt32(104884));
                }
                else
                {
                    // The pending value is reduced before the switch. The switch adds
                    // currentDayWorkTime, which this step does not change.
                    SetComputationalLeaveValue(workType,
                        GetComputationalLeaveValue(workType) - currentDayWorkTime);
                    switch (leaveType)
                    {
                        case AdjustmentMode.Level0:
                            SetLeaveHourly1(workType, GetLeaveHourly1(workType) + currentDayWorkTime);
                            break;
                        case AdjustmentMode.Level1:
                            SetLeaveHourly2(workType, GetLeaveHourly2(workType) + currentDayWorkTime);
                            break;
                        case AdjustmentMode.Level2:
                            SetLeaveDaily(workType, GetLeaveDaily(workType) + currentDayWorkTime);
                            SetLeaveHourly1(workType, GetLeaveHourly1(workType) + currentDayWorkTime);
                            break;
                        case AdjustmentMode.Level3:
                            SetSumFromNonLeavedDays(workType, GetSumFromNonLeavedDays(workType) + currentDayWorkTime);
                            break;
                    }

                    // The whole day's time has gone to leave, so the returned time is replaced
                    // with an embedded value.
                    currentDayWorkTime = EmbeddedDataReader.ReadInt32(104888);
                }
            }

            return currentDayWorkTime;

            #endregion
        }

        /// <summary>
        /// Each of the three values is resolved from the day policy's group and day settings for
        /// this employee and day, converted by GetTime, and stored on the record from
        /// GetCalculationResultInInterval.
        /// </summary>
        private static void ApplyDailyLimits(int currentEmployeeCode, int workDayInt,
            CalculationEmployeeWorkData currentRecord)
        {
            #region ApplyDailyLimits

            //workTime
            CalculationDayRelatedDataInInterval temp = GetCalculationResultInInterval(currentRecord);
            temp.WorkTime.PolicyWorkTime = CalculationChangeValueMethod.GetTime(
                CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                    currentRecord.DayPolicy.WorkTimeGroup, currentRecord.DayPolicy.WorkTimeDay));
            // The flag is only assigned when the value is above the threshold. Otherwise it keeps
            // its earlier value, because nothing here clears it.
            if (temp.WorkTime.PolicyWorkTime > EmbeddedDataReader.ReadInt32(104892))
            {
                temp.WorkTime.IsPolicyWorkTimeExceeded = EmbeddedDataReader.ReadInt32(104896) != 0;
            }

            //missTime
            temp.WorkTime.PolicyMissTime = CalculationChangeValueMethod.GetTime(
                CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                    currentRecord.DayPolicy.MissTimeGroup, currentRecord.DayPolicy.MissTimeDay));
            if (temp.WorkTime.PolicyMissTime > EmbeddedDataReader.ReadInt32(104900))
            {
                temp.WorkTime.IsPolicyMissTimeExceeded = EmbeddedDataReader.ReadInt32(104904) != 0;
            }

            //overTime
            temp.WorkTime.PolicyOverTime = CalculationChangeValueMethod.GetTime(
                CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                    currentRecord.DayPolicy.OverTimeGroup, currentRecord.DayPolicy.OverTimeDay));
            if (temp.WorkTime.PolicyOverTime > EmbeddedDataReader.ReadInt32(104908))
            {
                temp.WorkTime.IsPolicyOverTimeExceeded = EmbeddedDataReader.ReadInt32(104912) != 0;
            }

            #endregion
        }

        /// <summary>
        /// Totals are accumulated with +=, so calling this twice for the same record counts the day
        /// twice.
        /// </summary>
        private static void AddDailyWorkAmounts(int currentEmployeeCode, int workDayInt, DayType dayType,
            CalculationEmployeeWorkData currentRecord)
        {
            #region AddDailyWorkAmounts

            CalculationDayRelatedDataInInterval temp = GetCalculationResultInInterval(currentRecord);
            // Amounts are added only when dayType equals neither of the two embedded values.
            if ((int) dayType != EmbeddedDataReader.ReadInt32(104916))
            {
                if ((int) dayType != EmbeddedDataReader.ReadInt32(104920))
                {
                    //workTime
                    temp.WorkTime.WorkTime += CalculationChangeValueMethod.GetTime(
                        CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                            currentRecord.DayPolicy.WorkTimeGroup, currentRecord.DayPolicy.WorkTimeDay));
                    //missTime
                    temp.WorkTime.MissTime += CalculationChangeValueMethod.GetTime(
                        CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                            currentRecord.DayPolicy.MissTimeGroup, currentRecord.DayPolicy.MissTimeDay));
                    //overTime
                    temp.WorkTime.OverTime += CalculationChangeValueMethod.GetTime(
                        CompanyPolicyHelper.GetValueBaseOnGroup(currentEmployeeCode, workDayInt,
                            currentRecord.DayPolicy.OverTimeGroup, currentRecord.DayPolicy.OverTimeDay));
                }
            }

            #endregion
        }
    }
}
