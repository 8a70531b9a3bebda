/*
 * Reads and maintains each workflow card's parallel-approval setting in WF_ParallelApprove through
 * Dapper, and counts an employee's parallel requests through a stored procedure. The listing joins
 * every active card with its latest setting, so cards without a setting still appear with empty
 * setting columns. Insert and update first call the delete method for the card, so after either
 * write the card is left with only the row just written. Every query runs on a connection from
 * GetConnection inside a using block.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowParallelApproveBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowParallelApproveBusinessObject(SqlConnection connection) : base(connection)
        {

        }

        /// <summary>
        /// Returns one row per active card that has a workflow action, ordered by title, with the
        /// employee's full name looked up from the employee view.
        /// </summary>
        public List<DtoParallelApprove> GetAllActiveCardsWithParallelApprove()
        {
            // The inner join keeps only rows whose StartDate equals the card's maximum, so a card
            // with settings starting on two days gets only the later one; if two rows share that
            // maximum, both join and the card is listed twice. Card_No 0 is excluded.
            var sqlText = @"SELECT wpa.Id,
                                  c.Card_No,
                                  c.Title,
                                  c.IsDay,
                                  wpa.Sec_No,
                                  wpa.Emp_No,
                                  wgev.FullName,
                                  wpa.StartDate,
                                  wpa.MinDuration,
                                  wpa.IsUseSection
                           FROM   WF_Cards c
                                  LEFT JOIN (
                                           SELECT A.*
                                           FROM   WF_ParallelApprove A
                                                  INNER JOIN (
                                                           SELECT Card_No,
                                                                  MAX(StartDate) AS MaxStartDate
                                                           FROM   WF_ParallelApprove
                                                           GROUP BY
                                                                  Card_No
                                                       ) AS MaxDates
                                                       ON  A.Card_No = MaxDates.Card_No
                                                       AND A.StartDate = MaxDates.MaxStartDate
                                       )                       AS wpa
                                       ON  wpa.Card_No = c.Card_No
                                  LEFT JOIN WF_GetEmployee_VI  AS wgev
                                       ON  wgev.Emp_No = wpa.Emp_No
                           WHERE  c.CARD_NO <> 0
                                  AND c.SYS_ACTIVE = 1
                                  AND c.WF_ActionID IS NOT NULL
                           ORDER BY
                                  c.TITLE";
            using (var connection = GetConnection())
            {
                // buffered: true reads the whole result into memory before ToList, and
                // commandTimeout is in seconds, so the query may run for about 16 minutes.
                return connection.Query<DtoParallelApprove>(sqlText,
                                                             buffered: true,
                                                             commandTimeout: 1000).ToList();
            }
        }

        public DtoParallelApprove InsertParallelApprove(DtoParallelApprove parallelApprove)
        {
            // A null exceptId removes every existing row for the card, so the inserted row becomes
            // the card's only setting.
            DeleteParallelApproveByCardNo(parallelApprove.CardNo, null);
            ValidateConnectionBeforeReturnToSqlMethod();
            this.SetConnectionIfEmpty();
            // OUTPUT INSERTED.Id returns the new identity as the single scalar that ExecuteScalar
            // reads into Id.
            string sqlText = @"INSERT INTO WF_ParallelApprove(Card_No, Sec_No, Emp_No, MinDuration, StartDate) OUTPUT INSERTED. Id 
                                    VALUES(
                                        @cardNo,
                                        @secNo,
                                        @empNo,
                                        @minDuration,
                                        @startDate
                                    )";
            this.ValidateConnectionBeforeReturnToSqlMethod();
            using (var connection = GetConnection())
            {
                // StartDate is sent as a yyyy-MM-dd string, so any time of day is dropped: a value
                // at 14:30 is stored as the bare date.
                parallelApprove.Id = connection.ExecuteScalar<int>(sqlText, new
                {
                    cardNo = parallelApprove.CardNo,
                    secNo = parallelApprove.SecNo,
                    empNo = parallelApprove.EmpNo,
                    minDuration = parallelApprove.MinDuration,
                    startDate = string.Format("{0:yyyy-MM-dd}", parallelApprove.StartDate)
                }, commandTimeout: 1000);
            }
            // The same object is returned, now carrying the database Id.
            return parallelApprove;
        }

        public bool UpdateParallelApprove(DtoParallelApprove parallelApprove)
        {
            // Passing the row's own Id removes the card's other rows but spares this one; if
            // CardNo was changed, it is the new card's other rows that are cleared.
            DeleteParallelApproveByCardNo(parallelApprove.CardNo, parallelApprove.Id);
            this.ValidateConnectionBeforeReturnToSqlMethod();
            this.SetConnectionIfEmpty();
            string sqlText = @"UPDATE WF_ParallelApprove
                             SET    Card_No         = @cardNo,
                                    Sec_No          = @secNo,
                                    Emp_No          = @empNo,
                                    MinDuration     = @minDuration,
                                    StartDate       = @startDate
                             WHERE  Id              = @id";
            this.ValidateConnectionBeforeReturnToSqlMethod();
            using (var connection = GetConnection())
            {
                // True when the UPDATE touched at least one row, false when no row has this Id.
                return connection.Execute(sqlText, new
                {
                    cardNo = parallelApprove.CardNo,
                    secNo = parallelApprove.SecNo,
                    empNo = parallelApprove.EmpNo,
                    minDuration = parallelApprove.MinDuration,
                    startDate = string.Format("{0:yyyy-MM-dd}", parallelApprove.StartDate),
                    id = parallelApprove.Id
                }, commandTimeout: 1000) > 0;
            }
        }

        public void DeleteParallelApproveByCardNo(int cardNo, int? exceptId)
        {
            string sqlText = $"DELETE WF_ParallelApprove WHERE Card_No = @cardNo{(exceptId == null ? string.Empty : " AND ID <> @exceptId")}";
            using (var connection = GetConnection())
            {
                connection.Execute(sqlText, new { cardNo = cardNo, exceptId = exceptId }, commandTimeout: 1000);
            }
        }

        public int CountExistParallelRequest(int empNo)
        {
            using (var connection = GetConnection())
            {
                // ExecuteScalar returns the first column of the procedure's first result row,
                // converted to int; setWaitingStatus is always sent as true.
                return connection.ExecuteScalar<int>("WF_ParallelApproveCountAcceptState", 
                                                    new
                                                    {
                                                        empNo = empNo,
                                                        setWaitingStatus = true

                                                     }, commandType: CommandType.StoredProcedure, commandTimeout: 1000);
            }
        }
    }
}
