/*
 * Holds one employee's attendance inputs for a date interval and turns a single day of them into a
 * MorMamTimeData. The inputs are identity data, per-day records, yearly and monthly parameter
 * records, branch config and yearly specs. ExtractFromWorkData finds the day in DailyInformation
 * and the matching month in ParamFileMonthlyInInterval, so both must be set first, along with
 * Employee. HospitalProductivity must also be set when WorkLocation has value 1 and the
 * productivity type is NormalWorkingHours. SetYearSpec must run before either GetEmpYearSpec
 * overload, and HasError and GetAllErrors collect the error statuses of the daily records.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataEmployeeWorkInfo
    {
        private NewWorkDataEmployeeInfo mEmployee;
        private NewHospitalProductivity mHospitalProductivity;
        private NewWorkDataEmployeeOtherInfo mEmployeeOtherInfo;
        /// <summary>
        /// Stays null until SetYearSpec runs; both GetEmpYearSpec overloads read it directly and
        /// would throw on null.
        /// </summary>
        private NewEmpYearSpecStandardFormat[] mYearSpec;
        private NewWorkDataDayRelatedInfo[] mWorkData;
        private NewWorkDataDateInfo mDateInfoInInterval;
        private NewWorkDataParamFileYearly[] mParamFileYearly;
        private NewWorkDataParamFileMonthly[] mParamFileMonthly;
        private NewWorkDataParamFileYearly mParamFileYearlyEndDate;
        private NewWorkDataParamFileMonthly mParamFileMonthlyEndDate;
        private NewWorkDataBranchConfig mBranchConfig;


        /// <summary>
        /// Reads through Employee, so it throws NullReferenceException while Employee is unset.
        /// </summary>
        public long EmployeeNumber => Employee.EmployeeNumber;


        public NewWorkDataEmployeeInfo Employee
        {
            get { return mEmployee; }
            set { mEmployee = value; }
        }

        public NewHospitalProductivity HospitalProductivity
        {
            get { return mHospitalProductivity; }
            set { mHospitalProductivity = value; }
        }

        public NewWorkDataEmployeeOtherInfo EmployeeOtherInfo
        {
            get { return mEmployeeOtherInfo; }
            set { mEmployeeOtherInfo = value; }
        }

        public NewWorkDataDayRelatedInfo[] DailyInformation
        {
            get { return mWorkData; }
            set { mWorkData = value; }
        }

        public NewWorkDataDateInfo DateInfo
        {
            get { return mDateInfoInInterval; }
            set { mDateInfoInInterval = value; }
        }

        /// <summary>
        /// Null and empty input both become an empty array, so later lookups return null or an
        /// empty list instead of failing. ToArray copies the items, so later changes to the
        /// caller's list are not seen here.
        /// </summary>
        public void SetYearSpec(List<NewEmpYearSpecStandardFormat> empYearSpecs)
        {
            if (empYearSpecs != null && empYearSpecs.Any())
                mYearSpec = empYearSpecs.ToArray();
            else
                mYearSpec = new NewEmpYearSpecStandardFormat[0];
        }

        /// <summary>
        /// Start year and month must match exactly, so a spec starting in month 3 is not found when
        /// asking for month 4 of the same year; null when nothing matches, first match when several
        /// do.
        /// </summary>
        public NewEmpYearSpecStandardFormat GetEmpYearSpec(int specCode, int year, int month)
        {
            return mYearSpec.FirstOrDefault(spec => spec.SpecCode == specCode &&
                                                    spec.StartYear == year &&
                                                    spec.StartMonth == month);

        }

        /// <summary>
        /// Returns specs of every code that start exactly in that year and month, or an empty list.
        /// </summary>
        public List<NewEmpYearSpecStandardFormat> GetEmpYearSpec(int year, int month)
        {
            return mYearSpec.Where(spec => spec.StartYear == year &&
                                           spec.StartMonth == month).ToList();

        }

        public NewWorkDataParamFileYearly[] ParamFileYearlyInInterval
        {
            get { return mParamFileYearly; }
            set { mParamFileYearly = value; }
        }

        public NewWorkDataParamFileMonthly[] ParamFileMonthlyInInterval
        {
            get { return mParamFileMonthly; }
            set { mParamFileMonthly = value; }
        }

        public NewWorkDataParamFileYearly ParamFileYearlyInEndDate
        {
            get { return mParamFileYearlyEndDate; }
            set { mParamFileYearlyEndDate = value; }
        }

        public NewWorkDataParamFileMonthly ParamFileMonthlyInEndDate
        {
            get { return mParamFileMonthlyEndDate; }
            set { mParamFileMonthlyEndDate = value; }
        }

        public NewWorkDataBranchConfig SystemBranchConfig
        {
            get { return mBranchConfig; }
            set { mBranchConfig = value; }
        }

        public MorMamTimeData ExtractFromWorkData(PersianDateTime persianDateTime)
        {
            MorMamTimeData it = null;
            // First throws InvalidOperationException when no daily record has this date, so the
            // interval must cover the requested day.
            var logDataForCurrDay = DailyInformation.First(day => day.PersianDate == persianDateTime);

            // Holidays return before the error check and the monthly lookup, so a holiday with
            // errors does not throw and needs no monthly record.
            if (logDataForCurrDay.IsHoliday())
            {
                var dailyRestTimeInf = new MorMamTimeData();
                dailyRestTimeInf.HaveMamWork = false;
                return dailyRestTimeInf;
            }

            if (logDataForCurrDay.HasError())
            {
                // Only the day's first error status is reported, with the date appended to the
                // message.
                throw new DalnoroApplicationException(logDataForCurrDay.ErrorStatuses.First(), "For Date: " + persianDateTime.ToString());
            }

            // Matched on the date's year and month; if that month has no parameter record, First
            // throws.
            var parameterFileMonthlyForCurDay = ParamFileMonthlyInInterval.First(paramFile => paramFile.Year == persianDateTime.Year
                                                                                            && paramFile.Month == persianDateTime.Month);

            MorMamTimeData workInf = new MorMamTimeData();
            workInf.WorkLocation = Employee.WorkLocation;
            workInf.EmploymentType = Employee.EmploymentType;
            workInf.IsAttendanceExempt = Employee.IsAttendanceExempt;

            // it and workInf refer to the same object, so fields set through either name end up in
            // the returned result.
            it = workInf;

            // Attendance-exempt employees get only location, employment type and the exemption
            // flag; every other field keeps its default.
            if (!Employee.IsAttendanceExempt)
            {
                it.DayStatus = logDataForCurrDay.DayStatus.GetValueOrDefault();
                it.EmployeeWorkProgramType = Employee.EmployeeWorkProgramType;
                it.EmployeeGroup = Employee.EmployeeGroup;
                it.JobCategory = Employee.JobCategory;
                it.MamWorkHrs = logDataForCurrDay.WorkProgramData.MamWorkHrs;
                it.AvailableOvertimeDuration = Employee.AvailableOvertimeDuration;
                it.ShiftPeriodsStatus = parameterFileMonthlyForCurDay.ShiftPeriodsStatus;
                it.MissionPeriodsStatus = parameterFileMonthlyForCurDay.MissionPeriodsStatus;
                // The monthly CoefficientOvertime value fills all three coefficients: work, shift
                // and overtime.
                it.WorkCoefficient = parameterFileMonthlyForCurDay.CoefficientOvertime;
                it.ShiftCoefficient = parameterFileMonthlyForCurDay.CoefficientOvertime;
                it.OverTimeCoefficient = parameterFileMonthlyForCurDay.CoefficientOvertime;

                // For this location value, the MamWorkHrs copied from the day's work program is
                // replaced by a value chosen from the monthly productivity type. Any type other
                // than the two cases leaves i at 0, so MamWorkHrs becomes 0.
                if ((int)Employee.WorkLocation == 1)
                {
                    int i = 0;
                    switch (parameterFileMonthlyForCurDay.HospitalProductivityType)
                    {
                        case HospitalProductivityEnumeration.NormalWorkingHours:
                            i = HospitalProductivity.MamWorkHrs;
                            break;
                        case HospitalProductivityEnumeration.ShiftHours:
                            i = Employee.MamShiftWorkHrs;
                            break;
                    }
                    it.MamWorkHrs = i;
                }

                // Mission fields are filled only when the day has hourly mission data; otherwise
                // they keep their defaults.
                if (logDataForCurrDay.SingleHourlyMissionData != null)
                {
                    workInf.HourlyMissionMamHrs = logDataForCurrDay.SingleHourlyMissionData.MorningPeriodDuration;
                    workInf.HourlyMissionMamEarlyHrs = logDataForCurrDay.SingleHourlyMissionData.ComeMissionBeforeStart;
                    workInf.HourlyMissionMamOverTimeHrs = logDataForCurrDay.SingleHourlyMissionData.ComeMissionAfterEnd;
                    workInf.HourlyMissionEveningHrs = logDataForCurrDay.SingleHourlyMissionData.EveningPeriodDuration;
                    workInf.HourlyMissionCategory = logDataForCurrDay.SingleHourlyMissionData.SchMissionType;
                }

                if (logDataForCurrDay.WorkDuration != null)
                {
                    // Morning-period durations are cast to int, while the evening and night values
                    // that follow are copied as they are.
                    workInf.WorkedMamWorkHrs = (int)logDataForCurrDay.WorkDuration.WorkDurationMorningPeriod;
                    workInf.WorkedMamShiftWorkHrs = (int)logDataForCurrDay.WorkDuration.ShiftDurationMorningPeriod;
                    workInf.WorkedMamOverTimeHrs = (int)logDataForCurrDay.WorkDuration.OverTimeDurationMorningPeriod;
                    workInf.DayNotInWorkProgramMamOverTimeHrs = (int)logDataForCurrDay.WorkDuration.OverTimeNotInWorkProgramDurationMorningPeriod;
                    workInf.WorkedEveningWorkHrs = logDataForCurrDay.WorkDuration.WorkDurationEveningPeriod;
                    workInf.WorkedEveningShiftWorkHrs = logDataForCurrDay.WorkDuration.ShiftDurationEveningPeriod;
                    workInf.WorkedEveningOverTimeHrs = logDataForCurrDay.WorkDuration.OverTimeDurationEveningPeriod;
                    workInf.DayNotInWorkProgramEveningOverTimeHrs = logDataForCurrDay.WorkDuration.OverTimeNotInWorkProgramDurationEveningPeriod;
                    workInf.WorkedNightWorkHrs = logDataForCurrDay.WorkDuration.WorkDurationNightPeriod;
                    workInf.WorkedNightOverTimeHrs = logDataForCurrDay.WorkDuration.OverTimeDurationNightPeriod;
                }
            }
            return it;
        }

        public bool HasError()
        {
            // False when DailyInformation is null; otherwise true as soon as any day reports an
            // error.
            return DailyInformation != null && (DailyInformation != null && DailyInformation.Any(day => day.HasError()));
        }

        public OperationResultStatus[] GetAllErrors()
        {
            // Returns null, not an empty array, when there is no error, so callers must check for
            // null. Days with null or empty ErrorStatuses are skipped, and the remaining statuses
            // are concatenated in day order.
            if (HasError())
            {
                if (DailyInformation != null && DailyInformation.Any())
                    return DailyInformation.Where(day => day.ErrorStatuses != null && day.ErrorStatuses.Any()).
                                            SelectMany(day => day.ErrorStatuses).ToArray();

            }

            return null;

        }

    }
}
