/*
 * Records and changes workflow request state through Dapper calls on the inherited Connection. It
 * appends a history row to WF_RequestState, sets AcceptCode or flips IsWardenCheck on WF_Requests,
 * and counts in-progress requests per current employee over a start-date range. The write methods
 * return affected row counts, or whether any row changed. They open no transaction themselves, so
 * the caller governs connection state. A private helper loads every result set of a data reader
 * into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        public int InsertRequestState(int requestId, AcceptCodeEnum stateId, long ChangeEmp_No)
        {
            var sql = "INSERT INTO WF_RequestState(RequestId,StateId,ChangeEmp_No,ChangeDate) VALUES(@RequestId,@StateId,@ChangeEmp_No,@ChangeDate)";
            // The enum is stored as a short, and ChangeDate is sent as a local-time string with
            // hundredths of a second rather than as a DateTime parameter.
            var prms = new
            {
                RequestId = requestId,
                StateId = (short)stateId,
                ChangeEmp_No,
                ChangeDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ff")
            };

            return Connection.Execute(sql, prms, commandType: CommandType.Text);
        }

        public int UpdateAcceptCode(int requestId, AcceptCodeEnum acceptCode)
        {
            var sql = @"UPDATE WF_Requests SET AcceptCode = @AcceptCode WHERE RequestId = @RequestId";
            return Connection.Execute(sql, new { AcceptCode = (short)acceptCode, RequestId = requestId }, commandType: CommandType.Text);
        }

        public bool InvertIsWardenCheck(int requestId)
        {
            // ISNULL treats a missing flag as 0, and bitwise NOT on a bit turns 0 into 1 and 1
            // into 0. The method returns false when no row has that RequestId.
            var sql = @"UPDATE WF_Requests SET IsWardenCheck = ~ISNULL(IsWardenCheck, 0) WHERE RequestId = @RequestId";
            return Connection.Execute(sql, new { RequestId = requestId }, commandType: CommandType.Text) > 0;
        }

        public List<DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers(DateTime startDate, DateTime endDate)
        {
            OpenConnection();
            BeginTransaction();

            // BETWEEN is inclusive and compares only the day part, so a request started at any
            // time on endDate is counted; grouping by the current holder (CurEmp_NO) yields one
            // row per employee.
            var sql = @"SELECT e.Emp_No,
                                  e.Name + ' ' + e.Family     FullName,
                                  e.Gender,
                                  e.Email,
                                  COUNT(1)                    InProgressCount
                           FROM   WF_Requests r
                                  JOIN Employee            AS e
                                       ON  e.Emp_No = r.CurEmp_NO
                           WHERE  CAST(r.StartDate AS DATE) BETWEEN @StartDate AND @EndDate
                                  AND (r.IsFinalApproved IS NULL OR r.AcceptCode = 21)
                           GROUP BY
                                  e.Emp_No,
                                  e.Name,
                                  e.Family,
                                  e.Gender,
                                  e.Email";

            Commit();

            return Connection.Query<DtoRequestsInProgressForManagers>(sql, new { StartDate = startDate.ToString("yyyy-MM-dd"), EndDate = endDate.ToString("yyyy-MM-dd") }, commandType: CommandType.Text).ToList();
        }

        /// <summary>
        ///     Reads every result set of the data reader into a DataSet
        /// </summary>
        private DataSet ReadDataSetFromReader(System.Data.IDataReader reader)
        {
            var dataSet = new DataSet();
            var i = 0;
            // DataTable.Load moves the reader to its next result set after each table and closes
            // it after the last one, which ends the loop; tables are named Table0, Table1 and so
            // on.
            while (!reader.IsClosed)
            {
                dataSet.Tables.Add(new DataTable("Table" + i));
                // Disabling constraint checks before each load keeps the loaded rows from raising
                // constraint errors.
                dataSet.EnforceConstraints = false;
                dataSet.Tables[i].Load(reader);
                i++;
            }
            return dataSet;
        }
    }
}
