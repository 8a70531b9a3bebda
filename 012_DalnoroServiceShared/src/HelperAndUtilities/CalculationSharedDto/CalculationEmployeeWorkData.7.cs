using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        #region Fields (processed data & errors)

        public double CPeldavia_Prsnt
        {
            get
            {
                // 120 is the fallback whenever neither the employee nor the group supplies a
                // usable value.
                double output = 120;
                // Any employee value at or above National_Base is taken as it stands. Below that,
                // only the Production_Unit value leads to a group lookup, and every other value
                // keeps the fallback.
                if (this.Employee.CPeldavia_Prsnt >= (int)EmployeeStatus.National_Base)
                {
                    output = this.Employee.CPeldavia_Prsnt;
                }
                else if ((int)this.Employee.CPeldavia_Prsnt == (int)EmployeeStatus.Production_Unit)
                {
                    if ((int)this.Employee.EmployeeStatus == (int)DepartmentType.Production_Workshop)
                    {
                        var groupInfo = this.GroupDayRelatedInfo;
                        if (groupInfo != null)
                        {
                            // The group value replaces the fallback only when it reaches Boomi. A
                            // missing or smaller group value leaves 120.
                            if (groupInfo.CEm_kargiri_Uare >= (int)EmpKargiriAvarehType.Boomi)
                                output = groupInfo.CEm_kargiri_Uare;
                        }
                    }
                }

                return output;
            }
        }

        public int CMaxMonthOver
        {
            get
            {
                // The year-level standard can only raise the group's monthly overtime cap, never
                // lower it. For example, a group cap of 40 and a standard of 60 give 60. With no
                // standard, the group cap is used alone.
                var yearSpecGroup4Standard = getYearSpec(DalnoroDefinition.Standard4_Max_Month_Overtime);
                if (yearSpecGroup4Standard == null)
                    return this.Group.CMN_ovTime;
                return Math.Max(this.Group.CMN_ovTime, yearSpecGroup4Standard.CMN_ovTime);
            }
        }

        public int CMazadTime
        {
            get
            {
                // Residential service departments read the residential group info, and every other
                // department reads the general group info.
                var groupInfo = ((int)this.Group.DepartmentType == (int)DepartmentType.Residential_Service ? this.ResidentialGroupDayRelatedInfo : this.GroupDayRelatedInfo);
                // Only Pardisi employees take the group value. All others, and Pardisi employees
                // with no group info, keep their own employee setting. The three properties below
                // follow the same rule.
                if ((int)this.Employee.EmployeeStatus != (int)EmployeeStatus.Pardisi || groupInfo == null)
                    return this.Employee.CMazad_Time;
                return groupInfo.CMazad_Time;
            }
        }

        public int CMazadTimeR
        {
            get
            {
                var groupInfo = ((int)this.Group.DepartmentType == (int)DepartmentType.Residential_Service ? this.ResidentialGroupDayRelatedInfo : this.GroupDayRelatedInfo);
                if ((int)this.Employee.EmployeeStatus != (int)EmployeeStatus.Pardisi || groupInfo == null)
                    return this.Employee.CMazad_TimeR;
                return groupInfo.CMazad_TimeR;
            }
        }

        public int CMazadTimeRz
        {
            get
            {
                var groupInfo = ((int)this.Group.DepartmentType == (int)DepartmentType.Residential_Service ? this.ResidentialGroupDayRelatedInfo : this.GroupDayRelatedInfo);
                if ((int)this.Employee.EmployeeStatus != (int)EmployeeStatus.Pardisi || groupInfo == null)
                    return this.Employee.CMazad_TimeRz;
                return groupInfo.CMazad_TimeRz;
            }
        }

        public short CEz_Type
        {
            get
            {
                var groupInfo = ((int)this.Group.DepartmentType == (int)DepartmentType.Residential_Service ? this.ResidentialGroupDayRelatedInfo : this.GroupDayRelatedInfo);
                if ((int)this.Employee.EmployeeStatus != (int)EmployeeStatus.Pardisi || groupInfo == null)
                    return this.Employee.CEz_type;
                return groupInfo.CEz_type;
            }
        }

        #endregion

        #region Display Related

        public int CMazadTimeShowFormat
        { get { return this.CMazadTime.ToOneBasedEnum(); } }

        public int CMazadTimeRShowFormat
        { get { return this.CMazadTimeR.ToOneBasedEnum(); } }

        public int CMazadTimeRzShowFormat
        { get { return this.CMazadTimeRz.ToOneBasedEnum(); } }


        public int SpecCode1ValueShowFormat
        { get { return this.SpecCode1Value.ToOneBasedEnum(); } }

        public int SpecCode2ValueShowFormat
        { get { return this.SpecCode2Value.ToOneBasedEnum(); } }

        public int SpecCode3ValueShowFormat
        { get { return this.SpecCode3Value.ToOneBasedEnum(); } }

        public int SpecCode4ValueShowFormat
        { get { return this.SpecCode4Value.ToOneBasedEnum(); } }

        public int SpecCode5ValueShowFormat
        { get { return this.SpecCode5Value.ToOneBasedEnum(); } }

        public int SpecCode6ValueShowFormat
        { get { return this.SpecCode6Value.ToOneBasedEnum(); } }

        public int SpecCode7ValueShowFormat
        { get { return this.SpecCode7Value.ToOneBasedEnum(); } }

        public int SpecCode8ValueShowFormat
        { get { return this.SpecCode8Value.ToOneBasedEnum(); } }

        public int SpecCode9ValueShowFormat
        { get { return this.SpecCode9Value.ToOneBasedEnum(); } }

        public int SpecCode10ValueShowFormat
        { get { return this.SpecCode10Value.ToOneBasedEnum(); } }

        #endregion

        #region Fields (System Level)

        public int RemianKardexAtEndDateDayCount
        {
            get
            {
                // Without a kardex end date there is nothing remaining, so the count is 0.
                if (this.KardexEndDate == null)
                    return 0;
                // Integer division drops partial days. For example, 1000 remaining minutes at 480
                // minutes a day give 2 days.
                return this.KardexRemainingTimeMinutes / this.NormalWorkMinutesADay;
            }
        }

        public bool HasDataFile
        {
            get
            {
                // Unassigned employees report false without looking at the day data.
                if (this.IsUnassignedToData)
                    return false;
                // True as soon as one day carries at least one data file. A null array and an
                // empty array both count as no file.
                return this.dayDataInInterval.All(x => x.DataFileInfoArray == null || x.DataFileInfoArray.Length == 0) == false ? true : false;
            }
        }

        public bool HasMorMam
        {
            get
            {
                if (this.IsUnassignedToData)
                    return false;
                // True as soon as one day has a non-null MorMamInfo.
                return this.dayDataInInterval.All(x => x.MorMamInfo == null) == false ? true : false;
            }
        }

        public bool HasEmployeeLevelError
        { get { return employeeErrors.IsCollectionNotNullOrEmpty(); } }

        public bool HasDayRelatedError
        {
            get
            {
                // A missing day list counts as no day errors rather than failing.
                if (this.dayDataInInterval != null)
                {
                    return this.dayDataInInterval.Any(x => x.HasDayError);
                }
                else
                {
                    return false;
                }
            }
        }

        public bool HasError
        { get { return this.HasEmployeeLevelError || this.HasDayRelatedError; } }

        /// <summary>
        /// Errors are appended in call order, and duplicates are kept.
        /// </summary>
        public void AddError(CalculationProcessErrors processError)
        {
            this.employeeErrors.Add(processError);
        }

        public CalculationProcessErrors[] GetErrors()
        {
            // Each call returns a new array, so callers cannot change the stored errors through
            // it.
            return employeeErrors.ToArray();
        }

        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                // Each stored error is added as an OperationResultStatus, giving a fresh array on
                // every read.
                var d = new List<OperationResultStatus>();
                foreach (var error in this.employeeErrors)
                {
                    d.Add(error);
                }

                return d.ToArray();
            }
        }

        public CalculationDayErrorInfo[] DayErrors
        {
            get
            {
                // Returns an empty array rather than null, so callers can enumerate without a null
                // check.
                if (this.dayDataInInterval == null)
                    return new CalculationDayErrorInfo[0];

                // One entry per day that has an error, in the order of the day list.
                return this.dayDataInInterval.Where(x => x.HasDayError).Select(x =>
                {
                    var day = new CalculationDayErrorInfo();
                    day.CDate_Mil = x.CDate_Mil;
                    day.ErrorBucket = x.DayErrorBucket;
                    return day;
                }).ToArray();
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            this.employeeFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            return employeeFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Membership is decided by the flag value's equality, so adding the same flag twice
            // still reads as one match.
            return this.employeeFlags.Contains(flag);
        }

        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                // Returns an empty array rather than null when there is no day list.
                if (this.dayDataInInterval == null)
                    return new CalculationDayFlagInfo[0];

                return this.dayDataInInterval.Where(x => x.HasDayFlag).Select(x =>
                {
                    var day = new CalculationDayFlagInfo();
                    day.CDate_Mil = x.CDate_Mil;
                    day.FlagBucket = x.DayFlagBucket;
                    return day;
                }).ToArray();
            }
        }

        #endregion
    }
}
