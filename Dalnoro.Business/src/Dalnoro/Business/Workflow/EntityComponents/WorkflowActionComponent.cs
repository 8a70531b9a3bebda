/*
 * Exposes workflow action queries by forwarding each call to one WorkflowActionBusinessObject,
 * which is built in the constructor on the context's database connection. The methods add no logic
 * of their own, and all of them share that one object.
 */
using System.Collections.Generic;
using System.Data;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class WorkflowActionComponent : BaseComponent
    {
        private readonly WorkflowActionBusinessObject _actionBusinessObject;

        public WorkflowActionComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // `as` yields null if the context's connection is not a SqlClient connection, and the
            // business object is then built with null. It keeps this connection for the
            // component's whole life.
            var connection = _databaseEntities.Database.Connection as System.Data.SqlClient.SqlConnection;
            _actionBusinessObject = new WorkflowActionBusinessObject(connection);
        }


        public List<DtoWorkflowAction> SearchInWorkflowAction(PagingData<WorkflowActionFilter, WorkflowActionSortEnumeration> searchInfo)
        {
            return _actionBusinessObject.SearchWorkflowAction(searchInfo);
        }

        /// <summary>
        /// Both filters default to null and are forwarded as given.
        /// </summary>
        public List<DtoWorkflowAction> GetActiveIsPermissionAction(long? empNo = null, RoleEnumeration? role = null)
        {
            return _actionBusinessObject.GetActiveIsPermissionAction(empNo, role);
        }

        public List<DtoWorkflowAction> SearchWorkflowActionForAdmin()
        {
            return _actionBusinessObject.SearchWorkflowActionForAdmin();
        }
    }
}
