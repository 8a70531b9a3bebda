/*
 * Gives workflow callers attachment reads and writes for a request by forwarding each call
 * unchanged to one WorkflowAttachmentBusinessObject. That object is created once in the
 * constructor and kept for the component's lifetime. Results, including the int returned by the
 * write methods, come straight from it.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using System.Collections.Generic;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class WorkflowAttachmentComponent : BaseComponent
    {
        private readonly WorkflowAttachmentBusinessObject _workflowAttachmentBusinessObject;

        public WorkflowAttachmentComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter) : base(database, sharedParameter)
        {
            // Attachment calls use their own connection from GConnection, not the DalnoroEntities
            // context passed to the base.
            var sqlConnection = GConnection.ConnectionString();
            // Every method below shares this single instance, so all of them use the connection
            // string read at construction.
            _workflowAttachmentBusinessObject = new WorkflowAttachmentBusinessObject(sqlConnection);
        }

        public IEnumerable<DtoAttachment> GetData(int requestId) => _workflowAttachmentBusinessObject.GetData(requestId);

        public int GetCountByRequestId(int requestId) => _workflowAttachmentBusinessObject.GetCountByRequestId(requestId);

        public int Insert(DtoAttachment dto) => _workflowAttachmentBusinessObject.Insert(dto);

        public int Update(DtoAttachment dto) => _workflowAttachmentBusinessObject.Update(dto);

        public int Delete(int attachmentId) => _workflowAttachmentBusinessObject.Delete(attachmentId);

        /// <summary>
        /// Keyed by request id instead of attachment id, unlike Delete above.
        /// </summary>
        public int DeleteByRequestId(int requestId) => _workflowAttachmentBusinessObject.DeleteByRequestId(requestId);
    }
}
