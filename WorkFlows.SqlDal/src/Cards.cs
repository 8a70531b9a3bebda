/*
 * Reads and updates card definitions in WF_Cards and counts an employee's requests per card. Most
 * reads are filtered by the current user's branch code, either passed to stored procedures or
 * written into SQL text. Some methods reshape the result before returning it. GetCardsData
 * prepends a default card row, and GetCount turns grouped request counts into display strings and
 * tooltips, once for all time and once for the current month.
 */
using System;
using System.Linq;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    public class Cards : BaseDAL
    {
        public Cards(WorkFlowsDatabase owner) : base(owner) { }
        public DataTable GetCardsData(bool isDay, int cardNo, int empNo)
        {
            // Stored-procedure arguments are passed by position, so their order must match the
            // procedure's parameters.
            var result= this.ExecuteDataTable("WF_CARDSGetCardsData", isDay,empNo, CurrentUserInfo.BranchCode);
            // The extra row is added only when the procedure returned at least one row, so an
            // empty or null result comes back unchanged.
            if (result != null && result.Rows.Count > 0)
            {
                // The new row takes the caller's cardNo, a fixed title, active = 1, IsDay = 0 and
                // CardType = 0, and is placed at index 0 so it comes first. Its other columns keep
                // their defaults.
                var newRow = result.NewRow();
                newRow["CARD_NO"] = cardNo;
                newRow["TITLE"] = "عادی";
                newRow["SYS_ACTIVE"] = 1;
                newRow["IsDay"] = 0;
                newRow["CardType"] = 0;
                result.Rows.InsertAt(newRow, 0);
            }
            return result;
        }
        public DataTable GetData(short cardType,bool isDay)
        {

            // A card type of 4 is queried as 3.
            if (cardType == 4) cardType = 3;
            return this.ExecuteDataTable("WF_CARDSGetData", cardType,isDay, CurrentUserInfo.BranchCode);
        }
        public DataTable GetAccessData(short cardType, bool isDay,int empNo)
        {
            return this.ExecuteDataTable("WF_CARDSGetAccessData", cardType, isDay,empNo, CurrentUserInfo.BranchCode);
        }
        public DataTable GetTimeTypeByEmpNo(int empNo)
        {
            return this.ExecuteDataTable("WF_GetTimeTypeByEmpNo", empNo, CurrentUserInfo.BranchCode);
        }
        public DataTable GetDaily(int empNo)
        {
            // Unlike the other procedure calls here, the branch code comes before empNo.
            return this.ExecuteDataTable("WF_GetDailyCards", CurrentUserInfo.BranchCode, empNo);
        }

        public DataTable GetCardLimitetd(bool isDay)
        {
            // isDay is written as 0 or 1 through Convert.ToByte. Only card types 2, 3, 5 and 30
            // with a permission card type are returned, with a null limit shown as 0.
            var sql = @"SELECT c.CARD_NO,c.TITLE,ISNULL(c.WF_LimitValue,0) LimitValue 
FROM WF_Cards c 
 LEFT OUTER JOIN WF_CardType AS wct ON WF_CardType=wct.CardTypeCode 
WHERE CardType IN (2,3, 5,30) AND SYS_ACTIVE = 1 AND wct.IsPermission=1 AND c.IsDay=" + Convert.ToByte(isDay).ToString();

            return this.ExecuteDataTable(CommandType.Text, sql);
        }
        
        public DataTable GetActiveCard()
        {
            // Only cards of the current branch are returned, three fixed card numbers are left
            // out, and rows are ordered by card type code.
            var sql = @"SELECT * 
FROM   WF_Cards  AS wc 
       JOIN WF_CardType  AS wct 
            ON  wc.WF_CardType = wct.CardTypeCode 
WHERE  wc.WF_CardType IS NOT NULL 
       AND wct.IsPermission = 1 
       AND wc.Sys_Active = 1 
       AND wc.Card_No NOT IN (305, 306, 309) 
" + string.Format(@"       AND wc.BranchCode = {0} 
", CurrentUserInfo.BranchCode) + @"ORDER BY   wct.CardTypeCode";
            return this.ExecuteDataTable(CommandType.Text, sql);
        }
        public DataTable GetCardLimitetd()
        {
            // Unlike the bool overload, this also includes card type 7, has no IsDay or branch
            // filter, and adds a Kind label chosen by IsDay.
            return this.ExecuteDataTable(CommandType.Text, "SELECT c.CARD_NO,c.TITLE,ISNULL(c.WF_LimitValue,0) LimitValue,CASE c.IsDay WHEN 0 THEN N'ساعتي' ELSE N'روزانه' END Kind " +
                                                            " FROM WF_Cards c  LEFT OUTER JOIN WF_CardType AS wct ON WF_CardType=wct.CardTypeCode WHERE CardType IN (2,3, 5,7,30) AND wct.IsPermission=1 AND SYS_ACTIVE = 1");

           
        }

        public DataTable GetCardsUseWf()
        {

            // Rows of card type 11 pass even when SYS_ACTIVE is not 1. The permission check and
            // the exclusion of card 0 apply to every row.
            return this.ExecuteDataTable(CommandType.Text, "SELECT c.CARD_NO,c.TITLE,ISNULL(c.WF_LimitValue,0) LimitValue,CASE c.IsDay WHEN 0 THEN N'ساعتي' ELSE N'روزانه' END Kind  " +
                                                 @"           FROM  
WF_Cards c  LEFT OUTER JOIN WF_CardType AS wct ON WF_CardType=wct.CardTypeCode  WHERE ((CardType IN (2,3, 5,7,30) AND SYS_ACTIVE = 1) OR c.CardType=11) AND wct.IsPermission=1 AND c.CARD_NO<>0 ");
           
        }


        public DataRow GetCard(int cardNo)
        {
            // This lookup has no branch filter, unlike GetDataByCardNo.
            var sql = "SELECT top 1 * FROM WF_Cards AS wc WHERE wc.Card_No=" + cardNo.ToString();
            return this.ExecuteDataRow(CommandType.Text, sql);

        }

        public bool UpdateLimitValue(int limitValue, int cardNo)
        {
            var sql = "UPDATE WF_Cards SET WF_LimitValue = " + limitValue.ToString() + " WHERE CARD_NO=" + cardNo.ToString();
            // Returns true when at least one row was updated.
            return this.ExecuteNonQuery(CommandType.Text, sql) > 0;
        }

        public bool IsDayByCardNo(short cardNo)
        {
            // A null scalar converts to false.
            return Convert.ToBoolean(this.ExecuteScalar("WF_CARDSIsDayByCardNo", cardNo));
        }

        public DataRow GetDataByCardNo(short cardNo)
        {
           return  this.ExecuteDataRow(CommandType.Text, "SELECT TOP 1 c.* FROM WF_CARDS c WHERE c.Card_No=" + cardNo.ToString() + " AND c.BranchCode=" + CurrentUserInfo.BranchCode);
        }
        public string GetTitleByCardNo(short cardNo)
        {
            // If no row matches, Convert.ToString(null) yields an empty string.
            return Convert.ToString(this.ExecuteScalar(CommandType.Text, "SELECT TOP 1 c.Title FROM WF_Cards c WHERE c.CARD_NO=" + cardNo.ToString() + " AND c.BranchCode=" + CurrentUserInfo.BranchCode));
        }
        
        /// <summary>
        /// The card number is the duration minus 100. For example, "105" looks up card 5. Text that
        /// is not a number, or a card with no row, yields "---".
        /// </summary>
        public string GetTitleByCardNo(string duration)
        {
            string title = "---";
            int number;
            if (int.TryParse(duration, out number))
            { 
             var t= this.ExecuteScalar(CommandType.Text, "SELECT TOP 1 c.TITLE FROM WF_Cards c WHERE c.CARD_NO=" + (number - 100).ToString());
                if (t != null)
                    title = t.ToString();
            }
            return title;
        }

        public DataTable GetApproval(bool isNullApproval)
        {
            return this.ExecuteDataTable("WF_CardsGetApproval",isNullApproval);
        }

        /// <summary>
        /// Runs the same grouped count twice: first over all of the employee's requests for the
        /// card, then only over requests whose StartDate falls in the current month.
        /// </summary>
        public void GetCount(int cardNo, int empNo, out string text, out string textMonth, out string tooltips, out string tooltipsMonth)
        {
             string sql =  @"SELECT r.IsFinalApproved ,COUNT(1) cnt 
  FROM WF_Requests r WHERE Card_No="+cardNo.ToString() + @" AND r.EMP_NO="+empNo.ToString() + @"   
GROUP BY r.IsFinalApproved";
            // The query returns at most one row per IsFinalApproved value (1, 0 or null), each
            // with its count.
            var dt = this.ExecuteDataTable(CommandType.Text, sql);
            // If a status has no group, Select returns an empty array, indexing it throws, and the
            // catch sets that count to 0.
            int approve = 0;try{approve= Convert.ToInt32(dt.Select("IsFinalApproved=1")[0]["cnt"]);}catch{approve = 0;}
            int deaproved = 0; try { deaproved = Convert.ToInt32(dt.Select("IsFinalApproved=0")[0]["cnt"]); } catch { deaproved = 0; }
            int notChecked = 0;try{notChecked= Convert.ToInt32(dt.Select("IsFinalApproved is null")[0]["cnt"]);}catch{notChecked = 0;}
            // For example, 3 approved, 1 rejected and 2 unchecked give a total of 6.
            text = "تعداد کل :" + (approve + deaproved + notChecked).ToString();
            tooltips= string.Format("تایید شده :{0} \n رد شده :{1}  \n بررسی نشده :{2}", approve, deaproved, notChecked);

            // The window runs from the month start given by ShDate.FirstDayOfMoon for today to one
            // month later. Both ends are OLE Automation day numbers and are compared inclusively
            // against StartDate.
            double start = ShDate.FirstDayOfMoon(DateTime.Now).ToOADate();
            double end = ShDate.FirstDayOfMoon(DateTime.Now).AddMonths(1).ToOADate();

            sql = @"SELECT r.IsFinalApproved ,COUNT(1) cnt 
  FROM WF_Requests r WHERE Card_No=" + cardNo.ToString() + @" AND r.EMP_NO=" + empNo.ToString() + @"  AND r.StartDate BETWEEN " + start.ToString() + " AND " + end.ToString()+@" 
GROUP BY r.IsFinalApproved";
            dt = this.ExecuteDataTable(CommandType.Text, sql);
             // The counters are reset so no value carries over from the first pass.
             approve = 0; 
            try { approve = Convert.ToInt32(dt.Select("IsFinalApproved=1")[0]["cnt"]); } catch { approve = 0; }
            deaproved = 0; 
            try { deaproved = Convert.ToInt32(dt.Select("IsFinalApproved=0")[0]["cnt"]); } catch { deaproved = 0; }
            notChecked = 0; 
            try { notChecked = Convert.ToInt32(dt.Select("IsFinalApproved is null")[0]["cnt"]); } catch { notChecked = 0; }
            textMonth = "   تعداد ماه جاری :" + (approve + deaproved + notChecked).ToString();
            tooltipsMonth = string.Format("تایید شده :{0} \n رد شده :{1}  \n بررسی نشده :{2}",approve,deaproved,notChecked);
        }
    }
}
