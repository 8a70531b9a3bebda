using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members of CalculationEmployeeWorkData.ErrorsAndFlags written against another version of the
    // code (Employee.EmployeeStatus, Group DepartmentType, Residential/GroupDayRelatedInfo,
    // KardexEndDate, IsUnassignedToData, DataFileInfoArray, MorMamInfo stand nowhere); kept out of
    // the build (see README).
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

        // From CalculationEmployeeWorkData.DictionaryByDate: lookups by month place
        // (DayLocateIn*Month, IndexInPlace/PositionPlace, Before/CurrentMonthCountDays,
        // FindInDictionaryUsingDate) and the Extract* members (MorMamTimeData/AbsentTimeData of
        // another version) stand nowhere.
        ///<summary>
        ///جستجو و یافتن کاراکتر کاری مورد نظر با استفاده از نوع تاریخ شمسی
        ///</summary>
        public CalculationDayRelatedDataInInterval FindInIntervalDayWorkDataBaseOnDate(PersianDateTime dateTimePersian)
        {
            var positionInfo = FindInDictionaryUsingDate(dateTimePersian);

            // Only days of the current month are looked up by date; a date that falls in the
            // previous or next month gives null rather than a day object.
            if ((short)positionInfo.PositionPlace !=
                (short)CalculationDayPlaceEnumeration.DayLocateInCurrentMonth)
                return (null);


            return (FindInIntervalDayWorkDataBaseOnInIntervalIndex((int)positionInfo.IndexInPlace));

        }

        /// <summary>
        /// این متد برای بدست اوردن اختلاف دو روز استفاده می شود
        /// </summary>
        /// <param name="firstPosition">مقدار قبلی دی ادرس روز</param>
        /// <param name="secondPosition">مقدار بعدی دی ادرس روز</param>
        public int DistanceOfTwoDay(CalculationDayPositionInfo firstPosition, CalculationDayPositionInfo secondPosition)
        {
            if (firstPosition == null || secondPosition == null)
                return (-1);

            // Stays -1 when either place is outside the three handled values, so callers must
            // treat -1 as "no distance" as well as "null input".
            int result = -1;
            switch ((short)firstPosition.PositionPlace)
            {
                case ((short)CalculationDayPlaceEnumeration.DayLocateInBeforeMonth):
                    switch ((short)secondPosition.PositionPlace)
                    {
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInBeforeMonth):
                            // Within one month only the index gap counts, so the order of the two
                            // days does not matter here.
                            result = Math.Abs((int)firstPosition.IndexInPlace - (int)secondPosition.IndexInPlace);
                            break;
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInCurrentMonth):
                            // The distance is counted from the first day to the end of the
                            // previous month, then forward into the current month. With a 30-day
                            // previous month, index 28 there and index 2 here give 2 + (30 - 28) =
                            // 4.
                            result = (int)secondPosition.IndexInPlace +
                                     (BeforeMonthCountDays - (int)firstPosition.IndexInPlace);
                            break;
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInNextMonth):
                            // The full length of the current month is added between the two
                            // partial spans. With 30 and 31 days, index 28 before and index 1 next
                            // give 1 + 31 + (30 - 28) = 34.
                            result = (int)secondPosition.IndexInPlace + CurrentMonthCountDays +
                                     (BeforeMonthCountDays - (int)firstPosition.IndexInPlace);
                            break;
                    }

                    break;
                case ((short)CalculationDayPlaceEnumeration.DayLocateInCurrentMonth):
                    switch ((short)secondPosition.PositionPlace)
                    {
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInBeforeMonth):
                            // A current-month first day with a before-month second is swapped so
                            // the before-month formula runs; the result is the same distance,
                            // counted from the earlier day.
                            result = DistanceOfTwoDay(secondPosition, firstPosition); // برای محاسبه صحیح همیشه
                            // کوچکتر و دومی بزرگتر تعیین می شوند
                            break;
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInCurrentMonth):
                            result = Math.Abs((int)firstPosition.IndexInPlace - (int)secondPosition.IndexInPlace);
                            break;
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInNextMonth):
                            // With a 31-day current month, index 29 here and index 0 next give 0 +
                            // (31 - 29) = 2.
                            result = (int)secondPosition.IndexInPlace +
                                     (CurrentMonthCountDays - (int)firstPosition.IndexInPlace);
                            break;
                    }

                    break;
                case ((short)CalculationDayPlaceEnumeration.DayLocateInNextMonth):
                    switch ((short)secondPosition.PositionPlace)
                    {
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInBeforeMonth):
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInCurrentMonth):
                            // Both earlier places are handled by swapping, so only the
                            // before-to-next and current-to-next formulas are ever needed for days
                            // in different months.
                            result = DistanceOfTwoDay(secondPosition, firstPosition);// برای محاسبه صحیح همیشه
                        // کوچکتر و دومی بزرگتر تعیین می شوند
                        break;
                        case ((short)CalculationDayPlaceEnumeration.DayLocateInNextMonth):
                            result = Math.Abs((int)firstPosition.IndexInPlace - (int)secondPosition.IndexInPlace);
                            break;
                    }
                    break;
            }
            return (result);
        }

        public MorMamTimeData ExtractMorMamData(CalculationDayRelatedDataInInterval dayWorkData)
        {
            ParamFileMonthlyInfo paramMonthlyInfo = BranchConfig1;

            // Any status left by an earlier processing step stops the summary; only the first
            // status is reported, with the day's date added to the message.
            if (dayWorkData.ProcessingResultStatus.Any())
                throw (new DalnoroWarningCalculationException(dayWorkData.ProcessingResultStatus.First(),
                    StringConstant.ConstantStringWarningPreCalculation + dayWorkData.DateTimePersian));

            // A forced-tolerance day skips all time checks; morning and afternoon presence both
            // follow only whether the holiday force tolerance is nonzero.
            if (dayWorkData.IsExistFlag( CalculationProcessFlags.ForceTolerance))
            {
                // ReSharper disable once UseObjectOrCollectionInitializer
                var forceTolerance = new MorMamTimeData();
                forceTolerance.Mor = forceTolerance.Mam = (CommonConfig.OfficialHolidayForceTolerance != 0);
                return(forceTolerance);
            }

            // ReSharper disable once UseObjectOrCollectionInitializer
            var result = new MorMamTimeData();
            // ReSharper disable once AssignNullToNotNullAttribute
            result.DayStatus = dayWorkData.DayStatusEmployeeWorkProgramP.Value;
            // Presence needs strictly more time than the tolerance, so a sum equal to it counts as
            // absent.
            result.Mor = (dayWorkData.MorSum > paramMonthlyInfo.SeventhTolerancePresence);
            result.Mam = (dayWorkData.MamSum > paramMonthlyInfo.SeventhTolerancePresence);
            // The policy exit and enter flags use >=, unlike the presence checks above, so a sum
            // exactly at the configured hour passes.
            result.MorPolicyExit = (dayWorkData.MorSum >=
                                    HourMinuteSecond.GetHourMinuteSecond()
                                        .HourMinuteSecondToSecondOfDay(paramMonthlyInfo.LastHourMorInPolicyExit));
            result.MamPolicyExit = (dayWorkData.MamSum >=
                                    HourMinuteSecond.GetHourMinuteSecond()
                                        .HourMinuteSecondToSecondOfDay(paramMonthlyInfo.LastHourMamInPolicyExit));
            result.MorPolicyEnter = (dayWorkData.MorSum >=
                                     HourMinuteSecond.GetHourMinuteSecond()
                                         .HourMinuteSecondToSecondOfDay(paramMonthlyInfo.MinHourMorInPolicyEnter));
            result.MamPolicyEnter = (dayWorkData.MamSum >=
                                     HourMinuteSecond.GetHourMinuteSecond()
                                         .HourMinuteSecondToSecondOfDay(paramMonthlyInfo.MinHourMamInPolicyEnter));
            // The shift-skip flag from the day is used only when the monthly parameters allow it;
            // otherwise it is always false.
            result.IsShiftSkip = (paramMonthlyInfo.IsShiftSkipValid) ? dayWorkData.IsShiftSkipExist : false;
            result.ShiftSkipHourMin = HourMinuteSecond.GetHourMinuteSecond()
                .SecondOfDayToHourMinuteSecond(paramMonthlyInfo.ShiftSkipMinHourMin);
            result.ShiftSkipHourMax = HourMinuteSecond.GetHourMinuteSecond()
                .SecondOfDayToHourMinuteSecond(paramMonthlyInfo.ShiftSkipMaxHourMin);
            // Applied the same way as shift skip: the day's value is used only when the monthly
            // setting is enabled.
            result.IsMeliForJump = (paramMonthlyInfo.IsMeliForJumpValid) ? dayWorkData.IsMeliForJumpExist : false;
            result.MeliForJumpHourMin = HourMinuteSecond.GetHourMinuteSecond()
                .SecondOfDayToHourMinuteSecond(paramMonthlyInfo.ImplementMeliForJumpRuleMinHourMin);
            result.MeliForJumpHourMax = HourMinuteSecond.GetHourMinuteSecond()
                .SecondOfDayToHourMinuteSecond(paramMonthlyInfo.ImplementMeliForJumpRuleMaxHourMin);

            result.EstelajIncludedDayMax = paramMonthlyInfo.EstelajIncludedDayMax;

            result.Earlies = dayWorkData.EarlyExitSum;
            result.Lates = dayWorkData.LateEnterSum;
            result.IntervalOutMor = dayWorkData.IntervalOutMorSum;
            result.IntervalOutMam = dayWorkData.IntervalOutMamSum;
            result.EarliesToleranceMax = dayWorkData.EarlyExitToleranceMaxCounter;
            result.LatesToleranceMax = dayWorkData.LateEnterToleranceMaxCounter;
            result.IntervalOutMorToleranceMax = dayWorkData.IntervalOutMorToleranceMaxCounter;
            result.IntervalOutMamToleranceMax = dayWorkData.IntervalOutMamToleranceMaxCounter;
            result.TimePresenceStartShift = dayWorkData.TimePresenceStartShift;
            result.TimePresenceEndShift = dayWorkData.TimePresenceEndShift;
            result.ExistOfWorkProgramType = paramMonthlyInfo.ExistOfWorkProgramType;
            result.ParamDayId = paramMonthlyInfo.ParamDayId;

            // Work program ids are filled only when the day has processed data files; otherwise
            // they keep their defaults.
            if (dayWorkData.PossibleDayData != null)
            {
                result.ExistOfWorkProgramId =
                    HumanResource.WorkProgram.GetWorkProgramId(dayWorkData.PossibleDayData);
                result.ExistOfParamDayId =
                    HumanResource.WorkProgram.ExistParamDayId(dayWorkData.PossibleDayData);
                result.EmployeeWorkProgramId =
                    HumanResource.WorkProgram.GetEmpWorkProgramId(dayWorkData.PossibleDayData);
            }

            if (dayWorkData.IntervalDayWorkData != null)
            {
                result.ExistOfProjectItemId =
                    HumanResource.WorkProgram.GetProjectItemId(dayWorkData.IntervalDayWorkData);
                result.ExistOfProjectItemType =
                    HumanResource.WorkProgram.GetProjectItemType(dayWorkData.IntervalDayWorkData);
            }
            return (result);
        }

        public MorMamTimeData ExtractMorMamDataBaseOnInIntervalIndex(int dayIndex)
        {
            // Throws when the index finds no day, since ExtractMorMamData reads the day without a
            // null check.
            return ExtractMorMamData(FindInIntervalDayWorkDataBaseOnInIntervalIndex(dayIndex));
        }

        public MorMamTimeData ExtractMorMamDataBaseOnCalculationIndex(int dayIndex)
        {
            return ExtractMorMamData(FindInIntervalDayWorkDataBaseOnCalculationIndex(dayIndex));
        }

        public MorMamTimeData ExtractMorMamDataForCurrentDay()
        {
            // Same as the index versions, with the day chosen as the current day of the
            // calculation.
            return ExtractMorMamData(FindInIntervalDayWorkDataInCurrentDay());
        }

        public AbsentTimeData ExtractGhData(CalculationDayRelatedDataInInterval dayWorkData)
        {
            if (dayWorkData.ProcessingResultStatus.Any())
                throw (new DalnoroWarningCalculationException(dayWorkData.ProcessingResultStatus.First(),
                    StringConstant.ConstantStringWarningPreCalculation + dayWorkData.DateTimePersian));

            var paramMonthlyInfo = BranchConfig1;

            // On a forced-tolerance day only Gh is set; total time and the other fields keep their
            // defaults.
            if (dayWorkData.IsExistFlag(CalculationProcessFlags.ForceTolerance))
            {
                var forceTolerance = new AbsentTimeData();
                forceTolerance.Gh = (CommonConfig.OfficialHolidayForceTolerance != 0);
                return (forceTolerance);
            }

            // The absence total comes from the morning and afternoon summary of the same day, so
            // everything that makes ExtractMorMamData throw also stops this method.
            var calculationMorMamTime = ExtractCalculationMorMamTimeEstelajSumCounter(
                                            ExtractMorMamData(dayWorkData));


            var result = new AbsentTimeData();
            result.TotalTime = calculationMorMamTime.EstelajSum;
            // Absence is marked only when the total is strictly greater than the holiday force
            // tolerance.
            result.Gh = (result.TotalTime > CommonConfig.OfficialHolidayForceTolerance);

            result.DayStatus = dayWorkData.DayStatusEmployeeWorkProgramP.Value;
            // A BigGhTime of zero means no threshold, so every absence is treated as big;
            // otherwise the total must exceed it.
            result.IsBigGhTime = ((paramMonthlyInfo.BigGhTime == 0) ? true : (result.TotalTime > paramMonthlyInfo.BigGhTime));


            // ReSharper disable AssignNullToNotNullAttribute
            if (dayWorkData.IntervalDayWorkData != null)
            {
                result.ExistsOfProjectItemId = HumanResource.WorkProgram.GetProjectItemId(dayWorkData.IntervalDayWorkData);
            }

            return (result);
        }

        public AbsentTimeData ExtractGhDataBaseOnInIntervalIndex(int dayIndex)
        {
            return ExtractGhData(FindInIntervalDayWorkDataBaseOnInIntervalIndex(dayIndex));
        }

        public AbsentTimeData ExtractGhDataBaseOnCalculationIndex(int dayIndex)
        {
            return ExtractGhData(FindInIntervalDayWorkDataBaseOnCalculationIndex(dayIndex));
        }

        public AbsentTimeData ExtractGhDataForCurrentDay()
        {
            return ExtractGhData(FindInIntervalDayWorkDataInCurrentDay());
        }
    }
}
