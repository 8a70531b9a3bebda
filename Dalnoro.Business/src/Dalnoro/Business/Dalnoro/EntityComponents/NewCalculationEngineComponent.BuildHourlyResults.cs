/*
 * Turns per-employee calculation work data into hourly result DTOs, one per input entry and in
 * input order. Each result gets the employee fields and its errors and flags. Unless its monthly
 * status counts as a calculation failure, it also gets month-level dates and limits from the
 * entry's date interval and monthly work parameter. Outside preview mode, each result also gets
 * one day record per day header, with that day's data files and, where present, its daily work
 * parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent
    {
        /// <summary>
        /// An empty list gives an empty array. When isPreviewForMonthlyResult is true, only
        /// month-level fields are filled and DailyCalcs is never assigned here.
        /// </summary>
        static DtoNewCalculationHourlyResult[] BuildHourlyResults(List<NewCalculationHourlyEmployeeWorkData> currentEmployeeDatas, bool isPreviewForMonthlyResult)
        {
            var hourlyResultDatasList = new List<DtoNewCalculationHourlyResult>();
            foreach (var employeeEachDayCalculation in currentEmployeeDatas)
            {
                var eachDayCalculation = new DtoNewCalculationHourlyResult();
                // Only employee fields are copied here. The status test below reads
                // CalculationMonthlyStatus from this DTO, so that value must already be on it when
                // the test runs.
                eachDayCalculation.ConvertFromNewCalculationHourlyEmployeeWorkDataOnlyEmployeeFields(employeeEachDayCalculation.ToList());
                DtoNewCalculationHourlyResult hourlyResultDatas = eachDayCalculation;
                // The result is added before it is filled. Because the list holds the same object,
                // later assignments still appear in the returned array. Entries whose status is a
                // failure are returned too, with only employee fields and errors.
                hourlyResultDatasList.Add(hourlyResultDatas);

                // Errors and flags are built for every entry, failed or not, so failed results
                // still report why they failed.
                hourlyResultDatas.ErrorsAndFlags = BuildErrorsAndFlags(employeeEachDayCalculation);

                if (!KhCalculationMonthlyStatusManager.IsCalculationFailure(hourlyResultDatas.CalculationMonthlyStatus))
                {
                    // FromDate is nullable, but the next line reads .Value. If FromDate has no
                    // value there, an InvalidOperationException is thrown.
                    int? calculationRelatedDataInDate = employeeEachDayCalculation.WorkDateTimeIntervalData().FromDate;

                    // The monthly result id comes from the interval's start date through
                    // GetAppropriateDateForMonthlyCalculation, not from MonthlyCalculationStart.
                    hourlyResultDatas.IdCalculationMonthlyResult = calculationRelatedDataInDate.Value.GetAppropriateDateForMonthlyCalculation();

                    // Year and Month come from MonthlyCalculationStart converted to a Persian
                    // date. The Persian from and to dates below come from the work interval
                    // instead, so the two sources are separate.
                    hourlyResultDatas.Year = employeeEachDayCalculation.MonthlyCalculationStart().GetPersianDateTimeFromStoringData().Year;
                    hourlyResultDatas.Month = employeeEachDayCalculation.MonthlyCalculationStart().GetPersianDateTimeFromStoringData().Month;
                    hourlyResultDatas.MonthlyCalculationFromDatePersian = employeeEachDayCalculation.WorkDateTimeIntervalData().FromDatePersian;
                    // Each monthly limit is read through a fresh MonthlyWorkParameter() call. That
                    // accessor must return a non-null value for every entry that is not failed.
                    hourlyResultDatas.MinimumStartWorkTimeInMonth = employeeEachDayCalculation.MonthlyWorkParameter().MinimumStartWorkTimeInMonth;
                    hourlyResultDatas.MaximumEndWorkTimeInMonth = employeeEachDayCalculation.MonthlyWorkParameter().MaximumEndWorkTimeInMonth;
                    hourlyResultDatas.MinimumWorkTimeInMonth = employeeEachDayCalculation.MonthlyWorkParameter().MinimumWorkTimeInMonth;
                    hourlyResultDatas.MaximumWorkTimeInMonth = employeeEachDayCalculation.MonthlyWorkParameter().MaximumWorkTimeInMonth;
                    hourlyResultDatas.MonthlyCalculationToDatePersian = employeeEachDayCalculation.WorkDateTimeIntervalData().ToDatePersian;
                    hourlyResultDatas.IsFivingerdShift = employeeEachDayCalculation.IsFivingerdShift();
                    hourlyResultDatas.MinimumMinuteWorked = employeeEachDayCalculation.MonthlyWorkParameter().MinimumMinuteWorked;
                    hourlyResultDatas.LateStart = employeeEachDayCalculation.MonthlyWorkParameter().LateStart;
                    hourlyResultDatas.SplitShiftHoursInMonth = employeeEachDayCalculation.MonthlyWorkParameter().SplitShiftHoursInMonth;
                    hourlyResultDatas.OvertimeAutomation = employeeEachDayCalculation.MonthlyWorkParameter().OvertimeAutomation;
                    hourlyResultDatas.ExitIntoBossArrangment = employeeEachDayCalculation.MonthlyWorkParameter().ExitIntoBossArrangment;
                    hourlyResultDatas.TimpOffState = employeeEachDayCalculation.MonthlyWorkParameter().TimpOffState;
                    hourlyResultDatas.DeductionLackAsLeave = employeeEachDayCalculation.MonthlyWorkParameter().DeductionLackAsLeave;
                    hourlyResultDatas.RequestedLeaveInMonth = employeeEachDayCalculation.MonthlyWorkParameter().RequestedLeaveInMonth;
                    hourlyResultDatas.LackArrangementPerServiceHour = employeeEachDayCalculation.MonthlyWorkParameter().LackArrangementPerServiceHour;
                    hourlyResultDatas.WeeklyOvertimeHoursWorked = employeeEachDayCalculation.MonthlyWorkParameter().WeeklyOvertimeHoursWorked;

                    // Day-level detail is built only for full results. A preview for the monthly
                    // result stops at the month-level fields.
                    if (!isPreviewForMonthlyResult)
                    {
                        var hourlyCalculationDayDataCollection = new List<DtoNewCalculationHourlyDayData>();
                        // One day record is produced per header, in the order the headers are
                        // returned.
                        var intervalsCorrectionGotFirstNeccesaryData = employeeEachDayCalculation.GetDayHeaderInfoDays();

                        foreach (var eachDayHeader in intervalsCorrectionGotFirstNeccesaryData)
                        {
                            var dayOfWeekRelatedData = employeeEachDayCalculation.GetDayOfWeekRelatedData(eachDayHeader);

                            var newDayCalculationData = new DtoNewCalculationHourlyDayData();

                            // The day result id is the work date as a Persian short-date integer.
                            newDayCalculationData.IdCalculationDayResult =
                                dayOfWeekRelatedData.WorkPersianDate().ToShortDateInt;
                            // When MorMamInfo() is null, DayIndexOfWeek falls back to 0. Otherwise
                            // the index is narrowed to short.
                            newDayCalculationData.DayIndexOfWeek = (short)(dayOfWeekRelatedData.MorMamInfo()?.DayIndexOfWeek ?? 0);
                            newDayCalculationData.CalculationDayStatus = dayOfWeekRelatedData.CalculationDayStatus;
                            newDayCalculationData.AlreadyCalculated = dayOfWeekRelatedData.AlreadyCalculated;
                            newDayCalculationData.CalculationLog = dayOfWeekRelatedData.CalculationLogInfo();
                            newDayCalculationData.DisableDayCalculation = dayOfWeekRelatedData.DayCalculationSetting();
                            // The record is added before DataFiles and DailyCalcParameter are set.
                            // Because the list holds the same reference, those later assignments
                            // are kept.
                            hourlyCalculationDayDataCollection.Add(newDayCalculationData);

                            newDayCalculationData.DataFiles = MapCalculationDataFiles(dayOfWeekRelatedData.DataFiles());

                            // Without a work day parameter, DailyCalcParameter is left unassigned
                            // on this day record.
                            if (dayOfWeekRelatedData.WorkDayParameter() != null)
                            {
                                var dailyCalculationParameters = new DtoNewCalculationHourlyDailyWorkParameter();
                                dailyCalculationParameters.TotalMandatoryHourInDay = dayOfWeekRelatedData.WorkDayParameter().TotalMandatoryHourInDay;
                                dailyCalculationParameters.TotalNecessaryHourInDay = dayOfWeekRelatedData.WorkDayParameter().TotalNecessaryHourInDay;
                                dailyCalculationParameters.TotalAllowedLateHour = dayOfWeekRelatedData.WorkDayParameter().TotalAllowedLateHour;
                                dailyCalculationParameters.TotalAllowedEarlyHour = dayOfWeekRelatedData.WorkDayParameter().TotalAllowedEarlyHour;
                                dailyCalculationParameters.MinimumMandatoryHourInChunk = dayOfWeekRelatedData.WorkDayParameter().MinimumMandatoryHourInChunk;
                                dailyCalculationParameters.TotalGrantedOvertimeHour = dayOfWeekRelatedData.WorkDayParameter().TotalGrantedOvertimeHour;
                                dailyCalculationParameters.MessagesToShowInResult = dayOfWeekRelatedData.WorkDayParameter().MessagesToShowInResult;
                                dailyCalculationParameters.OpenedSessionDuration = dayOfWeekRelatedData.WorkDayParameter().OpenedSessionDuration;
                                dailyCalculationParameters.ClosedSessionDuration = dayOfWeekRelatedData.WorkDayParameter().ClosedSessionDuration;
                                newDayCalculationData.DailyCalcParameter = dailyCalculationParameters;
                            }
                        }

                        // Copies the day records into an array on the result. This happens even
                        // when there are no headers, giving an empty array.
                        hourlyResultDatas.DailyCalcs = hourlyCalculationDayDataCollection.ToArray();

                    }
                }
            }

            // Returns every result in input order, including failed and preview ones.
            return hourlyResultDatasList.ToArray();
        }
    }
}
