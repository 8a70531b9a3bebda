/*
 * Runs workflow move-up steps by forwarding to a WorkflowMoveUpBusinessObject built once from the
 * GConnection connection string. Each public method also fetches a fresh value from GConnection
 * and disposes it in a finally block. That value is released whether the business call returns or
 * throws.
 */
using System.Data.SqlClient;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;

using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed class WorkflowMoveUpComponent : BaseComponent
    {
        private readonly WorkflowMoveUpBusinessObject _workflowBusinessObject;

        public WorkflowMoveUpComponent(DalnoroEntities database, ServiceShared.SharedParameters sharedParameter) : base(database, sharedParameter)
        {
            var sqlConnection = GConnection.ConnectionString();
            _workflowBusinessObject = new WorkflowMoveUpBusinessObject(sqlConnection);
        }

        /// <summary>
        /// Passes all six values in the same order to ReflectOutgoingAfterMove and returns its bool
        /// unchanged.
        /// </summary>
        public bool ExecuteMoveUp(int requestId, double orderManager, double orderEmp, int cardType, double empNO, double yearNo)
        {
            var sqlConnection = GConnection.ConnectionString();
            try
            {
                return _workflowBusinessObject.ReflectOutgoingAfterMove(requestId, orderManager, orderEmp, cardType, empNO, yearNo);
            }
            finally
            {
                if (sqlConnection != null) sqlConnection.Dispose();
            }

        }

        /// <summary>
        /// The result is whatever GetOrderManager returns for the card, action and request, with no
        /// further counting or filtering here.
        /// </summary>
        public int CountMoveUpCandidates(double cardNo, int actionId, int requestId)
        {
            var sqlConnection = GConnection.ConnectionString();
            try
            {
                return _workflowBusinessObject.GetOrderManager(cardNo, actionId, requestId);
            }
            finally
            {
                if (sqlConnection != null) sqlConnection.Dispose();
            }

        }
    }
}
