/*
 * Fills in the fields of a new employee entity before it is saved, working in place on the passed
 * entity. It first clears a fixed list of properties by reflection. It then either copies settings
 * from the attached WorkFailureType record or, when that record is missing, picks defaults from
 * the entity's own type fields. Finally it applies group-signing overrides and fixed resets, and
 * hands the entity to a date-writing step that must run last.
 */
using System;
using System.Data.Entity;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
  public partial class NewDalnoroEmployeeComponent
    {
        
  private static void PopulateEmployeeFields(NewDalnoroEmployee entity,  NewParamFileMonthly insuranceType, BranchConfigCache branchConfig )
    {
      // Names are looked up on the runtime type, so a name the entity lacks is skipped without
      // error; each property that is found is set to null.
      foreach (var p in new[] { "Version", "IsPersonValid", "IsSent", "IsSentConfirmed", "BranchIsSentConfirmed", "HospitalSendEmplStatusStateType", "HospitalSendEmplStatus", "RetMh", "RegistrationNumber", "ConvertorHospitalReportFileStateType", "IsValueCrypted", "IsOldData", "ConvertorPostalCodeType", "PrintEditCount", "IsCoreFactor", "IsPaidUnemployementInsurance", "BackRetMH", "AssuranceAddress", "FromNewModel"
		})
      {
      var property = entity.GetType().GetProperty(p);
      if (property != null)
      {
       property.SetValue(entity, null);
      }
      }
      // With a WorkFailureType record present, its values are copied across; nullable flags fall
      // back to false through ?? false, so a null SalaryAvgChanges gives SalaryAvgChangesType =
      // false.
      if (entity.WorkFailureType != null)
      {
      entity.MoreFireCalcType = (short)entity.WorkFailureType.MoreFireCalc;
      entity.MoreInjuryCalcPrQrt=(short)entity.WorkFailureType.MoreInjuryCalc;
      entity.SalaryAvgChangesType = entity.WorkFailureType.SalaryAvgChanges ?? false;
      entity.YearDisabilityPriorityType = (short)entity.WorkFailureType.YearDisabilityPriority;
      entity.YearDeathPriorityType = (short) entity.WorkFailureType.YearDeathPriority;
      entity.BackPaymentType= entity.WorkFailureType.BackPayment ?? false;
      entity.DisabilityOver3DayType=(short)entity.WorkFailureType.DisabilityOver3Day;
      entity.PersonalEquipmentType=entity.WorkFailureType.PersonalEquipment ?? false;
      entity.FloatingPercentageType=(short)entity.WorkFailureType.FloatingPercentage;
	  entity.WorkInDisformalCompanyType= entity.WorkFailureType.WorkInDisformalCompany ?? false;
      entity.DisabilityPelCount=(int?)entity.WorkFailureType.DisabilityPelCount;
      entity.EmployementWayType= (short) entity.WorkFailureType.EmployementWay;
      entity.EmployementWayInsuranceType=(short) entity.WorkFailureType.EmployementWayInsurance;
      entity.FreelanceJobType=  entity.WorkFailureType.FreelanceJob ?? false;
      entity.WorkHourLawType= entity.WorkFailureType.WorkHourLaw ?? false;
      entity.InsuranceTypesTypeType= entity.WorkFailureType.InsuranceTypesType ?? false;
      entity.DisabilityMethodType=(short)entity.WorkFailureType.DisabilityMethod;
      entity.FirePercentagePrQrtType= entity.WorkFailureType.FirePercentageType ?? false;
      entity.IsRegisterInsuranceType= entity.WorkFailureType.IsRegisterInsurance ?? false;
      entity.FireFormulaPrQrtType= entity.WorkFailureType.FireFormulaPriceType ?? false;
      entity.BasicSalaryType= entity.WorkFailureType.BasicSalary ?? false;
      entity.CreationDate=entity.WorkFailureType.CreationDate;
      entity.FireCalcFormationType=entity.WorkFailureType.FireCalcFormationType;
      entity.MinFloatingFormationType= (short) entity.WorkFailureType.MinFloatingFormationType;
      entity.MinFloatingFormationAmountType= (int?)entity.WorkFailureType.MinFloatingFormationAmountType;
      entity.EmployeePlaceInShiftType = entity.WorkFailureType.EmployeePlaceInShift;
      entity.DisabledManType= entity.WorkFailureType.DisabledMan  ?? false;
      entity.WorkPlaceCoInformationType= entity.WorkFailureType.WorkPlaceCoInformation;
      entity.YearFiredPlusSalaryPriority= (short) entity.WorkFailureType.YearFiredPlusSalaryPriority;
      entity.CalcMethodSelectionPriority= (short) entity.WorkFailureType.CalcMethodSelectionPriority;
      entity.DayVacationBenefitsPriority= entity.WorkFailureType.DayVacationBenefitsPriority ;
      entity.CalculateDayWorkingType= entity.WorkFailureType.CalculateDayWorking ?? false ;
      // This field and CalculateIncreaseExpulsionAfterInquiryType are cleared here rather than
      // copied from the record.
      entity.CalculateUnEmploymentInsuranceDays= null;
      entity.StayinTeheranType= entity.WorkFailureType.StayinTeheran ?? false ;
      entity.MinFloatingInsurancePercentType= (int?)entity.WorkFailureType.MinFloatingInsurancePercent;
      // ArbitrationYearType is written only when a year part can be read; otherwise it keeps
      // whatever value the entity already had.
      if (entity.WorkFailureType.ArbitrationYear.PersianYearPartHm().HasValue)
      {
      entity.ArbitrationYearType= (int?)entity.WorkFailureType.ArbitrationYear.PersianYearPartHm().Value;
      }
      entity.BoughtFractionWorkType= (short) entity.WorkFailureType.BoughtFractionWork;
      entity.InsuranceListingType= (short) entity.WorkFailureType.InsuranceListing;
      entity.WorkTypeType= (short) entity.WorkFailureType.WorkType;
      entity.EzTypeEmployeeType= entity.WorkFailureType.EzTypeEmployee;
      entity.HospitalProductivityType= entity.WorkFailureType.HospitalProductivity;
      entity.CalculateIncreaseExpulsionAfterInquiryType= null;
      }
      else
      {
      // Without a WorkFailureType record, defaults come from the entity's own type fields. The
      // FloatingType checks compare one value, so at most one of them applies.
      if (entity.FloatingType == (FloatingTypeEnumeration)1)
      {
      entity.DisabilityOver3DayType= (short) 4;
      entity.FloatingPercentageType= (short) 4;
	entity.SalaryAvgChangesType= true;
      entity.YearDisabilityPriorityType= null;
      entity.YearDeathPriorityType= null;
      entity.BackPaymentType= null;
      }
      // Example: FloatingType cast from 0 gives DisabilityOver3DayType 1, FloatingPercentageType
      // 3, EmployeePlaceInShiftType 100, and clears the formation fields.
      if (entity.FloatingType == (FloatingTypeEnumeration)0)
      {
      entity.DisabilityOver3DayType= (short) 1;
      entity.FloatingPercentageType= (short) 3;
	entity.SalaryAvgChangesType= true;
	entity.EmployeePlaceInShiftType= 100;
      entity.YearDisabilityPriorityType= null;
      entity.BackPaymentType= null;
      entity.CalculateDayWorkingType= null;
      entity.FireCalcFormationType= null;
      entity.MinFloatingFormationAmountType= null;
      entity.MinFloatingFormationType= null;
      }
      // This check is separate from the FloatingType checks and runs after them. It clears the
      // same formation fields either way and also sets PersonalEquipmentType to false.
      if (entity.HospitalFloatingType == (HospitalEmployeeType)2)
      {
      entity.PersonalEquipmentType= false;
      entity.FireCalcFormationType= null;
      entity.MinFloatingFormationAmountType= null;
      entity.MinFloatingFormationType= null;
      }
      // Values other than 0 and 1 match no case, so the three fields keep their current values.
      switch ((int)entity.EzTypeEmployeeType)
      {
      case 1:
      entity.BoughtFractionWorkType= (short) 2;
      entity.InsuranceListingType= (short) 1;
      entity.WorkTypeType= (short) 4;
      break;
      case 0:
      entity.BoughtFractionWorkType= (short) 1;
      entity.InsuranceListingType= (short) 2;
      entity.WorkTypeType= (short) 1;
      break;
      }
      // Each case sets its own set of flags; case 1 leaves BasicSalaryType untouched, and values
      // outside 0–2 change nothing.
      switch ((int)entity.HospitalProductivityType)
      {
      case 0:
      entity.DisabilityMethodType= (short) 1;
      entity.FirePercentagePrQrtType= false;
      entity.IsRegisterInsuranceType= true;
      entity.FireFormulaPrQrtType= true;
      entity.BasicSalaryType= false;
      break;
      case 1:
      entity.DisabilityMethodType= null;
      entity.FirePercentagePrQrtType= true;
      entity.IsRegisterInsuranceType= false;
      entity.FireFormulaPrQrtType= false;
      break;
      case 2:
      entity.DisabilityMethodType= (short) 0;
      entity.FirePercentagePrQrtType= null;
      entity.IsRegisterInsuranceType= null;
      entity.FireFormulaPrQrtType= null;
      break;
      }
      }
      // This runs after both branches, so it overwrites any FloatingTypeType or
      // EmployeePlaceInShiftType set above. Example: an entity given 100 on the FloatingType 0
      // path still ends with 100 here, and with FloatingTypeType 2.
      if (!entity.IsSigningOfGroupType())
      {
      entity.FloatingTypeType= (short) 2;
      entity.EmployeePlaceInShiftType= 100;
      }
      // These assignments run on every path and replace any earlier value, leaving these fields
      // with the same starting values for every new employee.
      entity.PensionFundPercentageType= (short) 5;
      entity.PensionFundPercentageCheck= false;
      entity.MaximumWorkingTimeType= false;
      entity.MinimumEmolumentsType= false;
      entity.BonusPaymentType= false;
      entity.FactoryNumberType= "";
      entity.InsuranceCodeType= null;
      entity.WorkBuildingCodeType= "";
      entity.TaxRateType= null;
      entity.RelatedToParliamentOrProvincialCouncilType= false;
      entity.MotherWeightPaymentType= false;
      entity.MotherWeightPaymentCheckType= 0;
      entity.IsNeediesType= false;
      entity.PlaqueNumberType= "";
      entity.InsuranceCipherType= null;
      entity.IsTubeistOtherJobType= false;
      entity.IsTubeistType= false;
      entity.ConfirmListNoType= null;
      entity.ManagementConfirmType= null;
      entity.WorkPeriod1Type= "";
      entity.WorkPeriod2Type= "";
      entity.OriginInsurancePayerType= null;
      entity.ConfirmInsuranceListsType= null;
      entity.WorkTypesDateType= "";
      // Whether UnEmploymentInsuranceDate mirrors InsuranceDate depends only on the branch
      // configuration; when it does not, that date keeps its prior value.
      if (branchConfig.IsFillupEmployeeDate())
      {
      entity.UnEmploymentInsuranceDate= entity.InsuranceDate;
      }
      // Called last, so it sees every value set above; it is tagged with the Employee input kind.
      entity.WriteStandardDateTimeToOriginalFieldsWithException(InputFromTypeEnumeration.Employee);
    }
    }
}
