/*
 * Builds a blank employee record whose section, group and post fields are seeded from the section,
 * group and grade components. Every other field starts as an empty string, false, zero or null.
 * The method selects a default section and a default group from their components' entities. It
 * asks the grade component for a one-row page and passes the chosen ids into the new DTO.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
		/// <summary>
		/// Takes no arguments and reads only the three component properties, so its result depends
		/// on what those components return at call time.
		/// </summary>
		internal global::Dalnoro.ServiceShared.Dto.Dalnoro.NewDalnoroEmployee BuildEmployee()
		{
			// Each id stays 0 when nothing matches. Among sections or groups flagged IsDefault,
			// the one with the highest Code is chosen, so defaults with codes 3 and 7 pick the one
			// with code 7. The grade search requests page 0 with size 1, sorted by GradeID
			// ascending, which takes the lowest GradeID.
			int sectionId = 0; int gradeId = 0; short groupId = 0; var gradeComponent = NewGradeComponent; var groupComponent = NewGroupComponent; var sectionComponent = NewSectionComponent; var section = sectionComponent.GetEntity().Where(m => m.IsDefault).OrderByDescending(m2 => m2.Code).FirstOrDefault(); if (section != null) sectionId = section.SectionID; var group = groupComponent.GetEntity().Where(m => m.IsDefault).OrderByDescending(m2 => m2.Code).FirstOrDefault(); if (group != null) groupId = group.GroupID; var grade = gradeComponent.Search(new global::Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<global::Dalnoro.SharedConcepts.FilterDefinition.GradeFilter, global::Dalnoro.SharedConcepts.FilterDefinition.GradeSortEnumeration>() { SortInfo = new System.Collections.Generic.List<global::Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<global::Dalnoro.SharedConcepts.FilterDefinition.GradeSortEnumeration>>() { new SharedConcepts.GeneralDefinitions.SortInfo<SharedConcepts.FilterDefinition.GradeSortEnumeration>() { SortType = SharedConcepts.GeneralDefinitions.SortTypeEnum.Ascending, SortValue = SharedConcepts.FilterDefinition.GradeSortEnumeration.GradeID } }, PageInfo = new SharedConcepts.GeneralDefinitions.CurrentPageInfo() { PageSize = 1, CurrentPageNumber = 0 } }).FirstOrDefault(); if (grade != null) gradeId = grade.GradeID;
			var newDalnoroEmployee = new global::Dalnoro.ServiceShared.Dto.Dalnoro.NewDalnoroEmployee()
			{
				// SectionID, GroupID and PostID receive the ids found above, with PostID taking
				// the grade id.
				SectionID = sectionId,
				ExtensionNumber = string.Empty,
				EmployeeNumber = string.Empty,
				WorkCertificate = false,
				EmployeeCertificate = false,
				Seniority = null,
				SecretNumber = new MD.PersianDateTime.PersianDateTime(),
				SHenasname = string.Empty,
				PostID = gradeId,
				DeletedPhone = null,
				EmployeeName = string.Empty,
				EmployeeFamily = string.Empty,
				FatherName = string.Empty,
				SHMeli = string.Empty,
				TarikhTavalod = null,
				GroupID = groupId,
				EmployeeExit = 0,
				Session = false,
				OverTime = false,
				OverWork = false,
				IntroductionID = 0,
				CorrectionDayofYear = 0,
				Barcode = null,
				SeniorityAddDate = null,
				SeniorityAddValue = 0.0M,
				YearlySeniorityBefore = null,
				YearlySeniorityPostWar = null,
				YearlySeniorityPrev = null,
				YearlySeniorityTotal = null,
				YearlyWorkSeniorityBefore = null,
				YearlyWorkSeniorityCurrent = null,
				YearlyWorkSeniorityPostWar = null,
				EmployeeStatus = 0,
				IsArmySoldier = false,
				EmpWriteProcEmpID = 0,
				EmpWriteProcDate = null,
				IsStartEffective = false,
				CESBEmployeeID = null,
				ContractID = null,
				Initial = null,
				DirectManagerPostNumber = null,
				SituationChangeEffectY = null,
				MomayyezCode = 0,
				RegisterInSite = false,
				IsPresence = false,
				FpEmpId = 0,
				zkFPID = 0,
				zkDeviceId = 0,
				HasCartable = false,
				RollCallSerial = null,
				StoreID = 0
			};
			// A fresh instance is created on every call, so callers can change it without
			// affecting later results.
			return newDalnoroEmployee;
		}
    }
}
