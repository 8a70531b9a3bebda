/*
 * Adds employee-summary helpers to the employee component: a limit check on the number of active,
 * non-cut employees, conversions of summary records into DTOs or into instances of a derived
 * summary type, and a calculation that splits a day into rich and salary percentages. The limit
 * check is the only instance member and the only one that queries data; it throws instead of
 * returning a value. The other three are static and work only on their arguments. None of them
 * calls another, so they can be used in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        internal void ValidateEmployeeCount()
        {
            // Starts from the component's EmployeeMaxCount; this value survives only if maxCount
            // matches none of the switch cases.
            var emcMaxCount = EmployeeMaxCount;
            // Counts employees that are both not cut and active, passing an empty list as the
            // second argument.
            var count = QueryEmployees2(o => o.IsCut == false && o.Sys_Active, new List<string>()).Count();
            // Because maxCount is fixed to FiveHundred, the switch below always sets emcMaxCount
            // to 500.
            var maxCount = DalnoroDefinitions.EmployeeCountEnumeration.FiveHundred;
            switch (maxCount)
            {
                case DalnoroDefinitions.EmployeeCountEnumeration.Default:
                    emcMaxCount = 10;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.Thirty:
                    emcMaxCount = 30;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.Fifty:
                    emcMaxCount = 50;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.OneHundred:
                    emcMaxCount = 100;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.TwoHundred:
                    emcMaxCount = 200;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.ThreeHundred:
                    emcMaxCount = 300;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.FourHundred:
                    emcMaxCount = 400;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.FiveHundred:
                    emcMaxCount = 500;
                    break;
                case DalnoroDefinitions.EmployeeCountEnumeration.SixHundred:
                    emcMaxCount = 600;
                    break;
            }
            // The cap is the chosen count times 1000 plus 200, so with 500 the check throws only
            // above 500 * 1000 + 200 = 500200 employees. The comparison is strict, so exactly
            // 500200 passes.
            if (count > emcMaxCount * 1000 + 200)
            {
                // Reports the overflow as a permission failure rather than returning a flag, so
                // callers must expect this exception.
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.NotEnoughPermission);
            }
        }

        internal static List<DtoEmployeeSummaryInformation> ToSummaryDtos(List<EmployeeSummaryInformation> param)
        {

            // Converts the whole list with the OverWriteAllValues extension, so the result follows
            // that extension's rules for each element.
            return param.OverWriteAllValues<EmployeeSummaryInformation, DtoEmployeeSummaryInformation>();
        }

        internal static DayBreakdown CalculateDayBreakdown(int workTimeMinute, int overTime, int humanMinutes,
            PersianDateTime jobStartDateTimeMinute,
            PersianDateTime jobEndDateTimeMinute)
        {
            // Stays 0 unless the end time is later than the start time.
            int jobDoTimeMinute = 0;
            if (jobEndDateTimeMinute > jobStartDateTimeMinute)
            {
                // Uses only the hour and minute fields and ignores the date. For example, 08:00 to
                // 16:30 gives 16*60+30 - 8*60 = 510 minutes.
                jobDoTimeMinute = jobEndDateTimeMinute.Hour * 60 + jobEndDateTimeMinute.Minute
                    - (jobStartDateTimeMinute.Hour * 60 + jobStartDateTimeMinute.Minute);
            }

            // Divides the total minutes by 100. With a work time of 480 and a job time of 510,
            // jobPercent is 990 / 100 = 9.9.
            var jobPercent = (double)(workTimeMinute + jobDoTimeMinute) / 100;

            var jobType = 60;

            // The thresholds are checked from highest to lowest with strict comparisons, so 165
            // exactly falls to 90. Any value of 110 or below, such as 9.9, keeps 60.
            if (jobPercent > 165)
            {
                jobType = 120;
            }
            else if (jobPercent > 137)
            {
                jobType = 90;
            }
            else if (jobPercent > 117)
            {
                jobType = 75;
            }
            else if (jobPercent > 110)
            {
                jobType = 64;
            }

            var overTimeForSalary = 30;

            // Uses the same descending, strict scheme as jobType: an overtime of 90 gives 71, and
            // an overtime of exactly 30 or less keeps 30.
            if (overTime > 240)
            {
                overTimeForSalary = 128;
            }
            else if (overTime > 180)
            {
                overTimeForSalary = 94;
            }
            else if (overTime > 120)
            {
                overTimeForSalary = 79;
            }
            else if (overTime > 60)
            {
                overTimeForSalary = 71;
            }
            else if (overTime > 30)
            {
                overTimeForSalary = 67;
            }

            // Adds the two bands and humanMinutes against a budget of 240. For example, 60 + 71 +
            // 20 = 151 leaves a rest of 89.
            int allsecoundForJob = overTimeForSalary + jobType + humanMinutes;
            int restSecond = 240 - allsecoundForJob;
            // Integer division truncates, so 100 * 89 / 240 = 37 and the salary share is 63. If
            // the sum exceeds 240, the rest is negative, richPercent goes below zero and
            // salaryPercent goes above 100.
            int richPercent = 100 * restSecond / 240;
            int salaryPercent = 100 - richPercent;

            var result = new DayBreakdown();
            result.RichPercent = richPercent;
            result.SalaryPercent = salaryPercent;

            return result;

        }

        internal static List<T> MapSummaries<T>(List<EmployeeSummaryInformation> summaries) where T : EmployeeSummaryInformation
        {
            var result = new List<T>();
            // A null input returns an empty list instead of throwing.
            if (summaries == null)
            {
                return result;
            }
            var type = typeof(T);
            foreach (var item in summaries)
            {
                // T needs a public parameterless constructor, or Activator.CreateInstance throws
                // at run time.
                var tempObj = (T)Activator.CreateInstance(type);
                // Only the properties assigned below are carried over, so every other property of
                // T keeps its constructor default. A null element in summaries fails when it is
                // read here.
                tempObj.CompanyManagerALLName = item.CompanyManagerALLName;
                tempObj.CompanyScaforldingManagerALLName = item.CompanyScaforldingManagerALLName;
                tempObj.WorkBasisIdLong = item.WorkBasisIdLong;
                tempObj.WorkBasisIdString = item.WorkBasisIdString;
                tempObj.WorkTypeIdLong = item.WorkTypeIdLong;
                tempObj.WorkTypeIdString = item.WorkTypeIdString;
                tempObj.ClassificationIdLong = item.ClassificationIdLong;
                tempObj.ClassificationIdString = item.ClassificationIdString;
                tempObj.ContractTypeIdLong = item.ContractTypeIdLong;
                tempObj.ContractTypeIdString = item.ContractTypeIdString;
                tempObj.ConstractOutRegisteredLong = item.ConstractOutRegisteredLong;
                tempObj.ConstractOutRegisteredString = item.ConstractOutRegisteredString;
                tempObj.InsuranceTypeIdLong = item.InsuranceTypeIdLong;
                tempObj.InsuranceTypeIdString = item.InsuranceTypeIdString;
                tempObj.OccupationIdLong = item.OccupationIdLong;
                tempObj.OccupationIdString = item.OccupationIdString;
                tempObj.IsCutLong = item.IsCutLong;
                tempObj.IsCutString = item.IsCutString;
                tempObj.WorkPositionIdDamage = item.WorkPositionIdDamage;
                tempObj.WorkPositionIdDamageTitle = item.WorkPositionIdDamageTitle;
                tempObj.IsEducationLong = item.IsEducationLong;
                tempObj.EducationIdLong = item.EducationIdLong;
                // This line holds two assignments. The second one carries
                // IsSanationVerificationNameLong.
                tempObj.EducationIdString = item.EducationIdString; tempObj.IsSanationVerificationNameLong = item.IsSanationVerificationNameLong;
                tempObj.SexString = item.SexString;
                tempObj.RequestListCommandString = item.RequestListCommandString;
                tempObj.MedicalCodeNumber = item.MedicalCodeNumber;
                tempObj.RequestProcessor = item.RequestProcessor;
                tempObj.MaritalString = item.MaritalString;
                tempObj.FatherName = item.FatherName;
                tempObj.NationalNumber = item.NationalNumber;
                tempObj.IdentityNumber = item.IdentityNumber;
                tempObj.SharedPostalCode = item.SharedPostalCode;
                tempObj.SharedPostalText = item.SharedPostalText;
                tempObj.NationalityString = item.NationalityString;
                tempObj.ReleasedPlace = item.ReleasedPlace;
                tempObj.PlaceOfBirth = item.PlaceOfBirth;
                tempObj.SharedBirthDay = item.SharedBirthDay;
                tempObj.ADSL = item.ADSL;
                tempObj.Mobile = item.Mobile;
                tempObj.Tel = item.Tel;
                tempObj.LatinFirstName = item.LatinFirstName;
                tempObj.LatinLastName = item.LatinLastName;
                tempObj.AddressStateCityText = item.AddressStateCityText;
                tempObj.SharedAddress = item.SharedAddress;
                tempObj.OwnerStateCityText = item.OwnerStateCityText;
                tempObj.OwnerAddress = item.OwnerAddress;

                // The Persian date fields are copied as they already are, with no formatting or
                // conversion here.
                tempObj.PersianBirthDateInFormat = item.PersianBirthDateInFormat;
                tempObj.PersianStartJobDateInFormat = item.PersianStartJobDateInFormat;
                tempObj.PersianInsuranceStartDateInFormat = item.PersianInsuranceStartDateInFormat;
                tempObj.PersianInsuranceEndDateInFormat = item.PersianInsuranceEndDateInFormat;
                tempObj.PersianSpecificationsIssueDateInFormat = item.PersianSpecificationsIssueDateInFormat;
                tempObj.PersianExpireDateidInFormat = item.PersianExpireDateidInFormat;
                tempObj.PersianFiscalDateInFormat = item.PersianFiscalDateInFormat;
                tempObj.PersianPensionDateInFormat = item.PersianPensionDateInFormat;
                tempObj.DurationRequestPersianStartDate = item.DurationRequestPersianStartDate;
                tempObj.DurationRequestPersianEndDate = item.DurationRequestPersianEndDate;

                result.Add(tempObj);
            }
            return result;
        }
    }
}
