/*
 * Business object for WorkflowEmployeeSummaryInformation rows identified by Emp_No, whose save and
 * removal hooks are all empty. Unlike the other business objects here, entities are written
 * without InsertCommonColumns and a null entity gets no ErrorFound check before removal. Whatever
 * values the caller sets are stored as they are.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject {
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using Dapper;
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    public partial class WorkflowEmployeeSummaryInformationBusinessObject : BaseBusinessObject<WorkflowEmployeeSummaryInformation, int>
    {
        public WorkflowEmployeeSummaryInformationBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        protected override void BeforeAddOrInsert(WorkflowEmployeeSummaryInformation entity)
        {
        }

        protected override void BeforeUpdateOrSaveChanges(WorkflowEmployeeSummaryInformation entity)
        {
        }

        protected override void BeforeRemoveOrDelete(WorkflowEmployeeSummaryInformation entity)
        {
        }
    }
}							
