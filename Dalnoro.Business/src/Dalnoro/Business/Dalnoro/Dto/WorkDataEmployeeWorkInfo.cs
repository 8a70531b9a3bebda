/*
 * Holds one employee's work data over a date interval and turns the record for one chosen day into
 * a MorMamTimeData. That data covers employee details, per-day records, yearly and monthly
 * parameter files, branch config and year specs. ExtractFromWorkData finds that day's record and
 * the monthly parameter file for its year and month, then copies fields from them and from the
 * employee, the optional other-info, the end-date monthly file and the branch config onto a new
 * time data object. SetYearSpec must run before either GetEmpYearSpec overload, since both read
 * the private array it fills. HasError and GetAllErrors gather the errors stored on the daily
 * records.
 */
using System;
using System.Linq;
using MD.PersianDateTime;
using System.Collections.Generic;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataEmployeeWorkInfo
    {
        #region Constructors
        public WorkDataEmployeeWorkInfo() { }
        #endregion

        #region Properties
        /// <summary>
        /// Reads through Employee, so it throws NullReferenceException if Employee has not been
        /// set.
        /// </summary>
        public int EmployeeNumber { get { return (this.Employee.Number); } }
        public WorkDataEmployeeInfo Employee { get; set; }
        public WorkDataEmployeeOtherInfo EmployeeOtherInfo { get; set; }
        /// <summary>
        /// Filled only by SetYearSpec and null until then, so both lookups below throw if called
        /// first.
        /// </summary>
        private EmpYearSpecStandardFormat[] EmpYearSpec;
        public WorkDataDayRelatedInfo[] DailyInformation { get; set; }
        public WorkDataDateInfo DateInfo { get; set; }
        public void SetYearSpec(List<EmpYearSpecStandardFormat> empYearSpecs)
        {
            // Null or empty input becomes an empty array, so later lookups return null or an empty
            // list instead of failing; ToArray takes a copy, so later changes to the caller's list
            // are not seen.
            this.EmpYearSpec = (empYearSpecs != null && empYearSpecs.Any()) ?
                empYearSpecs.ToArray() : new EmpYearSpecStandardFormat[0];
        }
        /// <summary>
        /// Returns the first spec matching code, year and month, or null when none does; any later
        /// specs with the same keys are ignored.
        /// </summary>
        public EmpYearSpecStandardFormat GetEmpYearSpec(int specCode, int year, int month)
        {
            return (this.EmpYearSpec.FirstOrDefault(item =>
                (item.SpecCode == specCode &&
                item.EffectingYear == year &&
                item.EffectingMonth == month)));
        }
        /// <summary>
        /// Get all year specs base on year and month
        /// </summary>
        public List<EmpYearSpecStandardFormat> GetEmpYearSpec(int year, int month)
        {
            // Unlike the overload above, returns every spec for the month across all spec codes,
            // and an empty list when none match.
            return (this.EmpYearSpec.Where(item =>
                (item.EffectingYear == year &&
                item.EffectingMonth == month)).ToList());
        }
        public WorkDataParamFileYearly[] ParamFileYearlyInInterval { get; set; }
        public WorkDataParamFileMonthly[] ParamFileMonthlyInInterval { get; set; }
        public WorkDataParamFileYearly ParamFileYearlyInEndDate { get; set; }
        public WorkDataParamFileMonthly ParamFileMonthlyInEndDate { get; set; }
        public WorkDataBranchConfig SystemBranchConfig { get; set; }
        #endregion

        #region Service Methods
        /// <summary>
        /// The chosen day must exist in DailyInformation, and its year and month in
        /// ParamFileMonthlyInInterval; otherwise First throws InvalidOperationException.
        /// </summary>
        public MorMamTimeData ExtractFromWorkData(PersianDateTime persianDateTime)
        {
            // Each record's standard-format date string is converted before comparing, so the
            // match is on the date value, not the text.
            var dailyInfo = this.DailyInformation.First(item =>
                ConvertHelper.ConvertToPersianDateTime(item.PersianDateStandardFormat) == persianDateTime);
            // An expired employment returns early with the default unlimited time data, before the
            // error check and before any copying.
            if (dailyInfo.IsEmployementExpired)
            {
                var result = MorMamTimeData.CreateUnlimitedTimesByDefault();
                result.NoConstraint = (NumbericalConstants.ProgramActivityCode.Equal != 0);
                return result;
            }
            if (dailyInfo.HasError())
            {
                // Only the first stored error of the day is thrown, wrapped with a translated
                // message that includes the date.
                throw new DalnoroFullException(dailyInfo.GetAllErrors().First(), DalnoroExceptionResourceManager.Instance.GetTranslation(MyCustomConstants.InternalDto, "DateMessageForDalnoroException", persianDateTime));
            }
            // Matched on the requested day's year and month, e.g. a day in 1402/05 needs an entry
            // with ParamYear 1402 and ParamMonth 5.
            var paramFileMonthly = this.ParamFileMonthlyInInterval.First(item =>
                    item.ParamYear == persianDateTime.Year &&
                    item.ParamMonth == persianDateTime.Month);
            var timeData = MorMamTimeData.GetNew(
                 this.EmployeeNumber, this.Employee.Name);
            // Four-digit year, two-digit month and two-digit day separated by slashes.
            timeData.PersianDateString = persianDateTime.ToString("yyyy/MM/dd");
            timeData.DayCode = persianDateTime.DayOfWeek;
            timeData.DayOfMonth = persianDateTime.Day;
            //اگر جدول گزارش خروج روزانه وجود داشته باشد
            //بنابراین حالت کدبندی تمام وقت داریم
            if (!this.SystemBranchConfig.HasRuleNoDailyReport)
            {
                var dayStatus = (DayStatusEmployeeWorkProgramEnumeration?)dailyInfo.DayStatus;
                timeData.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)dayStatus;
                timeData.WorkingLevel = dailyInfo.WorkingLevel;
                timeData.EmpDailySpec = dailyInfo.EmpDailySpec;
                timeData.MonthlyTodayWorkTime = dailyInfo.MonthlyTodayWorkTime;
                timeData.LineStatusMarks = dailyInfo.LineStatusMarks;
                timeData.IsIglam = dailyInfo.IsIglam;

                if (timeData.BranchNo == NumbericalConstants.BranchCode.IsHospital)
                {
                    var projectivityAppliedToIglam = NumbericalConstants.ProgramActivityCode.IsProgramActive;
                    // Starts as active; NoFlown makes it inactive, HalfApplied uses the employee's
                    // leave type converted to a byte, and any other value leaves it active.
                    switch(paramFileMonthly.ProductivityApply)
                    {
                        case HospitalProductivityEnumeration.NoFlown:
                            projectivityAppliedToIglam = NumbericalConstants.ProgramActivityCode.IsProgramNotActive;
                            break;
                        case HospitalProductivityEnumeration.HalfApplied:
                            projectivityAppliedToIglam = EnumHelper<LeaveTypeEnumeration>.ConvertToByte(this.Employee.LeaveType);
                            break;
                    }
                    timeData.ProductivityAppliedToIglam = projectivityAppliedToIglam;
                }
            }
            // Other info is optional; when it is null these fields keep whatever GetNew set.
            if (this.EmployeeOtherInfo != null)
            {
                timeData.OverridingRuleGroupPointer = this.EmployeeOtherInfo.OverridingRuleGroupPointer;
                timeData.FirstWorkPlaceNo = this.EmployeeOtherInfo.FirstWorkPlaceNo;
                timeData.SecondWorkPlaceNo = this.EmployeeOtherInfo.SecondWorkPlaceNo;
                timeData.ThirdWorkPlaceNo = this.EmployeeOtherInfo.ThirdWorkPlaceNo;
                timeData.TelephoneFixedWorkPlace = this.EmployeeOtherInfo.TelephoneFixedWorkPlace;

            }
            // Reads the parameter file at the interval's end date, not the month file of the
            // requested day used elsewhere.
            if (this.ParamFileMonthlyInEndDate != null)
            {
                timeData.EmPrOtWeekly = this.ParamFileMonthlyInEndDate.EmPrOtWeekly;
                timeData.EmPrOtTatilRoozShifti = this.ParamFileMonthlyInEndDate.EmPrOtTatilRoozShifti;
                timeData.EmPrOTTatilRoozHagmohlatNetwork = this.ParamFileMonthlyInEndDate.EmPrOtTatilRoozHagmohlatNetwork;
            }
            // These come from the requested day's month file whatever the branch config says.
            timeData.ProductivityAppliedToSickness = paramFileMonthly.ProductivityAppliedToSickness;
            timeData.ProductivityAppliedToAccident = paramFileMonthly.ProductivityAppliedToAccident;
            timeData.ProductivityAppliedToMotherlyLeave = paramFileMonthly.ProductivityAppliedToMotherlyLeave;
            timeData.ProductivityAppliedToNursingLeave = paramFileMonthly.ProductivityAppliedToNursingLeave;
            timeData.ProductivityAppliedToFamilyCare = paramFileMonthly.ProductivityAppliedToFamilyCare;
            return (timeData);
        }

        /// <summary>
        /// False when DailyInformation is null or empty; true as soon as any day reports an error.
        /// </summary>
        public bool HasError()
        {
            return (
                this.DailyInformation != null &&
                this.DailyInformation.Any() &&
                this.DailyInformation.Any(item => item.HasError()));
        }
        public OperationResultStatus[] GetAllErrors()
        {
            if (this.HasError())
            {
                if (this.DailyInformation != null)
                {
                    if (this.DailyInformation.Any())
                    {
                        // Flattens every day's OperationResult into one array, skipping days whose
                        // list is null or empty.
                        return this.DailyInformation.Where(item =>
                            item.OperationResult != null && item.OperationResult.Any()).
                            SelectMany(item => item.OperationResult).ToArray();
                    }
                }
            }
            // Returns null rather than an empty array when there are no errors, so callers must
            // check before iterating.
            return (null);
        }
        #endregion
    }
}
