/*
 * Reads workflow chart data and per-action access flags for an employee from the database, using
 * the Connection inherited from SharedBaseBusinessObject. GetRequestActionsByEmpNo runs inline SQL
 * through Dapper and maps each row to a DtoAccess. Every GetChart method calls a stored procedure
 * whose name matches the method, passing an anonymous object whose property names become the
 * parameter names. It then turns the reader into a DataSet with ReadDataSetFromReader and returns
 * its first table. The Warden methods also accept an isAdmin flag that replaces the caller's
 * employee and warden filters with zeros.
 */
namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System;
    using System.Data.SqlClient;
    using Dapper;

    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// Returns one entry per workflow action the employee may use in the given branch, taking
        /// card type permission, active cards and the employee's per-card exclusions into account.
        /// </summary>
        public List<DtoAccess> GetRequestActionsByEmpNo(int empNo, int branchCode)
        {
            // Only cards whose type has IsPermission = 1 and that are active in @branchCode are
            // counted, and card numbers listed for @empNo in WF_EmpNotAccessCards are removed. The
            // inner join drops cards without a matching type. PrintAccess is cast to TINYINT so
            // MAX can aggregate it per action: if an action has three cards with flags 0, 1, 0,
            // the action's PrintAccess is 1.
            var query = @"SELECT wc.WF_ActionID ActionId, 
       MAX(CAST(wct.PrintAccess AS TINYINT)) PrintAccess 
FROM   WF_Cards AS wc 
 JOIN WF_CardType  AS wct 
            ON  wc.WF_CardType = wct.CardTypeCode 
WHERE  wc.WF_CardType IS NOT NULL 
        AND wct.IsPermission = 1 
       AND wc.Sys_Active = 1      
        AND wc.Card_No NOT IN (13,305, 306, 309) 
       AND wc.BranchCode = @branchCode      
        AND wc.Card_No NOT IN (SELECT wea.Card_No 
                              FROM   WF_EmpNotAccessCards AS wea 
                              WHERE  wea.Emp_No = @empNo) 
 GROUP BY  wc.WF_ActionID";

            // Dapper binds the anonymous object's branchCode and empNo to @branchCode and @empNo.
            // It maps the ActionId and PrintAccess aliases onto DtoAccess by name.
            return this.Connection.Query<DtoAccess>(query, new { branchCode, empNo }).ToList();
        }

        /// <summary>
        /// Chart grouped by month for one employee between startDate and endDate, with no branch
        /// filter.
        /// </summary>
        public DataTable GetChartByMonth(DateTime startDate, DateTime endDate , int emp_No)
        {
            // The two nulls are Dapper's transaction and command timeout arguments, so the call
            // runs outside any transaction with the default timeout. The same pattern repeats in
            // every method below.
            var dr = this.Connection.ExecuteReader($"WF_GetChartByMonth",
                new
                {
                    emp_No = emp_No,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            // Only Tables[0] is returned, so the procedure's chart rows must come back as the
            // first result set.
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Same call shape as GetChartByMonth, plus a branchCode parameter, grouped by WF card
        /// type.
        /// </summary>
        public DataTable GetChartByWFCardType(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartByWFCardType",
                new
                {
                    emp_No = emp_No,
                    branchCode = branchCode,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Year-grouped counterpart of GetChartByMonth, with the same three parameters and no
        /// branch.
        /// </summary>
        public DataTable GetChartByYear(DateTime startDate, DateTime endDate , int emp_No)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartByYear",
                new
                {
                    emp_No = emp_No,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }
        
        /// <summary>
        /// Year and card type grouping, and like the other CardType variants it also passes
        /// branchCode.
        /// </summary>
        public DataTable GetChartByYearAndCardType(DateTime startDate, DateTime endDate, int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartByYearAndCardType",
                new
                {
                    emp_No = emp_No,
                    branchCode = branchCode,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Month and card type grouping, with the same four parameters as
        /// GetChartByYearAndCardType.
        /// </summary>
        public DataTable GetChartByMonthAndCardType(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartByMonthAndCardType",
                new
                {
                    emp_No = emp_No,
                    branchCode = branchCode,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }
        /// <summary>
        /// The Kartabl methods all send the same four parameters: emp_No, branchCode, startDate and
        /// endDate. Only the procedure name changes.
        /// </summary>
        public DataTable GetChartForKartablByMonth(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartForKartablByMonth",
                new
                {
                    emp_No = emp_No,
                    branchCode = branchCode,
                    startDate = startDate,
                    endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Card type grouping for the Kartabl chart, with the same parameter set as
        /// GetChartForKartablByMonth.
        /// </summary>
        public DataTable GetChartForKartablByWFCardType(DateTime startDate, DateTime endDate, int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartForKartablByWFCardType",
                new
                {
                    emp_No = emp_No,
                    branchCode = branchCode,
                    startDate = startDate,
                    endDate = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Year grouping for the Kartabl chart.
        /// </summary>
        public DataTable GetChartForKartablByYear(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartForKartablByYear",
                new
                {
                       emp_No = emp_No,
                       branchCode = branchCode,
                       startDate = startDate,
                       endDate  = endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        public DataTable GetChartForKartablByMonthAndCardType(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            // The shorthand members take their names from the variables, so the procedure still
            // receives @emp_No, @branchCode, @startDate and @endDate, exactly as in the explicit
            // form above.
            var dr = this.Connection.ExecuteReader($"WF_GetChartForKartablByMonthAndCardType",
                new
                {
                    emp_No,
                    branchCode,
                    startDate,
                    endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }
        
        /// <summary>
        /// Year and card type grouping for the Kartabl chart, built the same way as the month
        /// variant.
        /// </summary>
        public DataTable GetChartForKartablByYearAndCardType(DateTime startDate, DateTime endDate , int emp_No, int branchCode)
        {
            var dr = this.Connection.ExecuteReader($"WF_GetChartForKartablByYearAndCardType",
                new
                {
                    emp_No,
                    branchCode,
                    startDate,
                    endDate,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Unlike the other two Warden methods, this one sends no branchCode. wardenCheck,
        /// wardenLimitDays and wardenId are nullable, and Dapper passes a null value as a database
        /// NULL.
        /// </summary>
        public DataTable GetChartForWardenByMonth(bool? wardenCheck,DateTime startDate, DateTime endDate, int emp_No, bool isAdmin, int? wardenLimitDays, int? wardenId)
        {
            // For admins, wardenLimitDays, wardenId and emp_No are sent as 0 whatever the caller
            // passed, while wardenCheck and the dates go through unchanged. For example, emp_No 42
            // with wardenId 7 reaches the procedure as 0 and 0.
            if (isAdmin)
            {
                var drAdmin = this.Connection.ExecuteReader($"WF_GetChartForWardenByMonth",
                new
                {
                    wardenCheck,
                    startDate,
                    endDate,
                    wardenLimitDays = 0,
                    wardenId = 0,
                    emp_No = 0,
                }
                , null, null, CommandType.StoredProcedure);
                return ReadDataSetFromReader(drAdmin).Tables[0];
            }

            // Non-admin path: the caller's employee, warden id and limit days are passed as given,
            // including nulls.
            var dr = this.Connection.ExecuteReader($"WF_GetChartForWardenByMonth",
                new
                {
                    wardenCheck,
                    startDate,
                    endDate,
                    wardenLimitDays,
                    wardenId,
                    emp_No,
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }

        /// <summary>
        /// Same admin and non-admin split as GetChartForWardenByMonth, with branchCode added and
        /// grouped by WF card type.
        /// </summary>
        public DataTable GetChartForWardenByWFCardType(bool? wardenCheck,DateTime startDate, DateTime endDate, int emp_No, int branchCode, bool isAdmin, int? wardenLimitDays, int? wardenId)
        {
            // branchCode is kept in the admin call while the other three filters are zeroed, so
            // admin results still depend on the branch.
            if (isAdmin)
            {
                var drAdmin = this.Connection.ExecuteReader($"WF_GetChartForWardenByWFCardType",
                new
                {
                    wardenCheck,
                    startDate,
                    endDate,
                    wardenLimitDays = 0,
                    wardenId = 0,
                    emp_No = 0,
                    branchCode,
                }
                , null, null, CommandType.StoredProcedure);
                return ReadDataSetFromReader(drAdmin).Tables[0];
            }

            var dr = this.Connection.ExecuteReader($"WF_GetChartForWardenByWFCardType",
              new
              {
                  wardenCheck,
                  startDate,
                  endDate,
                  wardenLimitDays,
                  wardenId,
                  emp_No,
                  branchCode 
              }
              , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }
        
        
        /// <summary>
        /// Year-grouped Warden chart, with the same parameters and admin handling as
        /// GetChartForWardenByWFCardType.
        /// </summary>
        public DataTable GetChartForWardenByYear(bool? wardenCheck,DateTime startDate, DateTime endDate, int emp_No, int branchCode, bool isAdmin, int? wardenLimitDays, int? wardenId)
        {
            // As in the other Warden methods, isAdmin zeroes emp_No, wardenId and wardenLimitDays
            // but keeps branchCode, wardenCheck and the date range.
            if (isAdmin)
            {
                var drAdmin = this.Connection.ExecuteReader($"WF_GetChartForWardenByYear",
                new
                {
                    wardenCheck,
                    startDate,
                    endDate,
                    wardenLimitDays = 0,
                    wardenId = 0,
                    emp_No = 0,
                    branchCode,
                }
                , null, null, CommandType.StoredProcedure);
                return ReadDataSetFromReader(drAdmin).Tables[0];
            }

            // Non-admin call: every caller value reaches the procedure unchanged.
            var dr = this.Connection.ExecuteReader($"WF_GetChartForWardenByYear",
                new
                {
                    wardenCheck,
                    startDate,
                    endDate,
                    wardenLimitDays,
                    wardenId,
                    emp_No,
                    branchCode
                }
                , null, null, CommandType.StoredProcedure);
            return ReadDataSetFromReader(dr).Tables[0];
        }
    }
}
