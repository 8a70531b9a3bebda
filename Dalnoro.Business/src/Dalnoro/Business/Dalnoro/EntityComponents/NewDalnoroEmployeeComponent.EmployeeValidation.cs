/*
 * Checks a new employee record against existing data and throws a BusinessException on the first
 * failed rule. ValidateEmployeeAssignments confirms that any group and service numbers given
 * resolve through their components. It then finds the employee's section in the branch section
 * cache, and uses that section's branch code to find a cached branch. ValidateNewEmployee requires
 * a section number and rejects employee or person numbers already in use, while
 * CheckDuplicateEmployee searches the employee cache for either number.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewDalnoroEmployeeComponent : NewBaseComponent
	{
		#region NewMethods
		private void ValidateEmployeeAssignments(NewDalnoroEmployee employee, NewParamFileMonthly paramFileMonthly)
		{
			ValidateNewEmployee(employee, paramFileMonthly);
			var processGroupComponent = new NewGroupComponent(CurrentUnitOfWorkAdapter,
				CurrentSecurityServiceAdapter);
			var sharedEmployeeService = new NewServiceComponent(CurrentUnitOfWorkAdapter,
				CurrentSecurityServiceAdapter);
			var processDalnoroSectioncomponent = new NewDalnoroSectionComponent(CurrentUnitOfWorkAdapter,
				CurrentSecurityServiceAdapter);

			// Group and service numbers are optional, and each one is checked only when it has a
			// value.
			if (employee.Pro_Gro_No != null)
			{
				var missedGroupNo = processGroupComponent.GetGroupsByNumbers(new List<short> { employee.Pro_Gro_No.Value });
				if (missedGroupNo == null)
				{
					throw new BusinessException(OperationResultStatus.RECORD_NOT_FOUND, Messages.DalnoroProccess.GroupNoNotFoundError, employee.Pro_Gro_No);
				}
			}
			if (employee.Ser_No != null)
			{
				var missedServiceNo = sharedEmployeeService.GetServicesByNumbers(new List<int> { employee.Ser_No.Value });
				if (missedServiceNo == null)
				{
					throw new BusinessException(OperationResultStatus.RECORD_NOT_FOUND, Messages.DalnoroProccess.ServiceNoNotFoundError, employee.Ser_No.Value);
				}
			}

			// The first cached section with an equal number is taken, and its BranchCode drives
			// the branch lookup below, so the section must be found before the branch.
			SectionCache section = processDalnoroSectioncomponent.QueryBranchSectionCache(row => row.Sec_No == employee.Sec_No).FirstOrDefault();
			if (section == null)
			{
				throw new BusinessException(OperationResultStatus.RECORD_NOT_FOUND, Messages.DalnoroProccess
						.SectionNotFoundError, employee.Sec_No);
			}
			var branchComponent = new NewBranchComponent(CurrentUnitOfWorkAdapter,
				CurrentSecurityServiceAdapter);

			BranchCache branch = branchComponent.FindCachedBranches(row => row.BranchCode == section.BranchCode).FirstOrDefault();
			if (branch == null)
			{
				throw new BusinessException(OperationResultStatus.RECORD_NOT_FOUND, Messages.DalnoroProccess.BranchNotFoundError, section.BranchCode);
			}
		}

		private void ValidateNewEmployee(NewDalnoroEmployee employee)
		{
			// A missing section number is reported as a system error, and it is raised before any
			// lookup runs.
			if (employee.Sec_No == null)
			{
				throw new BusinessException(OperationResultStatus.SYSTEM_ERROR, Messages.DalnoroProccess.SectionNumberIsMissed, employee.Emp_No);
			}

			var employeeComponent = new NewSharedEmployeeComponent(CurrentUnitOfWorkAdapter,
				CurrentSecurityServiceAdapter);
			// Employee number is checked before person number, so a record clashing on both
			// reports only the employee number.
			if (employeeComponent.HasEmployeeNumber(employee.Emp_No))
			{
				throw new BusinessException(OperationResultStatus.RECORD_EXISTED, Messages.DalnoroProccess.EmployeeEmpNoIsExisted, employee.Emp_No);
			}
			if (employeeComponent.HasPersonNumber(employee.Pers_No))
			{
				throw new BusinessException(OperationResultStatus.RECORD_EXISTED, Messages.DalnoroProccess.EmployeePerNoIsExisted, employee.Pers_No);
			}
		}

		private void CheckDuplicateEmployee(NewDalnoroEmployee employee)
		{
			// A match on either number rejects the record: a fresh Pers_No with an existing Emp_No
			// still throws, and the message carries the person number.
			var existingEmployee = ListEmployeeCaches(row => row.Pers_No == employee.Pers_No || row.Emp_No == employee.Emp_No).FirstOrDefault();
			if (existingEmployee != null)
			{
				throw new BusinessException(OperationResultStatus.RECORD_EXISTED, Messages.DalnoroProccess.EmployeePerNoIsExisted, employee.Pers_No);
			}
		}
		#endregion

	}
}
