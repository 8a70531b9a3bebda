/*
 * Prepares each employee's work data in place before the calculation engine uses it.
 * PreprocessWorkData walks the array and, for each entry without ProcessErrorFlag, runs a fixed
 * sequence of static steps: Initialize, marking and tallying the days of the calculation interval,
 * invalidating traffic entries that run past the interval's last day, checking the productivity
 * type against the configured software type, and counting the days of the interval's Persian month
 * that are covered by the MorMam ranges. The steps report problems by adding to the entry's
 * ProcessErrors list. An exception in any step is caught for that employee alone, so the remaining
 * entries are still processed.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;
using System.Linq;
using Dalnoro.Common;
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
    /// <summary>
    /// Helper Class For Calculation Data Import Helper
    /// </summary>
    internal sealed class EmployeeWorkCalculator
    {
        #region Fields
        private readonly CalculationEngineConfiguration mConfig;
        #endregion

        #region Constructor
        public EmployeeWorkCalculator(CalculationEngineConfiguration config)
        {
            mConfig = config;
        }
        #endregion
       
        
        #region Methods


        #region General

        /// <summary>
        /// Returns the same array it was given, with its entries changed in place. Entries that
        /// already have ProcessErrorFlag set are skipped and left unchanged.
        /// </summary>
        public CalculationEmployeeWorkData[] PreprocessWorkData(CalculationEmployeeWorkData[] employeesWorkData)
        {
            foreach (var ewd in employeesWorkData)
            {
                if (ewd.ProcessErrorFlag)
                    continue;

                    try
                    {
                        DoActivityWithEmployee(ewd);
                    }
                    catch (System.Exception ex)
                    {
                        // The exception is not rethrown. The employee number is attached to it and
                        // the entry gets a NonBusiness error, so one failing employee does not
                        // stop the loop.
                        ex.SetMoreInfo("Error On Calculation Data Preprocess", new System.Collections.Generic.KeyValuePair<string, object>("Employee Number",ewd.EmployeeNumber.ToString()));
                        ewd.ProcessErrors.Add(CalculationProcessErrors.NonBusiness);
                    }
                }

            return employeesWorkData;
        }

        static void DoActivityWithEmployee(CalculationEmployeeWorkData employeeWorkData)
        {
            employeeWorkData.Initialize();

            // Order matters: the next step reads CalcDayIndexs, which is filled only by this call.
            SetDatesToNotInCalenderProductivityInterval(employeeWorkData);
            SetUnCalculableDayInLatePassedEmployees(employeeWorkData);
            CheckProductivityType(employeeWorkData);
            SetPurposeDay(employeeWorkData);
        }

        /// <summary>
        /// For each of the two MorMam lists, counts the days of the Persian month holding
        /// FirstOfInterval that fall inside any of the list's StartDate to EndDate ranges, with
        /// both ends inclusive, then drops both lists.
        /// </summary>
        static void SetPurposeDay(CalculationEmployeeWorkData employeeWorkData)
        {
            int intervalYear, intervalMonth;
            // The flags are compared with ==, so a count happens only when the value is exactly
            // UnknownHistory. A null or empty list adds nothing.
            if (employeeWorkData.StatisticalPeriodFlags == CalculationProcessFlags.UnknownHistory)
            {
                if (employeeWorkData.GeneralMorMamInfos != null)
                {
                    if (employeeWorkData.GeneralMorMamInfos.Any())
                    {
                        intervalYear = employeeWorkData.CalculationInterval.FirstOfInterval.Year;
                        intervalMonth = employeeWorkData.CalculationInterval.FirstOfInterval.Month;

                        // The loop covers every day of the month, from day 1 to GetMonthDays,
                        // regardless of the interval's own start and end. Any stops at the first
                        // matching range, so a day covered by several ranges still counts once.
                        // For example, in a 30-day month a single range from day 10 to day 15 adds
                        // 6.
                        var currentDay = new PersianDateTime(intervalYear, intervalMonth, 1);
                        var realIntervalEndDate = new PersianDateTime(intervalYear, intervalMonth, PersianDateTime.GetMonthDays(intervalYear, intervalMonth));
                        // Cut Unexisting Days At End Of Month Calculate
                       
                            while (currentDay <= realIntervalEndDate)
                            {
                                if (employeeWorkData.GeneralMorMamInfos.Any(i => currentDay >= i.StartDate && currentDay <= i.EndDate))
                                {
                                    // The byte counter is added to and never reset here, so any
                                    // value it held before this call is kept.
                                    employeeWorkData.UnexistDaysCutToEndMonthCalculate = (byte)(employeeWorkData.UnexistDaysCutToEndMonthCalculate + 1);
                                }
                                currentDay = currentDay.AddDays(1);
                            }

                    }
                }
            }

            // Same count as above, done for the third-party overtime ranges and stored in their
            // own counter.
            if (employeeWorkData.ThirdPartyOvertimeStatisticalPeriodFlags == CalculationProcessFlags.UnknownHistory)
            {
                if (employeeWorkData.CoThirdPartyOvertimeMorMamInfos != null)
                {
                    if (employeeWorkData.CoThirdPartyOvertimeMorMamInfos.Any())
                    {
                        intervalYear = employeeWorkData.CalculationInterval.FirstOfInterval.Year;
                        intervalMonth = employeeWorkData.CalculationInterval.FirstOfInterval.Month;

                        var currentDay = new PersianDateTime(intervalYear, intervalMonth, 1);
                        var realIntervalEndDate = new PersianDateTime(intervalYear, intervalMonth, PersianDateTime.GetMonthDays(intervalYear, intervalMonth));
                        // Cut Unexisting Days At End Of Month Calculate

                            while (currentDay <= realIntervalEndDate)
                            {
                                if (employeeWorkData.CoThirdPartyOvertimeMorMamInfos.Any(i => currentDay >= i.StartDate && currentDay <= i.EndDate))
                                {
                                    employeeWorkData.ThirdPartyUnexistDaysCutToEndMonthCalculate = (byte)(employeeWorkData.ThirdPartyUnexistDaysCutToEndMonthCalculate + 1);
                                }
                                currentDay = currentDay.AddDays(1);
                            }

                    }
                }
            }

            // Both lists are set to null whether or not they were counted, so later stages cannot
            // read them.
            employeeWorkData.GeneralMorMamInfos = null;
            employeeWorkData.CoThirdPartyOvertimeMorMamInfos = null;
        }

        /// <summary>
        /// Adds at most one error per call. A Hospital employee needs a non-default
        /// HospitalProductivity and a Hospital software type. A Health employee needs a software
        /// type other than the enum default.
        /// </summary>
        static void CheckProductivityType(CalculationEmployeeWorkData employeeWorkData)
        {
            if (employeeWorkData.EmployeeInfo.ProductivityType == ProductivityTypeEnumeration.Hospital)
            {
                if (employeeWorkData.ProductivityInfo.HospitalProductivity == default(HospitalProductivityEnumeration))
                {
                    employeeWorkData.ProcessErrors.Add(CalculationProcessErrors.HospitalProductivityNotDefined);
                    return;
                }

                if (ApplicationSettings.SoftwareType != SoftwareTypeEnumeration.Hospital)
                {
                    employeeWorkData.ProcessErrors.Add(CalculationProcessErrors.SoftwareTypeMismatch);
                    return;
                }
            }

            // A Hospital employee that passes both checks also returns here, because the Health
            // check applies only to Health.
            if (employeeWorkData.EmployeeInfo.ProductivityType != ProductivityTypeEnumeration.Health)
                return;

            if (ApplicationSettings.SoftwareType == default(SoftwareTypeEnumeration))
            {
                employeeWorkData.ProcessErrors.Add(CalculationProcessErrors.SoftwareTypeNotDefined);
            }
        }
        #endregion

        #region SetDatesToNotInCalenderProductivityInterval
        /// <summary>
        /// Marks every day slot as inside or outside the calculation interval and numbers the days
        /// that are inside. It tallies work, off, Friday and Thursday counts onto
        /// CalculationInterval for open days, and stores the day index lists, the closed state and
        /// the first and last group day info on the employee.
        /// </summary>
        static void SetDatesToNotInCalenderProductivityInterval(CalculationEmployeeWorkData employeeWorkData)
        {
            int intervalDaysCount = employeeWorkData.CalculationIntervalDaysCount;
            var calculationInterval = employeeWorkData.CalculationInterval;
            List<int> calcDayIndexs = new List<int>();
            List<int> intervalDayIndexs = new List<int>();
            CalculationGroupDayRelatedInfo closedGroupDayFirstData = null;
            CalculationGroupDayRelatedInfo closedGroupDayLastData = null;
            bool isClosed = true;
            byte dayOrder = 0;

            for (int dayIndex = 0; dayIndex < intervalDaysCount; dayIndex++)
            {
                var calDa = employeeWorkData.GetDayData(dayIndex);
                // The date is set from the index before the parameterless CurrentPersianDate reads
                // below.
                calDa.CurrentPersianDate(dayIndex);
                // Both interval bounds are inclusive. Days outside them get
                // NotInCalculationInterval instead of any tally.
                if (calDa.CurrentPersianDate() >= calculationInterval.StartDate && calDa.CurrentPersianDate() <= calculationInterval.EndDate)
                {
                    intervalDayIndexs.Add(dayIndex);
                    // DayOrder counts only days inside the interval, starting at 0. When the
                    // interval starts after slot 0, DayOrder therefore differs from dayIndex.
                    calDa.DayOrder = dayOrder;
                    dayOrder = (byte)(dayOrder + 1);

                    if (employeeWorkData.EmployeeInRolDayIndexs.Contains(dayIndex))
                    {
                        calcDayIndexs.Add(dayIndex);
                    }
                    else
                    {
                        calDa.IsNotInEmployeeRol = true;
                    }

                    // Closed days are left out of every tally below. A single open day inside the
                    // interval makes IsClosed false. If no day is open, including when no day
                    // falls in the interval, IsClosed stays true.
                    if (!calDa.HasProcessFlag(CalculationProcessFlags.CloseStatus))
                    {
                        isClosed = false;
                        // All interval counters are incremented on top of whatever values they
                        // already hold.
                        calculationInterval.CalculableDaysCount = calculationInterval.CalculableDaysCount + 1;

                        #region SetWorkProgramStatusOfDay

                        // A calendar status equal to the enum default counts as a work day and any
                        // other value as an off day. Each case is then split by IsFridayWorkDay.
                        if (calDa.DayStatusCalen == default(DayStatusCalenEnumeration))
                        {
                            if (calDa.IsFridayWorkDay)
                            {
                                calculationInterval.FridayWorkDayCount = (byte)(calculationInterval.FridayWorkDayCount + 1);
                            }
                            else
                            {
                                calculationInterval.NormalWorkDayCount = (byte)(calculationInterval.NormalWorkDayCount + 1);
                            }
                        }
                        else if (calDa.IsFridayWorkDay)
                        {
                            calculationInterval.FridayOffDayCount = (byte)(calculationInterval.FridayOffDayCount + 1);
                        }
                        else
                        {
                            calculationInterval.NormalOffDayCount = (byte)(calculationInterval.NormalOffDayCount + 1);
                        }

                        var employeeWorkProgram = calDa.DayStatusEmployeeWorkProgram;
                        // GetValueOrDefault makes a null work-program status count as the default
                        // value, so such a day is tallied as a work day.
                        if (employeeWorkProgram.GetValueOrDefault() == default(DayStatusEmployeeWorkProgramEnumeration))
                        {
                            if (calDa.IsFridayWorkDay)
                            {
                                calculationInterval.FridayWpWorkDayCount = calculationInterval.FridayWpWorkDayCount + 1;
                            }
                            else
                            {
                                calculationInterval.NormalWpWorkDayCount = calculationInterval.NormalWpWorkDayCount + 1;
                            }
                        }
                        else if (calDa.IsFridayWorkDay)
                        {
                            calculationInterval.FridayWpOffDayCount = calculationInterval.FridayWpOffDayCount + 1;
                        }
                        else
                        {
                            calculationInterval.NormalWpOffDayCount = calculationInterval.NormalWpOffDayCount + 1;
                        }

                        // Fridays and Thursdays are counted by the actual weekday, independently
                        // of IsFridayWorkDay.
                        DayOfWeek dow = calDa.CurrentPersianDate().DayOfWeek;
                        if (dow == DayOfWeek.Friday)
                        {
                            calculationInterval.FridaysCount = calculationInterval.FridaysCount + 1;
                        }
                        else if (dow == DayOfWeek.Thursday)
                        {
                            calculationInterval.ThursdaysCount = calculationInterval.ThursdaysCount + 1;
                        }

                        #endregion
                    }

                    // On an open day, an odd number of data file entries means one entry has no
                    // pair, so the day gets IncompleteTraffic. A null array is skipped.
                    if (!calDa.HasProcessFlag(CalculationProcessFlags.CloseStatus) && calDa.DataFileInfos != null && calDa.DataFileInfos.Length % 2 == 1)
                    {
                        calDa.AddProcessFlag(CalculationProcessFlags.IncompleteTraffic);
                    }
                }
                else
                {
                    calDa.AddProcessFlag(CalculationProcessFlags.NotInCalculationInterval);
                }

                // The first and last group day info come from the open days inside the interval,
                // in index order. Both stay null if there is no such day.
                if (!calDa.HasProcessFlag(CalculationProcessFlags.NotInCalculationInterval) && !calDa.HasProcessFlag(CalculationProcessFlags.CloseStatus))
                {
                    if (closedGroupDayFirstData == null)
                    {
                        closedGroupDayFirstData = calDa.GroupDayRelatedInfo;
                    }
                    closedGroupDayLastData = calDa.GroupDayRelatedInfo;
                }
            }

            employeeWorkData.IsClosed = isClosed;

            employeeWorkData.CalcDayIndexs = calcDayIndexs.ToArray();
            employeeWorkData.IntervalDayIndexs = intervalDayIndexs.ToArray();
            employeeWorkData.ClosedGroupDayDataFirstDataInStatisticalPeriod = closedGroupDayFirstData;
            employeeWorkData.ClosedGroupDayDataLastDataInStatisticalPeriod = closedGroupDayLastData;
        }
        #endregion
        #region SetUnCalculableDayInLatePassedEmployees
        /// <summary>
        /// On the last calculable day, marks as MorMam-invalid every traffic entry whose out-day
        /// reaches the day after the interval. It depends on CalcDayIndexs having been filled by
        /// the interval-marking step.
        /// </summary>
        static void SetUnCalculableDayInLatePassedEmployees(CalculationEmployeeWorkData employeeWorkData)
        {
            var dayAfterInterval = employeeWorkData.CalculationInterval.LastOfInterval;
            dayAfterInterval = dayAfterInterval.AddDays(1);
            int dayAfterIntervalNumber = dayAfterInterval.ToShortDateInt();
            // If CalcDayIndexs is empty, LastOrDefault yields 0, so the day at index 0 is the one
            // examined.
            int lastDayindex = employeeWorkData.CalcDayIndexs.LastOrDefault();
            var lastDayData = employeeWorkData.GetDayData(lastDayindex);
            // Nothing changes if that day is closed or has no data file entries.
            if (lastDayData.HasProcessFlag(CalculationProcessFlags.CloseStatus) || CollectionHelper.IsCollectionNullOrEmpty(lastDayData.DataFileInfos))
                return;

            var dataFileInfos = lastDayData.DataFileInfos;
            foreach (var dataFileInfo in dataFileInfos)
            {
                // The comparison assumes TimeTypeOutDay uses the same integer date form as
                // ToShortDateInt. An entry whose out-day is the day after the interval or later is
                // marked invalid. An entry that ends within the interval keeps its status.
                if (dataFileInfo.TimeTypeOutDay >= dayAfterIntervalNumber)
                {
                    dataFileInfo.MorMamValidStatus = false;
                }
            }
        }
        #endregion
        #endregion
    }
}
