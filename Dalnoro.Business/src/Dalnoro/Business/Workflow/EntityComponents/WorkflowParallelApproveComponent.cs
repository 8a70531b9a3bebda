/*
 * Keeps parallel-approve assignments and the matching Parallel workflow employee roles in step,
 * along two paths. On the card path, records are written through the parallel-approve business
 * object. On the section path, the approver number and entry date are stored on an employee
 * Section. Every insert or change pairs the main write with a role insert, and changes first
 * delete the Parallel role of the employee being replaced. Deletes are refused while the approver
 * still has parallel requests, as counted by CountExistParallelRequest.
 */
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using ServiceShared;
using System.ServiceModel;
using DtoWorkflowEmployeeRole = Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole;
using DtoParallelApprove = Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove;
using DtoWorkflowCardDetail = Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardDetail;
using HrFaultExceptionFaultDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class WorkflowParallelApproveComponent : BaseComponent
    {
        private readonly WorkflowParallelApproveBusinessObject _workflowParallelApproveBusinessObject;
        private readonly WorkflowEmployeeRoleComponent _workflowEmployeeRoleComponent;
        private readonly SectionComponent _sectionComponent;

        public WorkflowParallelApproveComponent(DalnoroEntities database, SharedParameters sharedParameter) :
            base(database, sharedParameter)
        {
            // The database and sharedParameter arguments only reach the base class; all three
            // helpers are built from DalnoroKernel.PersistentResources, and the role and section
            // components take the shared parameter before the entities.
            var sqlConnection = DalnoroKernel.PersistentResources.LocalSharedParameter1.SqlConnection;
            this._workflowParallelApproveBusinessObject = new WorkflowParallelApproveBusinessObject(sqlConnection);
            this._workflowEmployeeRoleComponent = new WorkflowEmployeeRoleComponent(DalnoroKernel.PersistentResources.LocalSharedParameter1, DalnoroKernel.PersistentResources.LocalDalnoroEntities);
            this._sectionComponent = new SectionComponent(DalnoroKernel.PersistentResources.LocalSharedParameter1, DalnoroKernel.PersistentResources.LocalDalnoroEntities);

        }

        #region Normal Methods

        public List<DtoParallelApprove> GetAllActiveCardsWithParallelApprove()
        {
            // Update and delete look up the current record by Code in this list before writing.
            return this._workflowParallelApproveBusinessObject.SelectDefault();
        }

        public DtoParallelApprove InsertParallelApprove(DtoParallelApprove parallelApprove)
        {
            ApiInputParametersValidator.ValidateParameterIsNull(parallelApprove);

            // The record is inserted before the role, and the value returned to the caller is this
            // insert's result; the role insert's return value is ignored.
            var result = this._workflowParallelApproveBusinessObject.Insert(parallelApprove);
            WorkflowEmployeeRoleComponent _workflowEmployeeRoleComponentLocal = this._workflowEmployeeRoleComponent;

            DtoWorkflowEmployeeRole newItem = new DtoWorkflowEmployeeRole();
            int? employeeNoForInsert = parallelApprove.EmployeeNo;
            // Convert.ToInt32 on a null int? returns 0, and Convert.ToDateTime on a null DateTime?
            // returns DateTime.MinValue, so missing fields give a role with employee 0 or the
            // minimum date rather than an error.
            newItem.EmployeeNo = Convert.ToInt32(employeeNoForInsert);
            newItem.RoleType = Convert.ToInt16(RoleEnumeration.Parallel);
            DateTime? validFromForInsert = parallelApprove.EntryDate;
            newItem.ValidFrom = Convert.ToDateTime(validFromForInsert);
            int? personNoForInsert = parallelApprove.PersonNo;
            newItem.TagNo = Convert.ToInt32(personNoForInsert);

            var insertWorkflowRole = _workflowEmployeeRoleComponentLocal.InsertWorkflowEmployeeRole(newItem);

            return result;
        }

        public bool UpdateParallelApprove(DtoParallelApprove parallelApprove)
        {
            ApiInputParametersValidator.ValidateParameterIsNull(parallelApprove);

            // The stored row is read before the update so that the previous EmployeeNo is still
            // known after the update replaces it; an unknown Code throws DataNotExist and nothing
            // is written.
            var model = this.GetAllActiveCardsWithParallelApprove().FirstOrDefault(d => d.Code == parallelApprove.Code);
            if (null == model)
                throw ExceptionGenerator.ArgumentException(HrFaultExceptionFaultDefinitions.DataNotExist);


            var result = this._workflowParallelApproveBusinessObject.Update(parallelApprove);
            WorkflowEmployeeRoleComponent _workflowEmployeeRoleComponentLocal = this._workflowEmployeeRoleComponent;

            int? employeeNoForDelete = model.EmployeeNo;
            // The role removed belongs to the previous employee (model), not the incoming one. If
            // an approver changes from employee 12 to 34, the role of 12 is deleted and the role
            // of 34 is inserted below.
            bool deleteWorkflowRole = _workflowEmployeeRoleComponentLocal.DeleteWorkflowEmployeeRole(Convert.ToInt32(employeeNoForDelete), RoleEnumeration.Parallel);

            DtoWorkflowEmployeeRole modifiedItem = new DtoWorkflowEmployeeRole();
            int? employeeNoForModify = parallelApprove.EmployeeNo;
            modifiedItem.EmployeeNo = Convert.ToInt32(employeeNoForModify);
            modifiedItem.RoleType = Convert.ToInt16(RoleEnumeration.Parallel);
            DateTime? validFromForModify = parallelApprove.EntryDate;
            modifiedItem.ValidFrom = Convert.ToDateTime(validFromForModify);
            int? personNoForModify = parallelApprove.PersonNo;
            modifiedItem.TagNo = Convert.ToInt32(personNoForModify);
            var insertWorkflowRole = _workflowEmployeeRoleComponentLocal.InsertWorkflowEmployeeRole(modifiedItem);

            return result;
        }


        public void DeleteParallelApproveById(int id)
        {

            var model = this.GetAllActiveCardsWithParallelApprove().FirstOrDefault(d => d.Code == id);
            if (null == model)
                throw ExceptionGenerator.ArgumentException(HrFaultExceptionFaultDefinitions.DataNotExist);


            int? employeeNoForCheck = model.EmployeeNo;
            // This check runs before any delete, so a refused call leaves both the record and the
            // role untouched.
            if (this.CountExistParallelRequest(Convert.ToInt32(employeeNoForCheck)) > 0)
                throw ExceptionGenerator.ArgumentException(HrFaultExceptionFaultDefinitions.ExistRelatedChildData);

            // A Code outside the short range makes Convert.ToInt16 throw OverflowException before
            // the delete runs.
            short codeForDelete = Convert.ToInt16(model.Code);
            this._workflowParallelApproveBusinessObject.Delete(codeForDelete, null);
            WorkflowEmployeeRoleComponent _workflowEmployeeRoleComponentLocal = this._workflowEmployeeRoleComponent;



            int? employeeNoForDelete = model.EmployeeNo;
            // The role is removed only after the record delete, using the employee number captured
            // from the stored row.
            bool deleteWorkflowRole = _workflowEmployeeRoleComponentLocal.DeleteWorkflowEmployeeRole(Convert.ToInt32(employeeNoForDelete), RoleEnumeration.Parallel);
        }

        #endregion

        #region Section Page Functions

        public void SetSectionParallelApprove(DtoParallelApprove parallelApprove)
        {
            // Incomplete input is ignored silently instead of raising an error, so callers get no
            // signal that nothing was saved.
            if (parallelApprove == null ||
                parallelApprove.PersonNo == null ||
                parallelApprove.EmployeeNo == null ||
                parallelApprove.EntryDate == null)
                return;

            int? personNoForSetSection = parallelApprove.PersonNo;
            // PersonNo is used as the section number under the Employee header code.
            Section section = this._sectionComponent.FindCurrentUserSectionByNumber(Convert.ToInt32(personNoForSetSection), SectionHeaderCode.Employee);

            int? approverNoForCheck = section.ApproveParallelHREmployeeNo;
            // A non-null approver means a replacement: the old number is saved before the section
            // is overwritten, so its role can be deleted afterwards. For example, with a previous
            // approver of 12 and an incoming one of 34, the section ends with 34, the role of 12
            // is deleted and the role of 34 is inserted.
            if (approverNoForCheck != null)
            {
                int previousEmployeeNo = Convert.ToInt32(section.ApproveParallelHREmployeeNo);
                int? employeeNoForAssign = parallelApprove.EmployeeNo;
                section.ApproveParallelHREmployeeNo = Convert.ToInt32(employeeNoForAssign);
                var entryDateForAssign = parallelApprove.EntryDate;
                section.ApproveParallelHREmployeeEntryDate = Convert.ToDateTime(entryDateForAssign);
                Section updateSection = this._sectionComponent.InsertOrUpdate(section);

                bool deleteWorkflowRole = this._workflowEmployeeRoleComponent.DeleteWorkflowEmployeeRole(previousEmployeeNo, RoleEnumeration.Parallel);

                DtoWorkflowEmployeeRole modifiedItem = new DtoWorkflowEmployeeRole();
                modifiedItem.EmployeeNo = Convert.ToInt32(parallelApprove.EmployeeNo);
                modifiedItem.RoleType = Convert.ToInt16(RoleEnumeration.Parallel);
                modifiedItem.ValidFrom = Convert.ToDateTime(parallelApprove.EntryDate);
                modifiedItem.TagNo = Convert.ToInt32(parallelApprove.PersonNo);
                var updateWorkflowRole = this._workflowEmployeeRoleComponent.InsertWorkflowEmployeeRole(modifiedItem);
                // This return keeps the first-assignment path below from also running and
                // inserting a duplicate role.
                return;
            }

            // No approver is set yet, so the section gets one and a role is inserted without
            // deleting any earlier role.
            int? newEmployeeNoForAssign = parallelApprove.EmployeeNo;
            section.ApproveParallelHREmployeeNo = Convert.ToInt32(newEmployeeNoForAssign);
            var newEntryDateForAssign = parallelApprove.EntryDate;
            section.ApproveParallelHREmployeeEntryDate = Convert.ToDateTime(newEntryDateForAssign);
            Section insertSection = this._sectionComponent.InsertOrUpdate(section);

            DtoWorkflowEmployeeRole newItem = new DtoWorkflowEmployeeRole();
            newItem.EmployeeNo = Convert.ToInt32(parallelApprove.EmployeeNo);
            newItem.RoleType = Convert.ToInt16(RoleEnumeration.Parallel);
            newItem.ValidFrom = Convert.ToDateTime(parallelApprove.EntryDate);
            newItem.TagNo = Convert.ToInt32(parallelApprove.PersonNo);
            var insertWorkflowRole = this._workflowEmployeeRoleComponent.InsertWorkflowEmployeeRole(newItem);
        }

        public void DeleteParallelApproveForSection(int secNo)
        {
            // secNo goes straight to the section lookup, the same way PersonNo does in
            // SetSectionParallelApprove.
            Section section = this._sectionComponent.FindCurrentUserSectionByNumber(secNo, SectionHeaderCode.Employee);

            int? codeForCheck = section.ApproveParallelHREmployeeNo;
            // A section without an approver is left as it is, with no error raised.
            if (codeForCheck != null)
            {
                int existParallelRequest = this.CountExistParallelRequest(Convert.ToInt32(section.ApproveParallelHREmployeeNo));

                if (existParallelRequest > 0)
                {
                    // Unlike the card path, this raises a business exception whose message carries
                    // the section number and the request count.
                    throw ExceptionGenerator
                        .BusinessException(HrFaultExceptionFaultDefinitions.ExistRelatedChildData, string.Format("Can't delete parallel approve for sec code: {0} for exist requestCount: {1}", secNo, existParallelRequest));
                }

                // The number is captured before the field is cleared, because it is still needed
                // for the role delete after the section is saved.
                int employeeForDelete = Convert.ToInt32(section.ApproveParallelHREmployeeNo);

                section.ApproveParallelHREmployeeNo = null;

                section.ApproveParallelHREmployeeEntryDate = null;
                Section updateSection = this._sectionComponent.InsertOrUpdate(section);

                // The role is deleted only after the cleared section has been saved.
                bool deleteWorkflowRole = this._workflowEmployeeRoleComponent.DeleteWorkflowEmployeeRole(employeeForDelete, RoleEnumeration.Parallel);
            }
        }

        /// <summary>
        /// Passes straight through to the business object; a result above zero blocks both delete
        /// paths.
        /// </summary>
        public int CountExistParallelRequest(int empNo)
        {
            return this._workflowParallelApproveBusinessObject.CountExistParallelRequest(empNo);
        }

        #endregion
    }
}
