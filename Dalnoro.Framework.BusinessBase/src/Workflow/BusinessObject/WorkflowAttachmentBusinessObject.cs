/*
 * Reads, counts, inserts, updates and deletes WF_Attachment rows through Dapper on the connection
 * passed to the base class. Reads and deletes embed the integer id directly into the SQL text.
 * Insert and Update build their statements with the base InsertCommand and UpdateCommand helpers
 * and bind DtoAttachment properties to the @-named parameters. The write methods return the
 * affected row count reported by Execute.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowAttachmentBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowAttachmentBusinessObject(SqlConnection connection)
            : base(connection)
        {
        }

        public IEnumerable<DtoAttachment> GetData(int requestId)
        {
            // Returns Dapper's result as it comes, without copying it into a list.
            return Connection.Query<DtoAttachment>(string.Format("SELECT * FROM WF_Attachment AS wa WHERE wa.RequestId = {0}", requestId), commandType: CommandType.Text);
        }

        public int GetCountByRequestId(int requestId)
        {
            // COUNT(*) always yields one row, so a request with no attachments returns 0.
            return Connection.ExecuteScalar<int>(string.Format("SELECT COUNT(*) FROM WF_Attachment AS wa WHERE wa.RequestId = {0}", requestId), commandType: CommandType.Text);
        }

        public int Insert(DtoAttachment dto)
        {
            // Each @name must match a DtoAttachment property for Dapper to bind it. The return
            // value is the affected row count, not the new AttachmentId.
            var sql = InsertCommand("WF_Attachment", @" Attachment, 
  Thumbnail, 
  RequestId, 
  Format, 
  Name 
 ", @" @Attachment, 
  @Thumbnail, 
  @RequestId, 
  @Format, 
  @Name 
 ");

            return Connection.Execute(sql, dto, commandType: CommandType.Text);
        }

        public int Update(DtoAttachment dto)
        {
            // dto.AttachmentId selects the row to update; if no row matches, Execute returns 0.
            string sql = UpdateCommand("WF_Attachment", @" Attachment = @Attachment, 
 Thumbnail = @Thumbnail, 
 Format = @Format, 
 RequestId = @RequestId, 
 Name = @Name 
", @" AttachmentId = @AttachmentId 
");

            return Connection.Execute(sql, dto, commandType: CommandType.Text);
        }

        public int Delete(int attachmentId)
        {
            // Builds a condition such as " AttachmentId = 42" for DeleteCommand.
            var sql = DeleteCommand("WF_Attachment", string.Format(" {0} = {1}", "AttachmentId", attachmentId));

            return Connection.Execute(sql, commandType: CommandType.Text);
        }

        public int DeleteByRequestId(int requestId)
        {
            // Removes every attachment of the request and returns how many rows were deleted.
            var sql = DeleteCommand("WF_Attachment", string.Format(" {0} = {1}", "RequestId", requestId));

            return Connection.Execute(sql, commandType: CommandType.Text);
        }
    }
}
