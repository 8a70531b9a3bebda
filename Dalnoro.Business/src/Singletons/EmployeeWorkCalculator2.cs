/*
 * Prepares each employee's work data for the calculation engine by running a fixed chain of static
 * steps on each record in place. PreprocessEmployeeWorkData walks the array and skips employees
 * whose health data is already preset. It hands every other record to DataProcessOnEmployee, which
 * runs day-end initialization, per-day date classification and counting, marking of recent data
 * files, and checks of the work-hour type against productivity and software type. The last step
 * counts customized-menu days and then drops the specific-info collections. All state lives on the
 * employee record, and an exception in any step stops the remaining steps for that employee only.
 */
#region

using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Singletons
{
    internal sealed class EmployeeWorkCalculator2
    {
        private readonly NewCalculationEngineConfiguration _engineConfiguration;
        public EmployeeWorkCalculator2(NewCalculationEngineConfiguration engineConfiguration)
        {
            _engineConfiguration = engineConfiguration;
        }
        /// <summary>
        /// Changes the records in place and returns the same array instance it was given. A null
        /// array throws before the loop, and a null element throws outside the try, so neither is
        /// caught here. Exceptions inside the steps are logged with the employee number and turned
        /// into the PrePreprocess error, so the next employee is still processed.
        /// </summary>
        public NewCalculationEmployeeWorkData[] PreprocessEmployeeWorkData(NewCalculationEmployeeWorkData[] data)
        {
            var res = data;
            for (var i = 0; i < res.Length; i++)
            {
                var thisEmp = res[i];
                // Records with preset health data are returned exactly as they came in.
                if (thisEmp.GetEmployeeHasHealthDataPreset()) continue;
                try
                {
                    DataProcessOnEmployee(thisEmp);
                }
                catch (Exception e)
                {
                    FileLogger.Log(e, "Error On Calculation Data Preprocess", "Employee Number" + thisEmp.GetEmployeeNumber());
                    thisEmp.SetProcessError(CalculationProcessErrors.PrePreprocess);
                }
            }
            return data;
        }
        /// <summary>
        /// CalculateEmployeeMenuRelatedData has to stay last, because it clears both specific-info
        /// collections after reading them, and any step moved after it would see null.
        /// </summary>
        private static void DataProcessOnEmployee(NewCalculationEmployeeWorkData data)
        {
            DateInitFunctions.ExecuteDayEndInitializationAndDetectVitalProperties(data);
            DateTreatment(data);
            DataFileTreatment(data);
            WorkTimeTreatment(data);
            CalculateEmployeeMenuRelatedData(data);
        }

        /// <summary>
        /// Looks at the Persian month of the employee start date and counts the days covered by at
        /// least one entry of type IndependentEmployeeWorkHourCustomizedMenu. For Worker employees
        /// with independent info, that count is added to WorkHourUpdateCode; for work type Fixed
        /// with dependent info, it is added to ShiftUpdateCode. Both branches can apply to the same
        /// record.
        /// </summary>
        private static void CalculateEmployeeMenuRelatedData(NewCalculationEmployeeWorkData data)
        {
            // The first branch tests GetEmployeeType and the second tests GetEmployeeWorkType,
            // though both compare against NewEmployeeType values.
            if (data.GetEmployeeType() == (byte)NewEmployeeType.Worker)
            {
                if (data.GetEmployeeIndependentSpecificInfo() != null && data.GetEmployeeIndependentSpecificInfo().Any())
                {
                    var initialDate = data.GetCalculationDateInfo().EmployeeStartDate;
                    var initialYear = initialDate.Year;
                    initialDate = data.GetCalculationDateInfo().EmployeeStartDate;
                    var initialMonth = initialDate.Month;
                    // The range runs from day 1 to the month's last day as given by GetMonthDays,
                    // so in the Persian calendar month 3 yields 31 days and month 12 yields 29 or
                    // 30.
                    var thisTempDay = new PersianDateTime(initialYear, initialMonth, 1);
                    var finalDatePersian = new PersianDateTime(initialYear, initialMonth,
                        PersianDateTime.GetMonthDays(initialYear, initialMonth));
                    while (thisTempDay <= finalDatePersian)
                    {
                        // Any counts a day once even when several entries overlap it, and both
                        // bounds are inclusive, so a single entry from day 10 to day 14 adds 5.
                        if (data.GetEmployeeIndependentSpecificInfo().Any(e =>
                            e.GetIndependentType() == IndependentSpecificEmployeeInfoType.
                                IndependentEmployeeWorkHourCustomizedMenu &&
                            e.GetStartDate() <= thisTempDay && thisTempDay <= e.GetEndDate()))
                        {
                            var s = data;
                            var n = data.GetWorkHourUpdateCode();
                            // The byte cast wraps in unchecked arithmetic, so a code of 255 goes
                            // back to 0.
                            s.SetWorkHourUpdateCode((byte)(n + 1));
                        }

                        thisTempDay = thisTempDay.AddDays(1);
                    }
                }
            }

            if (data.GetEmployeeWorkType() == (byte)NewEmployeeType.Fixed)
            {
                if (data.GetEmployeeDependentSpecificInfo() != null && data.GetEmployeeDependentSpecificInfo().Any())
                {
                    var initialDate = data.GetCalculationDateInfo().EmployeeStartDate;
                    var initialYear = initialDate.Year;
                    initialDate = data.GetCalculationDateInfo().EmployeeStartDate;
                    var initialMonth = initialDate.Month;
                    var thisTempDay = new PersianDateTime(initialYear, initialMonth, 1);
                    var finalDatePersian = new PersianDateTime(initialYear, initialMonth,
                        PersianDateTime.GetMonthDays(initialYear, initialMonth));
                    while (thisTempDay <= finalDatePersian)
                    {
                        // Dependent entries are filtered by the same GetIndependentType value that
                        // the worker branch uses.
                        if (data.GetEmployeeDependentSpecificInfo().Any(e =>
                            e.GetIndependentType() == IndependentSpecificEmployeeInfoType.
                                IndependentEmployeeWorkHourCustomizedMenu &&
                            e.GetStartDate() <= thisTempDay && thisTempDay <= e.GetEndDate()))
                        {
                            var s = data;
                            var n = data.GetShiftUpdateCode();
                            s.SetShiftUpdateCode((byte)(n + 1));
                        }

                        thisTempDay = thisTempDay.AddDays(1);
                    }
                }
            }
            // Both collections are cleared for every record that reaches this step, whatever its
            // type.
            data.SetEmployeeIndependentSpecificInfo(null);
            data.SetEmployeeDependentSpecificInfo(null);
        }

        /// <summary>
        /// Walks every day key in the allowable interval and flags days outside the employee's
        /// Start to End window as informative. For days inside the window, it builds the key lists,
        /// group indexes and the calendar and work-program counters on the date info. It also keeps
        /// the interval group info of the first and last days that are neither informative nor
        /// already made executive group members.
        /// </summary>
        private static void DateTreatment(NewCalculationEmployeeWorkData data)
        {
            var dateIntervalMax = data.GetDateIntervalMax();
            var dateInfo = data.GetCalculationDateInfo();
            var productiveGroupDataKeys = new List<int>();
            var healthyGroupDataKeys = new List<int>();
            NewCalculationGroupDayRelatedInfo originalProgram = null;
            NewCalculationGroupDayRelatedInfo dayProgram = null;
            // Becomes true once any in-window day is not informative, and stays false if every day
            // in the window was already flagged informative.
            var isLastModCorrectlySet = false;
            // Group indexes start at 100 and grow by DayTemplateCycle for each in-window day, so
            // with a cycle of c the first three days get 100, 100+c and 100+2c; the byte cast
            // wraps past 255.
            var dayGroupIndex = (byte)100;
            // The upper bound is exclusive, so the key equal to GetDateIntervalMax is never
            // visited.
            for (var day = StaticCalculationValues.DateAllowableIntervalMin; 
                day < dateIntervalMax; day += StaticCalculationValues.DateIncrementStep)
            {
                var thisDayData = data.GetSingleDayData(day);
                thisDayData.SetDate(day);
                // Both ends of the window are inclusive.
                if (thisDayData.GetDate() >= dateInfo.Start && thisDayData.GetDate() <= dateInfo.End)
                {
                    healthyGroupDataKeys.Add(day);
                    thisDayData.SetGroupIndex(dayGroupIndex);
                    dayGroupIndex = (byte)(dayGroupIndex + StaticCalculationValues.DayTemplateCycle);
                    // Days listed as productivity modification days go to the productive keys, and
                    // every other in-window day is the one marked as a modification day.
                    if (data.GetProductivityDataModificationDays().Contains(day))
                    {
                        productiveGroupDataKeys.Add(day);
                    }
                    else
                    {
                        thisDayData.SetIsModificationDay(true);
                    }

                    // A day may already carry the informative flag from before this loop; such a
                    // day stays in the key lists but adds nothing to the counters.
                    if (!thisDayData.IsFlagSet(CalculationProcessFlags.InformativeDayData))
                    {
                        isLastModCorrectlySet = true;
                        var daysCount = dateInfo.GetCalculableDaysCount();
                        dateInfo.SetCalculableDaysCount(daysCount + 1);

                        // Non-regular calendar days count as official holiday on a weekend or
                        // official holiday travel on a weekday, while regular days count as
                        // weekend or regular.
                        if (thisDayData.GetDayStatus() != DayStatusCalenEnumeration.RegularCalendarDay)
                        {
                            if (thisDayData.IsWeekEnd())
                            {
                                data.GetCalculationDateInfo()
                                    .IncreaseOfficialHolidayDaysCount();
                            }
                            else
                            {
                                data.GetCalculationDateInfo()
                                    .IncreaseOfficialHolidayTravelDaysCount();
                            }
                        }
                        else if (thisDayData.IsWeekEnd())
                        {
                            data.GetCalculationDateInfo()
                                .IncreaseWeekendCount();
                        }
                        else
                        {
                            data.GetCalculationDateInfo()
                                .IncreaseRegularDaysCount();
                        }

                        var employeeWorkProgramType = thisDayData.GetWorkProgramType();
                        // A null work program type falls back to the enum default through
                        // GetValueOrDefault, and it is counted as RegularMonthDay only if that
                        // default is RegularMonthDay.
                        if (employeeWorkProgramType.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.RegularMonthDay)
                        {
                            if (thisDayData.IsWeekEnd())
                            {
                                var n = data.GetCalculationDateInfo().GetMonthlyHolidayCount();
                                data.GetCalculationDateInfo().SetMonthlyHolidayCount(n + 1);
                            }
                            else
                            {
                                var n = data.GetCalculationDateInfo().GetMonthlyRegularDaysCount();
                                data.GetCalculationDateInfo().SetMonthlyRegularDaysCount(n + 1);
                            }
                        }
                        else if (thisDayData.IsWeekEnd())
                        {
                            var n = data.GetCalculationDateInfo().GetMonthlyHolidayTravelCount();
                            data.GetCalculationDateInfo().SetMonthlyHolidayTravelCount(n + 1);
                        }
                        else
                        {
                            var n = data.GetCalculationDateInfo().GetMonthlyTravelDaysCount();
                            data.GetCalculationDateInfo().SetMonthlyTravelDaysCount(n + 1);
                        }

                        // Thursdays add only to MonthlyThursdayCount and Fridays only to
                        // MonthlyThrusdayFridayCount, while other weekdays add nothing here.
                        switch (thisDayData.GetDate().DayOfWeek)
                        {
                            case DayOfWeek.Thursday:
                                {
                                    var n = data.GetCalculationDateInfo().GetMonthlyThursdayCount();
                                    data.GetCalculationDateInfo().SetMonthlyThursdayCount(n + 1);
                                    break;
                                }
                            case DayOfWeek.Friday:
                                {
                                    var n = data.GetCalculationDateInfo().GetMonthlyThrusdayFridayCount();
                                    data.GetCalculationDateInfo().SetMonthlyThrusdayFridayCount(n + 1);
                                    break;
                                }
                        }
                    }

                    var dataFiles = thisDayData.GetDataFileInfos();
                    // This check runs even for informative in-window days. An empty file array
                    // qualifies because 0 is a multiple of any cycle, while a null array never
                    // sets the flag.
                    if (!thisDayData.IsFlagSet(CalculationProcessFlags.PreformativeWorkDay) &&
                        dataFiles != null &&
                        dataFiles.Length % StaticCalculationValues.DayTemplateCycle == 0)
                    {
                        thisDayData.SetFlag(CalculationProcessFlags.PreformativeWorkDay);
                    }
                }
                else
                {
                    // Out-of-window days are only flagged: they get no group index and stay out of
                    // both key lists.
                    thisDayData.SetFlag(CalculationProcessFlags.InformativeDayData);
                }

                // originalProgram keeps the first qualifying day's group info and dayProgram ends
                // holding the last one; if no day qualifies, both stay null.
                if (thisDayData.IsFlagSet(CalculationProcessFlags.InformativeDayData) ||
                    thisDayData.IsFlagSet(CalculationProcessFlags.MadeExecutiveGroupMembers)) continue;
                if (originalProgram == null)
                {
                    originalProgram = thisDayData.GetDayIntervalGroupInfo();
                }
                dayProgram = thisDayData.GetDayIntervalGroupInfo();
            }

            // The key arrays follow the loop, so they come out in ascending key order.
            data.SetIsLastModCorrectlySet(isLastModCorrectlySet);
            data.SetProductivityIntervalGroupDataKeys(productiveGroupDataKeys.ToArray());
            data.SetExecutiveIntervalGroupDataKeys(healthyGroupDataKeys.ToArray());
            data.SetEmployeeStatusDayIntervalGroupInfo(originalProgram);
            data.SetEmployeeWorkProgramDayIntervalGroupInfo(dayProgram);
        }

        /// <summary>
        /// Marks only the data files of the latest work day whose date key is no earlier than one
        /// month before WorkDataStart. For example, a WorkDataStart on month 5 day 10 gives a
        /// cutoff of month 4 day 10, and files keyed from that date on are flagged as after start.
        /// </summary>
        private static void DataFileTreatment(NewCalculationEmployeeWorkData data)
        {
            var validFrom = data.GetCalculationDateInfo().WorkDataStart;
            validFrom = validFrom.AddMonths(-1);
            var validFromKey = validFrom.ToShortDateInt();
            // LastOrDefault takes the last entry of Works as stored, and an empty Works passes the
            // type's default value to GetSingleDayData.
            var dateLatestWorkData = data.Works.LastOrDefault();
            var dat = data.GetSingleDayData(dateLatestWorkData);
            // A day handled through a work time menu keeps its files unmarked.
            if (dat.IsFlagSet(CalculationProcessFlags.WorkTimeMenu))
            {
                return;
            }
            var dataFiles = dat.GetDataFileInfos();
            if (dataFiles == null || !dataFiles.Any())
            {
                return;
            }
            for (var i = 0; i < dataFiles.Length; i++)
            {
                var file = dataFiles[i];
                // Files before the cutoff are not reset to false; only matching files are set.
                if (file.GetFileDateKey() >= validFromKey)
                {
                    file.SetIsAfterStart(true);
                }
            }
        }

        /// <summary>
        /// Sets NoWorkTimeMenu when the work-hour type does not fit the setup. The cycle day-based
        /// unmerged type needs a productivity type other than None and the hospital software type.
        /// The week-based unmerged type is rejected under the traffic software type. It only
        /// records the error and never throws, so the caller's catch is not involved.
        /// </summary>
        private static void WorkTimeTreatment(NewCalculationEmployeeWorkData data)
        {
            // count holds the work-hour info type, not a number.
            var count = data.WorkHourInfo.Type;
            if (count == WorkHourInfoType.WorkHourCycleDayBasedUnMerged)
            {
                // The productivity check comes first, so a record that fails both checks gets a
                // single error from this return.
                if (data.GetProductivityNeeds().GetProductivityType() == HospitalProductivityEnumeration.None)
                {
                    data.SetProcessError(CalculationProcessErrors.NoWorkTimeMenu);
                    return;
                }

                if (SoftwareTypeHelper.GetSoftwareType() != SoftwareTypeEnumeration.hospital)
                {
                    data.SetProcessError(CalculationProcessErrors.NoWorkTimeMenu);
                    return;
                }
            }
            if (data.WorkHourInfo.Type == WorkHourInfoType.WorkHourWeekBasedUnMerged)
            {
                if (SoftwareTypeHelper.GetSoftwareType() == SoftwareTypeEnumeration.traffic)
                {
                    data.SetProcessError(CalculationProcessErrors.NoWorkTimeMenu);
                }
            }
        }
    }
}
