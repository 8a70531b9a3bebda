/*
 * Reads and writes workflow card-type time limits kept per section and per manager in the manager
 * limit table, using the connection and command timeout held by the shared base. Lookups go
 * through stored procedures or a text query joined to card type titles. Inserts add the manager
 * column only when a manager number is given, and deletes filter by either section or manager.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using System.Data.Entity.Validation;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowLimitManagerBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowLimitManagerBusinessObject(SqlConnection connection) : base(connection)
        {
        }

        public List<DtoWorkflowLimitManager> GetWorkflowCardTypeLimitForSectionAndManager(int secNo, long managerEmpNo,int? branchCode)
        {
            // The branch code is passed even when null, so the stored procedure receives it either
            // way.
            var result = Connection.Query<DtoWorkflowLimitManager>(@"WF_GetLimitManager",new { @secNo = secNo, @managerEmpNo = managerEmpNo,@branchCode=branchCode },commandType: CommandType.StoredProcedure, commandTimeout: CommandTimeout);
            return result.ToList();
        }

        public List<DtoWorkflowLimitManager> GetWorkflowCardTypeForSpecialCartable(int managerEmpNo)
        {
            // Only rows stored with Sec_No -1 are returned, so limits tied to a real section are
            // left out for this manager.
            var sqlCommand = string.Format(@"SELECT la.Sec_No,
                                  la.LimitDuration,
                                  la.LimitDurationPerMonth, 
                                  la.WF_CardType,
                                  la.ManagerEmp_No,
                                  wct.Title
                           FROM   WF_ManagerLimit la
                                  JOIN WF_CardType AS wct 
                                       ON wct.CardTypeCode = la.WF_CardType
                           WHERE  la.Sec_No = -1 
                                  AND la.ManagerEmp_No = {0}", managerEmpNo);
            var result = Connection.Query<DtoWorkflowLimitManager>(sqlCommand, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result.ToList();
        }

        public DataTable GetLimitManagerByRequests(string requestList)
        {
            var result = Connection.ExecuteReader(@"WF_GetLimitManagerByRequests", new { @requestList = requestList }, commandTimeout: CommandTimeout, commandType: CommandType.StoredProcedure);
            // The table's columns come from the shared report schema, and the reader's rows are
            // loaded into it.
            DataTable dt = ProjectTable.GetWorkflowLimitReportManager();
            dt.Load(result);
            return dt;
        }

        public bool InsertLimitManager(DtoWorkflowLimitManager limitManager)
        {
            // A null, zero or negative manager number counts as a section-wide limit.
            var insertByEmployee = limitManager.ManagerEmp_No.HasValue && limitManager.ManagerEmp_No > 0;
            var sqlCommand = @"INSERT INTO WF_ManagerLimit
                                          (Sec_No,
                                          WF_CardType,
                                          LimitDuration,
                                          LimitDurationPerMonth
                                          {0})
                                         VALUES
                                          (@Sec_No,
                                           @WF_CardType,
                                           @LimitDuration,
                                           @LimitDurationPerMonth
                                           {1}
                                         )";
            // Both placeholders are empty strings for a section-wide limit, so the column list and
            // value list stay the same length and the manager column is left out of the statement.
            object[] columns = {
                                insertByEmployee ? ",ManagerEmp_No" : string.Empty,//0
                                insertByEmployee ? " ,@ManagerEmp_No" : "",//1
                             };
            string sql = string.Format(sqlCommand, columns);
            var param = new
            {
                limitManager.Sec_No,
                limitManager.WF_CardType,
                LimitDuration = limitManager.LimitDuration.ToString().Replace("_", "").Replace(":", ""),
                LimitDurationPerMonth = limitManager.LimitDurationPerMonth.ToString().Replace("_", "").Replace(":", ""),
                limitManager.ManagerEmp_No
            };

            var result = Connection.Execute(sql, param, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            // True when at least one row was inserted.
            return result > 0;
        }

        public bool DeleteLimitManager(int secNo, int? managerEmpNo = null)
        {
            var whereCluse = "";
            // Section filter is the default when no manager is given.
            whereCluse = "Sec_No = " + secNo;
            if (managerEmpNo != null && managerEmpNo > 0)
            {
                // A positive manager number replaces the section filter instead of adding to it,
                // so every limit row for that manager is deleted whatever its section.
                whereCluse = "ManagerEmp_No = " + managerEmpNo;
            }

            var strQuery = "DELETE FROM WF_ManagerLimit WHERE " + whereCluse;
            var result = Connection.Execute(strQuery, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result > 0;
        }
    }
}
