using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members of .7 written against another version of the code (Employee.EmployeeStatus, Group
    // DepartmentType, Residential/GroupDayRelatedInfo, KardexEndDate, IsUnassignedToData,
    // DataFileInfoArray, MorMamInfo stand nowhere); kept out of the build (see README).
    public partial class CalculationEmployeeWorkData
    {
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

        public int CMazadTimeShowFormat
        { get { return this.CMazadTime.ToOneBasedEnum(); } }

        public int CMazadTimeRShowFormat
        { get { return this.CMazadTimeR.ToOneBasedEnum(); } }

        public int CMazadTimeRzShowFormat
        { get { return this.CMazadTimeRz.ToOneBasedEnum(); } }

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
    }
}
