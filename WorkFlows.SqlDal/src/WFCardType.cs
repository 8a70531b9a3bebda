/*
 * Queries and updates workflow card types with plain SQL text. Several queries use the current
 * user's BranchCode. GetAll and GetAllIsPermission list only types that have at least one active
 * card. Get loads the type of a single card, and GetValid lists the cards an employee may use.
 * GetActiveAction collects the distinct action ids for permission types in the branch, and Update
 * writes a type's settings back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using WorkFlows.Model;

namespace WorkFlows.SqlDal
{
    public class WFCardType : BaseDAL
    {
        public WFCardType(WorkFlowsDatabase owner)
            : base(owner)
        {
        }


        public DataTable GetAll()
        {
            // Sys_Active is cast to TINYINT so it can be summed. A sum above zero means at least
            // one card of that type is active. For example, three cards with flags 0, 1, 0 sum to
            // 1, so the type is kept. Types with no cards, or with only inactive cards, are left
            // out.
            string commandText = @"SELECT * 
FROM   WF_CardType AS wct 
WHERE  wct.CardTypeCode IN (SELECT wc.WF_CardType 
                            FROM   WF_Cards AS wc 
                            WHERE  wc.WF_CardType IS NOT NULL 
                            GROUP BY 
                                   wc.WF_CardType 
                            HAVING SUM(CAST(wc.Sys_Active AS TINYINT)) > 0)";


            return ExecuteDataTable(CommandType.Text, commandText);
        }

        public DataTable GetAllIsPermission()
        {
            // Uses the same active-card filter as GetAll, but keeps only types with IsPermission =
            // 1.
            return ExecuteDataTable(CommandType.Text, @"SELECT * 
FROM   WF_CardType AS wct 
WHERE  wct.IsPermission=1 AND 
       wct.CardTypeCode IN (SELECT wc.WF_CardType 
                            FROM   WF_Cards AS wc 
                            WHERE  wc.WF_CardType IS NOT NULL 
                            GROUP BY 
                                   wc.WF_CardType 
                            HAVING SUM(CAST(wc.Sys_Active AS TINYINT)) > 0)");
        }

        public WFCardTypeRow Get(int cardNo)
        {
            // The query starts from WF_Cards and left-joins the type. A card with no matching type
            // still returns a row: its WF_ActionID is filled and its type columns are null. TOP 1
            // keeps a single row.
            var commandText = @"SELECT top 1 wct.*,c.WF_ActionID 
FROM   WF_Cards c 
       LEFT OUTER JOIN WF_CardType AS wct 
            ON  c.WF_CardType = wct.CardTypeCode 
WHERE c.Card_No="+cardNo.ToString();
            return new WFCardTypeRow(ExecuteDataRow(CommandType.Text, commandText));
        }

        public bool Update(WFCardTypeRow wctRow)
        {
            // Boolean settings are written as 0 or 1 through Convert.ToByte. CardTypeCode selects
            // the row and is not changed.
            string commandText = "UPDATE WF_CardType SET " +
                                 string.Format("IsPermission = {0},", Convert.ToByte(wctRow.IsPermission)) +
                                 string.Format("RequestValidDays = {0},", wctRow.RequestValidDays) +
                                 string.Format("LimitCount={0},", wctRow.LimitCount) +
                                 string.Format("PrintAccess={0} ,", Convert.ToByte(wctRow.PrintAccess)) +
                                 string.Format("SendEmail={0} ,", Convert.ToByte(wctRow.SendEmail)) +
                                 string.Format("NeedDesc={0} ,", Convert.ToByte(wctRow.NeedDesc)) +
                                 string.Format("NeedTaker={0} ,", Convert.ToByte(wctRow.NeedTaker)) +
                                 string.Format("SE2M ={0} ,", Convert.ToByte(wctRow.SE2M)) +
                                 string.Format("IsAttach ={0} ", Convert.ToByte(wctRow.IsAttach)) +
                                 string.Format("WHERE CardTypeCode={0}", wctRow.CardTypeCode);
            // Uses >= 0, so the method returns true even when no row matched the CardTypeCode.
            return ExecuteNonQuery(CommandType.Text, commandText) >= 0;
        }

        public DataTable GetValid(int empNo)
        {
            // Returns active permission cards of the user's branch, leaving out any card listed
            // for this employee in WF_EmpNotAccessCards. The subquery is tied to each card by
            // Card_No.
            string commandText = "SELECT wc.Card_No,wc.WF_ActionID,wct.* \n" +
                "FROM WF_CardType AS wct \n" +
                "JOIN WF_Cards AS wc ON wc.WF_CardType=wct.CardTypeCode \n" +
                   string.Format("WHERE wc.BranchCode={0} AND wc.Sys_Active=1 \n", CurrentUserInfo.BranchCode) +
                   string.Format("AND wc.Card_No NOT IN (SELECT wenac.Card_No FROM WF_EmpNotAccessCards AS wenac WHERE wenac.Emp_No={0} AND wenac.Card_No= wc.Card_No) \n", empNo) +
                   "AND wct.IsPermission=1 ";
            return ExecuteDataTable(CommandType.Text, commandText);
        }

        public DataTable GetActiveAction()
        {
            // The WHERE clause tests columns from WF_Cards. Types with no card get null there, so
            // they drop out, and the left join ends up keeping only types that have cards.
            // DISTINCT removes repeated action ids.
            string commandText = @"SELECT DISTINCT wc.WF_ActionID  
 FROM WF_CardType AS wct 
left OUTER JOIN WF_Cards AS wc ON wc.WF_CardType = wct.CardTypeCode 
"+string.Format("WHERE wct.IsPermission = 1 AND wc.BranchCode = {0} AND wc.WF_ActionID IS NOT NULL", CurrentUserInfo.BranchCode);
                   
            return ExecuteDataTable(CommandType.Text, commandText);

        }
    }
}
