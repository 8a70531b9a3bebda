/*
 * Enforces an employee-count limit and derives two whole-number possibility values from service
 * time, contract step and kosoorat. CheckEmployeePagingLimit counts every employee through
 * CountEmployees, which is defined elsewhere in this partial class. It compares that count with a
 * cap taken from GlobalConfig.EmployeeCount and throws when the count goes over. CreateHpTime is a
 * static, pure calculation whose two results always sum to 12. ConvertEmployeeSummaries copies
 * stored-procedure summary rows into a caller-chosen subtype, one output row per input row, in
 * input order.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Data;
using MD.PersianDateTime;
using Common = Dalnoro.Common;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Throws InputParameterValidationException with NeedUpdatingLicense when there are too
        /// many employees, and returns normally otherwise.
        /// </summary>
        internal void CheckEmployeePagingLimit()
        {
            var Request = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();

            // With both restriction flags turned off, the count covers all employees and is not
            // narrowed by the current user or area.
            var Filter = new NewEmployeeFilter();
            Filter.CheckDalnoroUser = false;
            Filter.AreaRestriction = false;
            Request.Filter = Filter;

            var count = CountEmployees(Request, false);

            // 30 is the fallback when the configured level matches none of the cases, which gives
            // a cap of 45.
            var shareCountAllowed = 30;
            switch (GlobalConfig.EmployeeCount)
            {
                case EmployeeCountEnumeration.Lvl0:
                    shareCountAllowed = 10;
                    break;
                case EmployeeCountEnumeration.Lvl1:
                    shareCountAllowed = 15;
                    break;
                case EmployeeCountEnumeration.Lvl2:
                    shareCountAllowed = 20;
                    break;
                case EmployeeCountEnumeration.Lvl3:
                    shareCountAllowed = 25;
                    break;
                case EmployeeCountEnumeration.Lvl4:
                    shareCountAllowed = 30;
                    break;
                case EmployeeCountEnumeration.Lvl5:
                    shareCountAllowed = 35;
                    break;
                case EmployeeCountEnumeration.Lvl6:
                    shareCountAllowed = 40;
                    break;
                case EmployeeCountEnumeration.Lvl7:
                    shareCountAllowed = 45;
                    break;
                case EmployeeCountEnumeration.Lvl8:
                    shareCountAllowed = 50;
                    break;
            }

            // Multiplying by 1.5 and adding 0.5 before truncating rounds halves upward. For
            // example, Lvl1 gives 15 * 1.5 + 0.5 = 23, Lvl2 gives 30.5 and so 30, and Lvl8 gives
            // 75.
            var allowedCount = (int)(shareCountAllowed * 1.5 + 0.5);
            // The comparison is strict, so a count equal to allowedCount still passes.
            if (count > allowedCount)
            {
                throw new InputParameterValidationException(OperationResultStatus.NeedUpdatingLicense);
            }
        }

        internal static NewHpTime CreateHpTime(int employmentDay, int contractStep, int kosoorat, PersianDateTime employmentDate, PersianDateTime endDate)
        {
            int workingDay = 0;
            if (endDate > employmentDate)
            {
                // Each date is turned into a day number on a 30-day-month, 360-day-year scale
                // before subtracting. From 1400/01/15 to 1401/03/10 this is 14 months * 30 - 5 =
                // 415 days, whatever the real month lengths are. When endDate is not later than
                // employmentDate, workingDay stays 0.
                workingDay = (endDate.Year * 12 + endDate.Month) * 30 + endDate.Day - ((employmentDate.Year * 12 + employmentDate.Month) * 30 + employmentDate.Day);
            }

            // totalTime is in 30-day months, so 415 days plus employmentDay 0 gives about 13.83.
            double totalTime = (employmentDay + workingDay) / 30.0;
            int DaysToAdd = 0;
            // Each band is checked from the highest down, so only the first match applies: 24 or
            // more months gives 27, 12 or more gives 18, 6 or more gives 9, 1.5 or more gives 6,
            // and less than 1.5 gives 0.
            if (totalTime >= 24)
                DaysToAdd = 9 + 18;
            else if (totalTime >= 12)
                DaysToAdd = 0 + 18;
            else if (totalTime >= 6)
                DaysToAdd = -9 + 18;
            else if (totalTime >= 1.5)
                DaysToAdd = -12 + 18;

            int ContractStepSubstactDays = 0;
            // Each band is checked from the highest down: 34 and up gives 120, 28 and up gives 90,
            // above 23 gives 60, 17 and up gives 30, and below 17 gives 0.
            if (contractStep >= 34)
                ContractStepSubstactDays = 4 * 30;
            else if (contractStep >= 28)
                ContractStepSubstactDays = 3 * 30;
            else if (contractStep > 23)
                ContractStepSubstactDays = 2 * 30;
            else if (contractStep >= 17)
                ContractStepSubstactDays = 1 * 30;

            var dys = DaysToAdd + ContractStepSubstactDays + kosoorat;
            // Nothing clamps the total, so a dys above 300 makes remainingDays negative.
            var remainingDays = 10 * 30 - dys;
            // Integer division truncates toward zero. Tracing the earlier example with
            // contractStep 20 and kosoorat 10: dys is 18 + 30 + 10 = 58, remainingDays is 242, and
            // 2904 / 300 gives 9, so productionPossibility is 3. With remainingDays of -30 the
            // result is -1 and production becomes 13.
            var responsePossibility = 12 * remainingDays / 300;
            var productionPossibility = 12 - responsePossibility;
            var newHpTime = new NewHpTime();
            newHpTime.ProductionPossibility = productionPossibility;
            newHpTime.ResponsePossibility = responsePossibility;
            return newHpTime;
        }

        /// <summary>
        /// EmpRow must be a subtype of NewDalnoroEmployeeSummarySp with a public parameterless
        /// constructor. Otherwise Activator.CreateInstance throws on the first row.
        /// </summary>
        internal static List<EmpRow> ConvertEmployeeSummaries<EmpRow>(List<NewDalnoroEmployeeSummarySp> origin) where EmpRow : NewDalnoroEmployeeSummarySp
        {
            var result = new List<EmpRow>();
            // A null source yields an empty list rather than null, so callers can always iterate
            // the result.
            if (origin == null)
                return result;
            var empRowType = typeof(EmpRow);
            foreach (var item in origin)
            {
                // Each output row is a new EmpRow instance. Only the base-class properties
                // assigned below are filled. Any members EmpRow adds keep their default values, as
                // does any base property left out of this list.
                var empRowItem = (EmpRow)Activator.CreateInstance(empRowType);
                empRowItem.ChangeStateDate = item.ChangeStateDate;
                empRowItem.StateChangePerson = item.StateChangePerson;
                empRowItem.StateChangePersonPostName = item.StateChangePersonPostName;
                empRowItem.ApprenticeshipStartDate = item.ApprenticeshipStartDate;
                empRowItem.ApprenticeshipEndDate = item.ApprenticeshipEndDate;
                empRowItem.ShenasnameOfEmployee = item.ShenasnameOfEmployee;
                empRowItem.NationalCodeOfEmployee = item.NationalCodeOfEmployee;
                empRowItem.SetName = item.SetName;
                empRowItem.FileName = item.FileName;
                empRowItem.NumberOrDescOfAttachment = item.NumberOrDescOfAttachment;
                empRowItem.SendDate = item.SendDate;
                empRowItem.LetterNumber = item.LetterNumber;
                empRowItem.ReceiveDate = item.ReceiveDate;
                empRowItem.ConfirmationDate = item.ConfirmationDate;
                empRowItem.OfferDate = item.OfferDate;
                empRowItem.EmploymentDate = item.EmploymentDate;
                empRowItem.NumberOfEmployee = item.NumberOfEmployee;
                empRowItem.NameOfEmployee = item.NameOfEmployee;
                empRowItem.LastNameOfEmployee = item.LastNameOfEmployee;
                empRowItem.FatherNameOfEmployee = item.FatherNameOfEmployee;
                empRowItem.GenderOfEmployee = item.GenderOfEmployee;
                empRowItem.DateOfBirthOfEmployee = item.DateOfBirthOfEmployee;
                empRowItem.MaritalStateOfEmployee = item.MaritalStateOfEmployee;
                empRowItem.NationalityOfEmployee = item.NationalityOfEmployee;
                empRowItem.ReligionOfEmployee = item.ReligionOfEmployee;
                empRowItem.SkillTypeOfEmployee = item.SkillTypeOfEmployee;
                empRowItem.StateOfEmployee = item.StateOfEmployee;
                empRowItem.EducationLevelOfEmployee = item.EducationLevelOfEmployee;
                empRowItem.FieldOfStudyOfEmployee = item.FieldOfStudyOfEmployee;
                empRowItem.GraduationDateOfEmployee = item.GraduationDateOfEmployee;
                empRowItem.EducationTypeOfEmployee = item.EducationTypeOfEmployee;
                empRowItem.EmployeeWorkHistoryType = item.EmployeeWorkHistoryType;
                empRowItem.AvgGradeOfEmployee = item.AvgGradeOfEmployee;
                empRowItem.EmploymentTrackingCode = item.EmploymentTrackingCode;
                empRowItem.ContractStepOfEmployee = item.ContractStepOfEmployee;
                empRowItem.MilitaryServiceOfEmployee = item.MilitaryServiceOfEmployee;
                empRowItem.MilitaryServiceDeficiencyTypeOfEmployee = item.MilitaryServiceDeficiencyTypeOfEmployee;
                empRowItem.MilitaryServiceDeficiencyTypeOtherOfEmployee = item.MilitaryServiceDeficiencyTypeOtherOfEmployee;
                empRowItem.MilitaryServiceSituationOfEmployee = item.MilitaryServiceSituationOfEmployee;
                empRowItem.MilitaryServiceSituationOtherOfEmployee = item.MilitaryServiceSituationOtherOfEmployee;
                empRowItem.MedicalExaminationDateOfEmployee = item.MedicalExaminationDateOfEmployee;
                empRowItem.MedicalExaminationVerdictOfEmployee = item.MedicalExaminationVerdictOfEmployee;
                empRowItem.MedicalExaminationType = item.MedicalExaminationType;
                empRowItem.Scientific = item.Scientific;
                empRowItem.Practical = item.Practical;
                empRowItem.AutomationSystemType = item.AutomationSystemType;
                empRowItem.AutomationSystemTypeOfProductionType = item.AutomationSystemTypeOfProductionType;
                empRowItem.AutomationSystemTypeOfResponseType = item.AutomationSystemTypeOfResponseType;
                empRowItem.DayPart = item.DayPart;
                empRowItem.DutyTime = item.DutyTime;
                empRowItem.Languages = item.Languages;
                empRowItem.PersonnelCorrectionType = item.PersonnelCorrectionType;
                empRowItem.DecisionDate = item.DecisionDate;
                empRowItem.ProductionHpTime = item.ProductionHpTime;
                empRowItem.ResponseHpTime = item.ResponseHpTime;
                empRowItem.FingerPrint = item.FingerPrint;
                // A null entry in origin fails on the first property read above, so the source
                // list must not contain nulls.
                result.Add(empRowItem);
            }
            return result;
        }
    }
}
