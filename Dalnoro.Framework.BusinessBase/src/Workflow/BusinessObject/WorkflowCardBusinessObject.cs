/*
 * Reads and edits workflow cards and the employee-to-card exclusion table WF_EmpNotAccessCards,
 * using Dapper queries on the Connection held by the base class. The read methods return the cards
 * an employee may use, a single card, a single exclusion row, the active permission cards with
 * their type, employees filtered by exclusion state, and overlap counts between cards of one type.
 * The write methods add or remove exclusion pairs, bar or clear every employee for one card, and
 * copy one card's exclusion list onto another. No method keeps state between calls. Each write
 * builds its own SQL text and reports success as at least one affected row.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowCardBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowCardBusinessObject(SqlConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Returns the branch's active cards whose IsDay matches and whose WF_LimitValue is
        /// positive, dropping any card the employee is listed against in WF_EmpNotAccessCards. The
        /// inner join to WF_CardType also drops cards with no matching type row, including those
        /// whose WF_CardType is null.
        /// </summary>
        public List<DtoMobileCard> GetValidCards(int empNo, bool isDay, int branchCode) =>
            Connection.Query<DtoMobileCard>(@"SELECT wc.Card_No, 
                                  wc.Title,
                                  wc.IsDay,
                                  wc.CardType,
                                  wc.WF_LimitValue,
                                  wc.WF_CardType,
                                  wc.WF_ActionID,
                                  wct.NeedDesc ,
                                  wct.IsAttach,
                                  wct.NeedTaker,
                                  wct.RequestValidDays,
                                  wct.LimitCount 
                           FROM   WF_Cards          AS wc
                                  JOIN WF_CardType  AS wct 
                                       ON  wct.CardTypeCode = wc.WF_CardType
                         WHERE    wc.Card_No NOT IN (SELECT wenac.Card_No
                                                     FROM   WF_EmpNotAccessCards AS wenac 
                                                     WHERE  wenac.Emp_No = @EmpNo)
                                  AND wc.IsDay = @IsDay
                                  AND wc.Sys_Active = 1
                                  AND wc.WF_LimitValue > 0
                                  AND wc.BranchCode = @BranchCode", new
                       {
                           EmpNo = empNo,
                           IsDay = isDay,
                           BranchCode = branchCode
                       })
                       .ToList();

        /// <summary>
        /// Looks up one card by number and branch with none of the active, limit or exclusion
        /// filters of GetValidCards and without type columns. Gives the default value when no row
        /// matches.
        /// </summary>
        public DtoMobileCard GetByCardNo(short cardNo, int branchCode) =>
            Connection.Query<DtoMobileCard>(@"SELECT c.Card_No, 
                                  c.Title,
                                  c.IsDay,
                                  c.CardType,
                                  c.WF_LimitValue,
                                  c.WF_CardType,
                                  c.WF_ActionID 
                           FROM   WF_CARDS AS c
                           WHERE  c.Card_No = @CardNo 
                                  AND c.BranchCode = @BranchCode", new
                      {
                          CardNo = cardNo,
                          BranchCode = branchCode
                      })
                      .FirstOrDefault();

        /// <summary>
        /// Returns the exclusion row for this employee and card, or the default value when the
        /// employee is not barred from the card.
        /// </summary>
        public DtoWFEmpNotAccessCards GetNotAccessCard(long empNo, int cardNo) =>
            Connection.Query<DtoWFEmpNotAccessCards>(@"SELECT * 
                         FROM   WF_EmpNotAccessCards AS w 
                         WHERE  w.Emp_No = @EmpNo 
                                AND w.Card_No = @CardNo", new
                      {
                          EmpNo = empNo,
                          CardNo = cardNo
                      })
                      .FirstOrDefault();

        /// <summary>
        /// Each row is split by Dapper at the CardTypeCode column. The columns before it, including
        /// NotAccessEmployeeCount and the card's own columns, fill DtoWorkflowCard, and the rest
        /// fill DtoWorkflowCardType. The correlated count filters on wenac.Card_No, so the RIGHT
        /// JOIN's unmatched rows are discarded. Only exclusions for employees present in
        /// WF_GetEmployee_VI are counted. Three fixed card numbers are left out of the result.
        /// </summary>
        public List<DtoWorkflowCard> GetActiveCards(int branchCode) =>
            Connection.Query<DtoWorkflowCard, DtoWorkflowCardType, DtoWorkflowCard>(
                    @"SELECT (
                                      SELECT COUNT(*)
                                      FROM   WF_EmpNotAccessCards AS wenac
                                             RIGHT JOIN WF_GetEmployee_VI AS wfe
                                                  ON  wfe.Emp_No = wenac.Emp_No
                                      WHERE  wc.Card_No = wenac.Card_No
                                  )                 AS NotAccessEmployeeCount,
                                  *
                           FROM   WF_Cards          AS wc
                                  JOIN WF_CardType  AS wct
                                       ON  wc.WF_CardType = wct.CardTypeCode
                           WHERE  wc.WF_CardType IS NOT NULL
                                  AND wct.IsPermission = 1
                                  AND wc.Sys_Active = 1
                                  AND wc.Card_No NOT IN (305, 306, 309)
                                  AND wc.BranchCode = @BranchCode
                           ORDER BY   wct.CardTypeCode",
                    (first, second) =>
                    {
                        // Each joined row carries exactly one type, so every card gets its own
                        // type instance and no grouping is needed.
                        first.WorkFlowCardType = second;
                        return first;
                    },
                    splitOn: "CardTypeCode",
                    commandType: CommandType.Text, param: new
                    {
                        BranchCode = branchCode
                    })
                .ToList();

        /// <summary>
        /// Lists employees from WF_GetEmployee_VI who are barred from the card when Disqualified is
        /// true, or not barred when it is false. Returns null, not an empty list, for a null
        /// filter.
        /// </summary>
        public List<DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(
            QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            if (filter == null)
            {
                return null;
            }

            // With Disqualified true, the text stays "EMP_NO IN" and selects barred employees.
            // With false it becomes "EMP_NO NOT IN" and selects the rest. The leading space
            // matters because {0} sits directly after EMP_NO.
            var op = filter.Disqualified ? string.Empty : " NOT";

            var parameters = new DynamicParameters();
            parameters.Add("CardNo", filter.CardNo);

            // Only the fixed keyword from op is formatted into the SQL text. The card number and
            // all search texts are bound as parameters.
            var sb = new StringBuilder(
                @"SELECT *
                                             FROM   WF_GetEmployee_VI wgev
                                             WHERE  wgev.EMP_NO{0} IN (SELECT era.Emp_No
                                                                                   FROM   WF_EmpNotAccessCards era
                                                                                   WHERE  era.Card_No = @CardNo)"
                    .Format(op));

            // Each filter that has text adds one AND condition and binds a contains pattern, so
            // the filters narrow the result together. For example, NameLike "ali" binds @Name as
            // "%ali%".
            if (filter.EmpNoLike.HasText())
            {
                sb.Append("\nAND wgev.Emp_No LIKE @EmpNo");
                parameters.Add("EmpNo", "%{0}%".Format(filter.EmpNoLike));
            }

            if (filter.NameLike.HasText())
            {
                sb.Append("\nAND wgev.Name LIKE @Name");
                parameters.Add("Name", "%{0}%".Format(filter.NameLike));
            }

            if (filter.FamilyLike.HasText())
            {
                sb.Append("\nAND wgev.Family LIKE @Family");
                parameters.Add("Family", "%{0}%".Format(filter.FamilyLike));
            }

            if (filter.SectionTitleLike.HasText())
            {
                // SectionTitleLike is matched against the view's Title column.
                sb.Append("\nAND wgev.Title LIKE @Title");
                parameters.Add("Title", "%{0}%".Format(filter.SectionTitleLike));
            }

            return Connection.Query<DtoWorkflowEmployeeInfoWithRole>(sb.ToString(), parameters).ToList();
        }

        /// <summary>
        /// Key carries the card number and Value the employee number, as the parameter mapping
        /// shows. Returns false for a null or empty list without touching the database. Each item
        /// adds one VALUES row and two parameters, so list size is bounded by SQL Server's limits
        /// on rows per VALUES list and parameters per command.
        /// </summary>
        public bool InsertEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            if (keyPairValues.IsCollectionNullOrEmpty())
            {
                return false;
            }

            // Removing the same pairs first means a pair that already exists is replaced rather
            // than added twice. The delete's result is ignored, and it runs as a separate command
            // from the insert.
            DeleteEmployeeNotAccessCard(keyPairValues);

            var parameters = new DynamicParameters();
            var sb = new StringBuilder("INSERT INTO WF_EmpNotAccessCards(Emp_No, Card_No) VALUES");

            var index = 0;
            foreach (var item in keyPairValues)
            {
                // For two items, the text becomes "VALUES (@EmpNo0, @CardNo0), (@EmpNo1,
                // @CardNo1),", and the trailing comma is removed below.
                sb.Append(" (@EmpNo{0}, @CardNo{0}),".Format(index));
                parameters.Add("EmpNo" + index, item.Value);
                parameters.Add("CardNo" + index, item.Key);
                index++;
            }

            var sql = sb.ToString().TrimEnd(',');

            return Connection.Execute(sql, parameters, commandType: CommandType.Text) > 0;
        }

        /// <summary>
        /// Deletes exactly the listed employee-card pairs. Returns false for a null or empty list,
        /// or when none of the pairs existed.
        /// </summary>
        public bool DeleteEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            if (keyPairValues.IsCollectionNullOrEmpty())
            {
                return false;
            }

            var parameters = new DynamicParameters();
            var sb = new StringBuilder("DELETE FROM WF_EmpNotAccessCards WHERE");

            var index = 0;
            foreach (var item in keyPairValues)
            {
                // Each pair becomes one parenthesised AND condition, and the conditions are joined
                // by OR, so a row is deleted when it matches any pair.
                sb.Append(" (Emp_No = @EmpNo{0} AND Card_No = @CardNo{0}) OR".Format(index));
                parameters.Add("EmpNo" + index, item.Value);
                parameters.Add("CardNo" + index, item.Key);
                index++;
            }

            // Removes the dangling OR after the last condition. Without this, the statement would
            // end in an incomplete OR.
            var sql = sb.ToString().TrimEnd("OR");

            return Connection.Execute(sql, parameters, commandType: CommandType.Text) > 0;
        }

        /// <summary>
        /// With shouldInserted true, a row is added for every employee in WF_GetEmployee_VI not
        /// already barred, so the whole view ends up barred from the card. With false, all
        /// exclusion rows for the card are deleted. Returns false when nothing changed, for example
        /// when inserting after everyone is already barred.
        /// </summary>
        public bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            var sql = @"DELETE FROM WF_EmpNotAccessCards WHERE Card_No = @CardNo";
            if (shouldInserted)
            {
                sql = @"INSERT INTO WF_EmpNotAccessCards(Emp_No, Card_No)
                                   (
                                       SELECT wgev.EMP_NO,
                                              @CardNo
                                       FROM   WF_GetEmployee_VI wgev
                                       WHERE  wgev.EMP_NO NOT IN (SELECT era.Emp_No
                                                                  FROM   WF_EmpNotAccessCards era
                                                                  WHERE  era.Card_No = @CardNo)
                                   )";
            }

            return Connection.Execute(sql, new
            {
                CardNo = cardNo
            }, commandType: CommandType.Text) > 0;
        }

        /// <summary>
        /// For every other active card sharing cardNo's card type, counts that card's excluded
        /// employees and how many of them are also excluded from cardNo. For example, if cardNo
        /// bars employees 1, 2 and 3 and card B bars 2, 3 and 4, B's row shows a total of 3 and a
        /// common count of 2. An unknown cardNo yields an empty list.
        /// </summary>
        public List<DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo) =>
            Connection.Query<DtoCommonCardsStatistics>(
                    @"SELECT dt.*
                           FROM   (
                                      SELECT wc.Card_No,
                                             wc.Title,
                                             (
                                                 SELECT COUNT(1)
                                                 FROM   WF_EmpNotAccessCards AS wea
                                                 WHERE  wea.Card_No = wc.Card_No
                                             )            TotalNotAccessEmployeeCount,
                                             (
                                                 SELECT COUNT(1)
                                                 FROM   WF_EmpNotAccessCards AS wea
                                                 WHERE  wea.Card_No = wc.Card_No
                                                        AND wea.Emp_No IN (SELECT wea1.Emp_No
                                                                           FROM   WF_EmpNotAccessCards AS wea1
                                                                           WHERE  wea1.Card_No = @CardNo)
                                             )            CommonNotAccessEmployeeCount
                                      FROM   WF_Cards  AS wc
                                      WHERE  wc.WF_CardType IN (SELECT TOP 1 wc.WF_CardType
                                                                FROM   WF_Cards AS wc
                                                                WHERE  wc.Card_No = @CardNo)
                                             AND wc.Sys_Active = 1
                                             AND wc.Card_No <> @CardNo
                                  )dt", new
                    {
                        CardNo = cardNo
                    })
                .ToList();

        /// <summary>
        /// Replaces the destination card's exclusion list with a copy of the source's: it deletes
        /// the destination rows, then re-inserts the source's employees under the destination card
        /// number in one batch. The INSERT names no columns, so it relies on the table's column
        /// order being Emp_No then Card_No. Passing the same card as both arguments leaves that
        /// card with no exclusions, because the delete empties the list before the insert reads it.
        /// </summary>
        public bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            var sql =
                @"DELETE 
                             FROM   WF_EmpNotAccessCards
                             WHERE  Card_No IN (@DestinationCardNo)
                             
                             INSERT INTO WF_EmpNotAccessCards
                             SELECT wenac.Emp_No, @DestinationCardNo
                             FROM   WF_EmpNotAccessCards AS wenac
                             WHERE  wenac.Card_No = @SourceCardNo";
            // The batch reports the rows affected by both statements together. Clearing a
            // destination list while copying from an empty source still returns true.
            return Connection.Execute(sql, new
                   {
                       DestinationCardNo = destinationCard,
                       SourceCardNo = sourceCard
                   }, commandType: CommandType.Text) >
                   0;
        }
    }
}
