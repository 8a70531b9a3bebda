using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Insert, Delete and Update of another version: they validate through a ConferCanBeDone and
    /// grant or revoke the deputy role through a SecurityHelper that stand nowhere, throw a
    /// DalnoroOperationException that stands nowhere, and read DtoConferment members of that
    /// version (SecNo, ActionId, AnotherEmployee, IsDlt) and ConfermentFilter.IdList. Stays out.
    /// </summary>
    public partial class WorkflowConfermentComponent
    {
        public DtoConferment Insert(DtoConferment conferment)
        {
            // Validation runs first, so an invalid conferment is rejected before any overlap
            // lookup or insert.
            ConferCanBeDone(conferment);
            var existingConferment = GetExist(conferment.ManagerEmp_No, conferment.ActionId.GetValueOrDefault(),
                conferment.SecNo, conferment.StartDate, conferment.EndDate);
            // Only one conferment may cover a given action for the same period. An overlap is
            // rejected and the other employee is named in the message.
            if (existingConferment != null)
                throw new DalnoroOperationException(OperationResultStatus.AnotherConfermentExist, $"ActionId = {conferment.ActionId}, AnotherEmployee = {existingConferment.AnotherEmployee?.Id}");

            var createdItem = _workflowConfermentBusinessObject.Insert(conferment);
            // The conferment row is inserted before the deputy role is created. The role takes the
            // conferment's start and end dates, so the deputy's rights cover the same period.
            var role = new DtoWorkflowEmployeeRole();
            role.EmployeeId = conferment.AnotherEmployee.Id;
            role.RoleId = (int)RoleEnumeration.قائم_مقام;
            role.StartDate = (DateTime?)conferment.StartDate;
            role.EndDate = (DateTime?)conferment.EndDate;
            role.ManagerEmpNo = conferment.ManagerEmp_No;

            DtoWorkflowEmployeeRole roleCreated = SecurityHelper.Instance(SharedParameter, _databaseEntities).Role.Create(role);
            return createdItem;
        }

        public bool Delete(int id)
        {
            var filter = new ConfermentFilter();
            var idList = new List<int>();
            idList.Add(id);
            filter.IdList = idList;


            // The lookup goes through Search with a one-item id list, so at most the first match
            // is used.
            var item = _workflowConfermentBusinessObject.Search(filter).FirstOrDefault();

            if (item == null)
                throw new DalnoroOperationException(OperationResultStatus.Fail, $"ConfermentId= {id}");

            // This is a soft delete. The row is kept and flagged with IsDlt.
            var model = item;
            model.IsDlt = true;

            var result = _workflowConfermentBusinessObject.Update(model);

            // Removes the deputy role that Insert granted, matched on manager, deputy and the
            // deputy role id.
            var roleDeleted = SecurityHelper.Instance(SharedParameter, _databaseEntities).Role.Delete(model.ManagerEmp_No, model.AnotherEmployee.Id, (int)RoleEnumeration.قائم_مقام);
            return result;
        }

        public bool Update(DtoConferment conferment)
        {
            // Runs the same validation as Insert before the row is changed.
            ConferCanBeDone(conferment);

            var result=_workflowConfermentBusinessObject.Update(conferment);

            return result;
        }
    }
}
