/*
 * Wraps one workflow employee-role business object and forwards each call to it. The constructor
 * takes the SQL connection from the entity context passed to the base class and hands it to that
 * business object. Every public method passes its arguments unchanged to the business-object
 * method of the same name and returns that result. The calls cover four kinds of role data: role
 * records, role-to-employee links, role-to-section links and role-to-action links. Apart from
 * construction, no call order is required, and the component keeps no state of its own.
 */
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
    /// Workflow role component: lists role holders enriched with names, linked employees and
    /// departments, and validates role, employee and department before delegating writes to the
    /// business object.
    /// </summary>
    public partial class WorkflowEmployeeRoleComponent : BaseComponent
    {
        /// <summary>
        /// Set once in the constructor and used by every method; because nothing is cached here,
        /// each call reaches the business object.
        /// </summary>
        private readonly WorkflowEmployeeRoleBusinessObject _workflowEmployeeRoleBusinessObject;

        /// <summary>
        /// The base constructor runs first with the context and shared parameters, which makes the
        /// Database property read below available.
        /// </summary>
        public WorkflowEmployeeRoleComponent(DalnoroEntities database, SharedParameters sharedParameter) :
            base(database, sharedParameter)
        {
            // The "as" cast yields null when the context's connection is not a SqlConnection, and
            // that null is passed straight to the business object.
            var sqlConnection = this.Database.Database.Connection as System.Data.SqlClient.SqlConnection;
            // Only the raw connection reaches the business object; the entity context and
            // sharedParameter are not passed to it.
            this._workflowEmployeeRoleBusinessObject = new WorkflowEmployeeRoleBusinessObject(sqlConnection);
        }

        /// <summary>
        /// Takes an employee number and role, unlike the filter-based Delete overload below; the
        /// boolean comes straight from the business object.
        /// </summary>
        public bool DeleteWithOtherRelatedObjects(int empNo, RoleEnumeration roleId)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteWithOtherRelatedObjects(empNo, roleId);
        }

        public bool Delete(WorkflowEmployeeRoleFilter filter)
        {
            return this._workflowEmployeeRoleBusinessObject.Delete(filter);
        }
        /// <summary>
        /// GetWithManagerName selects rows by filter, while GetWithManagerCount below selects them
        /// by employee number alone.
        /// </summary>
        public List<DtoWFEmployeeRole> GetWithManagerName(WorkflowEmployeeRoleFilter filter)
        {
            return this._workflowEmployeeRoleBusinessObject.GetWithManagerName(filter);
        }

        public List<DtoWFEmployeeRole> GetWithManagerCount(int empNo)
        {
            return this._workflowEmployeeRoleBusinessObject.GetWithManagerCount(empNo);
        }

        /// <summary>
        /// The employee, role and action triple goes through unchanged, so each check is answered
        /// by the business object.
        /// </summary>
        public bool IsAccess(int empNo, RoleEnumeration role, ActionEnum action)
        {
            return this._workflowEmployeeRoleBusinessObject.IsAccess(empNo, role, action);
        }

        /// <summary>
        /// Takes only the filter; GetFreeAndUnFreeEmpRoleEmployee below takes the same filter plus
        /// a role.
        /// </summary>
        public List<DtoWorkflowEmployeeInfoWithRole> GetListOfEmployees(
            FreeAndUnfreeEmployeeRoleFilter filter)
        {
            return this._workflowEmployeeRoleBusinessObject.GetListOfEmployees(filter);
        }

        public List<DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(
            FreeAndUnfreeEmployeeRoleFilter filter,
            RoleEnumeration role)
        {
            return this._workflowEmployeeRoleBusinessObject.GetFreeAndUnFreeEmpRoleEmployee(filter, role);
        }

        /// <summary>
        /// Inserts and deletes by key-pair list; the overload on the third method below deletes by
        /// employee number and role instead.
        /// </summary>
        public bool InsertEmpRoleEmployee(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return this._workflowEmployeeRoleBusinessObject.InsertEmpRoleEmployee(keyPairValues);
        }

        public bool DeleteEmpRoleEmployee(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleEmployee(keyPairValues);
        }

        public bool DeleteEmpRoleEmployee(int empNo, RoleEnumeration roleId)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleEmployee(empNo, roleId);
        }

        /// <summary>
        /// The employee number is a long here, while the other methods take int. When no role is
        /// given, null is passed on as null.
        /// </summary>
        public List<DtoSection> AuthorizedSectionForEmployee(long empNo, RoleEnumeration? role = null)
        {
            return this._workflowEmployeeRoleBusinessObject.AuthorizedSectionForEmployee(empNo, role);
        }

        /// <summary>
        /// This is the section counterpart of GetFreeAndUnFreeEmpRoleEmployee, and its results are
        /// DtoSection items.
        /// </summary>
        public List<DtoSection> GetFreeAndUnFreeEmpRoleSection(
            FreeAndUnfreeSectionRoleFilter filter,
            RoleEnumeration role)
        {
            return this._workflowEmployeeRoleBusinessObject.GetFreeAndUnFreeEmpRoleSection(filter, role);
        }

        public bool InsertEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return this._workflowEmployeeRoleBusinessObject.InsertEmpRoleSection(keyPairValues);
        }

        public bool DeleteEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleSection(keyPairValues);
        }

        public bool DeleteEmpRoleSection(int empNo, RoleEnumeration roleId)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleSection(empNo, roleId);
        }

        /// <summary>
        /// When callers omit isShowAll, it defaults to true here before being forwarded.
        /// </summary>
        public List<DtoWorkflowAction> GetActionInfo(int employeeRoleId, bool isShowAll = true)
        {
            return this._workflowEmployeeRoleBusinessObject.GetActionInfo(employeeRoleId, isShowAll);
        }

        /// <summary>
        /// Links one action to a role record identified by employeeRoleId, not by employee number.
        /// </summary>
        public bool InsertEmpRoleAction(int actionId, int employeeRoleId)
        {
            return this._workflowEmployeeRoleBusinessObject.InsertEmpRoleAction(actionId, employeeRoleId);
        }

        /// <summary>
        /// The two DeleteEmpRoleAction overloads identify the target differently: this one by
        /// employee number and role, the next by role record id.
        /// </summary>
        public bool DeleteEmpRoleAction(int empNo, RoleEnumeration roleId)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleAction(empNo, roleId);
        }

        public bool DeleteEmpRoleAction(int employeeRoleId)
        {
            return this._workflowEmployeeRoleBusinessObject.DeleteEmpRoleAction(employeeRoleId);
        }

    }
}
