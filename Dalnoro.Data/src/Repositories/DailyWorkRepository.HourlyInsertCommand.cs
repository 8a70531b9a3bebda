/*
 * Builds the text of one insert command for a single employee and day from hourly calculation data
 * by filling the CommandInsert format template positionally. GetInsertCommand first derives three
 * placeholder objects through CalculationSharedDtoSharedHelper: per-day interval data for the
 * given day index, monthly parameters for the employee, and final daily parameters computed from
 * the per-day data. It then copies the day's interval statuses and military moral leave day counts
 * into fixed-size nullable arrays. Those array slots, the daily and monthly figures, the day
 * status and a run of integers read through EmbeddedResourceReader all become format arguments, in
 * one fixed order.
 */
using Holders;
using Dalnoro.ServiceShared.HelperAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    public partial class DailyWorkRepository : DailyWorkBaseRepository, IDailyWorkRepository
    {
        /// <summary>
        /// Returns the formatted command; indexOfDay reaches only the per-day placeholder
        /// generator, so it affects the interval columns, the day status and the daily figures but
        /// not the monthly ones.
        /// </summary>
        public string GetInsertCommand(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHourlyEmployeeWorkData employeeWorkData, int indexOfDay)
        {
            // The per-day data feeds both the interval copy below and the final daily parameters,
            // so it has to be generated before either of them.
            var dayRelatedDataInInterval =
                CalculationSharedDtoSharedHelper.GeneratePlaceHolderCalculationHourlyDayRelatedDataInInterval(
                    employeeWorkData, indexOfDay);

            // Monthly figures are built from employeeWorkData alone, so for one employee every day
            // index yields the same monthly columns.
            var monthlyWorkParameters =
                CalculationSharedDtoSharedHelper.GeneratePlaceHolderCalculationHourlyMonthlyWorkParameter(
                    employeeWorkData);

            // Built from the per-day data rather than from employeeWorkData, so these daily
            // figures describe the same day as the interval columns.
            var dailyWorkParameterFinal =
                CalculationSharedDtoSharedHelper.GeneratePlaceHolderCalculationHourlyDailyWorkParameterFinal(
                    dayRelatedDataInInterval);

            // workType is not derived from the input; it is an integer read through
            // EmbeddedResourceReader and passed unchanged into the template.
            int workType = EmbeddedResourceReader.ReadInt32(10996);
            int? employeeShift = null;

            // The shift is optional: without shift calculation information, employeeShift stays
            // null and string.Format writes that placeholder as empty text.
            if (dayRelatedDataInInterval.WorkShiftCalculationInformation != null)
            {
                employeeShift =
                    dayRelatedDataInInterval.WorkShiftCalculationInformation.EmployeeShift;
            }

            // Both arrays start with every slot null, and null slots are formatted as empty text,
            // so a day with few or no intervals still fills every interval column of the template.
            var workIntervals = new int?[EmbeddedResourceReader.ReadInt32(11000)];
            // Later, each template column takes a slot of these arrays at a read index, so every
            // such index must be smaller than the read array length, or evaluating the arguments
            // throws IndexOutOfRangeException before any string is built.
            var numberOfMilitaryMoralLeaveDays = new int?[EmbeddedResourceReader.ReadInt32(11004)];

            // The copy runs only when NumberOfIntervals is greater than the value read here;
            // otherwise both arrays stay entirely null.
            if (dayRelatedDataInInterval.NumberOfIntervals > EmbeddedResourceReader.ReadInt32(11008))
            {
                // Start, step and upper bound are all read values; the loop ends at whichever
                // limit comes first, NumberOfIntervals or that upper bound, so entries beyond the
                // bound are ignored.
                for (int i = EmbeddedResourceReader.ReadInt32(11012);
                     i < dayRelatedDataInInterval.NumberOfIntervals && i < EmbeddedResourceReader.ReadInt32(11020);
                     i += EmbeddedResourceReader.ReadInt32(11016))
                {
                    // The same index i addresses InstantaneousUserStatusList and both arrays,
                    // which keeps each interval's status aligned with its leave day count.
                    workIntervals[i] =
                        dayRelatedDataInInterval.InstantaneousUserStatusList[i].Status;

                    // The count is cast to int before it is stored in the nullable slot.
                    numberOfMilitaryMoralLeaveDays[i] =
                        (int)dayRelatedDataInInterval.InstantaneousUserStatusList[i].NumberOfMilitaryMoralLeaveDays;
                }
            }

            // The date is formatted with ToShortDateString, so the date text follows that type's
            // short date format rather than a fixed pattern.
            var currentDate = dayRelatedDataInInterval.CurrentDate;

            // Arguments match CommandInsert placeholders purely by position, so adding, removing
            // or reordering one shifts every later argument and must be mirrored in the template.
            // The interval flag is 1 exactly when the 0/1 result of comparing NumberOfIntervals
            // with one read value equals a second read value, and is cast to short. The military
            // flag works the same way on IsMilitary. DailyMissionTime is passed at two positions,
            // so both of those placeholders receive the same value.
            var result = string.Format(
                CommandInsert,
                employeeWorkData.EmployeeId,
                currentDate.ToShortDateString(),
                (short)(((dayRelatedDataInInterval.NumberOfIntervals > EmbeddedResourceReader.ReadInt32(11040)) ? 1 : 0) == EmbeddedResourceReader.ReadInt32(11044) ? 1 : 0),
                workType,
                employeeShift,
                workIntervals[EmbeddedResourceReader.ReadInt32(11060)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11068)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11076)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11084)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11092)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11100)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11108)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11116)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11124)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11132)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11140)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11148)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11156)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11164)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11172)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11180)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11188)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11196)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11204)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11212)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11220)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11228)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11236)],
                workIntervals[EmbeddedResourceReader.ReadInt32(11244)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11252)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11260)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11268)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11276)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11284)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11292)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11300)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11308)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11316)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11324)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11332)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11340)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11348)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11356)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11364)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11372)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11380)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11388)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11396)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11404)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11412)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11420)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11428)],
                numberOfMilitaryMoralLeaveDays[EmbeddedResourceReader.ReadInt32(11436)],
                EmbeddedResourceReader.ReadInt32(11444),
                EmbeddedResourceReader.ReadInt32(11452),
                dailyWorkParameterFinal.DailyMissionTime,
                dailyWorkParameterFinal.DailyOfficeMissionTime,
                dailyWorkParameterFinal.OvertimeTime,
                dailyWorkParameterFinal.WeeklyMissionTime,
                dailyWorkParameterFinal.NightlyMissionTime,
                dailyWorkParameterFinal.HourlyLeaveEmployeeTime,
                dailyWorkParameterFinal.DailyLeaveEmployeeTime,
                dailyWorkParameterFinal.MedicalHourlyLeaveEmployeeTime,
                EmbeddedResourceReader.ReadInt32(11492),
                dailyWorkParameterFinal.BloodDonationHourlyLeaveEmployeeTime,
                dailyWorkParameterFinal.PlaneCrashHourlyLeaveEmployeeTime,
                dailyWorkParameterFinal.WithoutDelayHourlyLeaveEmployeeTime,
                EmbeddedResourceReader.ReadInt32(11512),
                dailyWorkParameterFinal.WorkDay,
                dailyWorkParameterFinal.WorkDayNo,
                dailyWorkParameterFinal.WorkDayHoliday,
                dailyWorkParameterFinal.Holiday,
                dailyWorkParameterFinal.WorkDaySpareTime,
                dailyWorkParameterFinal.DurationTime,
                EmbeddedResourceReader.ReadInt32(11544),
                EmbeddedResourceReader.ReadInt32(11552),
                EmbeddedResourceReader.ReadInt32(11560),
                EmbeddedResourceReader.ReadInt32(11568),
                EmbeddedResourceReader.ReadInt32(11576),
                EmbeddedResourceReader.ReadInt32(11584),
                EmbeddedResourceReader.ReadInt32(11592),
                EmbeddedResourceReader.ReadInt32(11600),
                EmbeddedResourceReader.ReadInt32(11608),
                EmbeddedResourceReader.ReadInt32(11616),
                EmbeddedResourceReader.ReadInt32(11624),
                EmbeddedResourceReader.ReadInt32(11632),
                EmbeddedResourceReader.ReadInt32(11640),
                EmbeddedResourceReader.ReadInt32(11648),
                EmbeddedResourceReader.ReadInt32(11656),
                dayRelatedDataInInterval.DayStatus,
                EmbeddedResourceReader.ReadInt32(11668),
                EmbeddedResourceReader.ReadInt32(11676),
                EmbeddedResourceReader.ReadInt32(11684),
                EmbeddedResourceReader.ReadInt32(11692),
                EmbeddedResourceReader.ReadInt32(11700),
                EmbeddedResourceReader.ReadInt32(11708),
                (employeeWorkData.UserData.IsMilitary ? 1 : 0) == EmbeddedResourceReader.ReadInt32(11716) ? 1 : 0,
                EmbeddedResourceReader.ReadInt32(11724),
                EmbeddedResourceReader.ReadInt32(11732),
                EmbeddedResourceReader.ReadInt32(11740),
                EmbeddedResourceReader.ReadInt32(11748),
                EmbeddedResourceReader.ReadInt32(11756),
                EmbeddedResourceReader.ReadInt32(11764),
                dailyWorkParameterFinal.DailyMissionTime,
                monthlyWorkParameters.MonthlyMissionTime,
                monthlyWorkParameters.MonthlyOfficeMissionTime,
                monthlyWorkParameters.MonthlyMorningMissionTime,
                monthlyWorkParameters.MonthlyEveningMissionTime,
                monthlyWorkParameters.MonthlyHolidayOfficeMissionTime,
                monthlyWorkParameters.MonthlyLeaveTime,
                monthlyWorkParameters.MonthlyDailyLeaveTime,
                monthlyWorkParameters.MonthlyHourlyLeaveTime,
                monthlyWorkParameters.MonthlyHourlyLeaveTimeWithoutLimitation,
                monthlyWorkParameters.MonthlyOvertimeTime,
                monthlyWorkParameters.MonthlyNightlyMissionTime,
                monthlyWorkParameters.MonthlyWeeklyMissionTime,
                monthlyWorkParameters.MonthlyAllowance,
                monthlyWorkParameters.MonthlyMedicalLeaveTime,
                monthlyWorkParameters.MonthlyDutyTime,
                monthlyWorkParameters.MonthlyAbsenceTime,
                monthlyWorkParameters.MonthlyDelayTime,
                monthlyWorkParameters.MonthlyHurryTime,
                dailyWorkParameterFinal.DurationTimeRoundUp,
                EmbeddedResourceReader.ReadInt32(11852));

            // The command is only returned as text; nothing in this method runs it.
            return result;
        }
    }
}
