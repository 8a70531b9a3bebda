namespace Dalnoro.Business.Workflow.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Business.Dalnoro.EntityComponents;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
    using global::Dalnoro.SharedConcepts.Dto;
    using global::Dalnoro.SharedConcepts.DtoMobile;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
    using global::Dalnoro.SharedConcepts.WorkflowDefinitions;
    using global::Dalnoro.SharedConcepts.WorkflowDto;
    using global::ServiceShared;
    using Singletons;


    /// <summary>
    /// The role listing with names, linked employees and departments, and the checked Add/Update,
    /// written against another version of the role DTOs and filters (EmpNo, SectionId, Employees,
    /// NumberOfLimitAdmin, GetRoleId) and of names that stand nowhere (GetEmployeeNameAndSectionName,
    /// WorkflowLimitManagerComponent.GetCountOfLimitAdmin, WorkflowLimitManagerList,
    /// DalnoroOperationException, EmployeeComponent.FindActiveCachedEmployees); this piece stays out.
    /// </summary>
    public partial class WorkflowEmployeeRoleComponent
    {
        public List<DtoWorkflowEmployeeRole> GetAll(WorkflowEmployeeRoleFilter filter)
        {
            var employeeRoles = this._workflowEmployeeRoleBusinessObject.GetAll(filter);
            var freeEmployees = new List<DtoWorkflowEmployeeInfoWithRole>();
            // Deferred query over employeeRoles; rows with no EmpNo are skipped, so a list where
            // every EmpNo is null leaves freeEmployees empty.
            var notFreeEmployees = employeeRoles.Where(p => p.EmpNo != null).Select(p => p.EmpNo.Value);
            List<DtoSection> sections;
            // Only the first role id in the filter decides the enrichment below; with no filter or
            // no role id the raw list is returned unenriched.
            var roleType = filter?.GetRoleId()?.FirstOrDefault();
            if (roleType == null)
            {
                return employeeRoles;
            }

            // The linked-employee lookup runs only when at least one row carries an EmpNo, so an
            // empty or all-null list makes no extra call.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(notFreeEmployees))
            {
                var freeAndUnfreeEmployeeRoleFilter =
                    new FreeAndUnfreeEmployeeRoleFilter
                    {
                        EmployeeNumbers = notFreeEmployees.ToList()
                    };
                freeEmployees = this.GetFreeAndUnFreeEmpRoleEmployee(
                    freeAndUnfreeEmployeeRoleFilter,
                    (RoleEnumeration) roleType);
            }

            sections = new List<DtoSection>();

            // Same rule for departments: rows without a SectionId contribute nothing and an empty
            // set skips the lookup, leaving sections empty.
            var notFreeSections = employeeRoles.Where(p => p.SectionId != null).Select(p => p.SectionId.Value);
            if (CollectionHelper.IsCollectionNotNullOrEmpty(notFreeSections))
            {
                var freeAndUnfreeSectionRoleFilter = new FreeAndUnfreeSectionRoleFilter
                                                         {
                                                             SectionIds = notFreeSections.ToList()
                                                         };
                sections = this.GetFreeAndUnFreeEmpRoleSection(
                    freeAndUnfreeSectionRoleFilter,
                    (RoleEnumeration) roleType);
            }

            foreach (var employeeRole in employeeRoles)
            {
                // Local copy used by the lambdas below so each one filters on the current row.
                var employeeRole1 = employeeRole;
                employeeRole.EmployeeName = this.GetEmployeeNameAndSectionName(
                    employeeRole1.EmpNo,
                    false);
                // Each row gets only the lookup entries matching its own EmpNo and SectionId; a
                // row with null keys matches entries whose key is also null.
                employeeRole.Employees =
                    freeEmployees.Where(p => p.EmpNo == employeeRole1.EmpNo).ToList();
                employeeRole.Sections = sections.Where(p => p.SectionId == employeeRole1.SectionId).ToList();
            }
            // Limit-administrator counts are filled in only for the WorkCircleAdmin role; every
            // other role returns here with the counts untouched.
            if (roleType != (int)RoleEnumeration.WorkCircleAdmin)
            {
                return employeeRoles;
            }
            
            var workflowLimitManagerComponent = new WorkflowLimitManagerComponent(
                this.Database,
                this.SharedParameters);
            // One count call per row, so the cost grows with the number of role holders returned.
            foreach (var employeeRole in employeeRoles)
            {
                employeeRole.NumberOfLimitAdmin = workflowLimitManagerComponent.GetCountOfLimitAdmin(
                    employeeRole.Emp_No);
            }

            return employeeRoles;
        }

        /// <summary>
        /// Validation runs first and may throw DalnoroOperationException; it can also overwrite
        /// NumberOfLimitAdmin before the row is saved.
        /// </summary>
        public DtoWorkflowEmployeeRole Add(DtoWorkflowEmployeeRole employeeRole)
        {
            this.ValidateEmployee(employeeRole);
            return this._workflowEmployeeRoleBusinessObject.Add(employeeRole);
        }

        /// <summary>
        /// Same validation as Add, so an update is rejected for an undefined role, an inactive
        /// employee or an unknown department.
        /// </summary>
        public bool Update(DtoWorkflowEmployeeRole employeeRole)
        {
            this.ValidateEmployee(employeeRole);
            return this._workflowEmployeeRoleBusinessObject.Update(employeeRole);
        }

        /// <summary>
        /// Checks run in order role, employee, department, and the first failure throws; the final
        /// step also mutates the DTO for non-WorkCircleAdmin roles.
        /// </summary>
        private void ValidateEmployee(DtoWorkflowEmployeeRole employeeRole)
        {
            // Enum.IsDefined rejects any numeric RoleId that has no named RoleEnumeration member.
            if (!Enum.IsDefined(typeof(RoleEnumeration), employeeRole.RoleId))
            {
                throw new DalnoroOperationException(OperationResultStatus.TheMessageDoesNotExist);
            }

            using (var employeeComponent = new EmployeeComponent(this.Database, this.SharedParameters))
            {
                // Only active cached employees count, so an employee number that exists but is
                // inactive fails here.
                if (employeeComponent.FindActiveCachedEmployees(x => x.Emp_No == employeeRole.Emp_No) == null)
                {
                    // The missing-employee case raises the same status as a missing department, so
                    // callers cannot tell the two failures apart by status.
                    throw new DalnoroOperationException(
                        OperationResultStatus.ThereIsNoSectionAssociatedWithThisEmployeeNumber);
                }
            }

            // A null SectionId matches no department row, so a role without a department is
            // rejected here.
            if (this.Database.Sections.FirstOrDefault(p => p.SectionId == employeeRole.SectionId) ==
                null)
            {
                throw new DalnoroOperationException(
                    OperationResultStatus.ThereIsNoSectionAssociatedWithThisEmployeeNumber);
            }

            // For every role other than WorkCircleAdmin, any incoming NumberOfLimitAdmin is
            // replaced with WorkflowLimitManagerList.Items before saving.
            if ((int)employeeRole.RoleId != (int)RoleEnumeration.WorkCircleAdmin)
            {
                employeeRole.NumberOfLimitAdmin = WorkflowLimitManagerList.Items;
            }
        }
    }
}
