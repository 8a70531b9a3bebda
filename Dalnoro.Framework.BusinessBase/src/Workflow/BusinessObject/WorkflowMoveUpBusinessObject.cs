/*
 * Records a request's move from one manager and section to another, and updates the request to
 * point at its new current employee and section.
 */
using Dapper;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System.Data.SqlClient;
using System.Data;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowMoveUpBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowMoveUpBusinessObject(SqlConnection connection) : base(connection)
        {
        }

        public bool Insert(int requestId, double fromMgrNo, double toMgrNo, int cardNo, double fromSecNo, double toSecNo)
        {
            var sqlCommand = @"INSERT INTO WF_MoveUp(RequestId,FromManagerEmp_No,ToManagerEmp_No,CardNo,FromSec_No,ToSec_No) VALUES({0}, {1}, {2}, {3}, {4}, {5})";
            object[] param = { requestId, fromMgrNo, toMgrNo, cardNo, fromSecNo, toSecNo };
            string sql = string.Format(sqlCommand, param);
            // True when the row was inserted.
            var result = Connection.Execute(sql, commandType: CommandType.Text);
            return result > 0;
        }

        public int MoveUp(double curEmpNo,int curSection,int requestId)
        {
            // ISNULL counts a never-moved request as zero, so its first move sets MoveUpCnt to 1;
            // the return is the affected row count, 0 when no request has that id.
            return Connection.Execute("UPDATE WF_Requests SET CurEmp_NO = " + curEmpNo + ", MoveUpCnt =ISNULL(MoveUpCnt,0)+1 , CurSection = " + curSection + " WHERE RequestId=" + requestId);
        }

    }
}
