using System;
using System.Data;
using Dapper;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    /// <summary>
    /// Moved from RequestBusinessObject.ParallelApproval.cs; stays out: another version's WebConstant (AdminUser,
    /// ActionId.Selfish), DataTable.ConvertTo and DtoMobileRequest.Emp_No/Urgent stand nowhere.
    /// </summary>
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        public DataTable GetChartForWardenByYearAndCardType(bool? wardenCheck, DateTime startDate, DateTime endDate,
                                                            int emp_No, int branchCode, bool isAdmin, int? wardenLimitDays, int? wardenId)
        {
            // Admins query with the fixed admin EmpNo/SecNo and a limit of 0 days instead of the
            // caller's values. Non-admins pass wardenId as emp_no and their own emp_No as sec_No.
            if(isAdmin)
            {
                var result = Connection.ExecuteReader(
                    sql: "WF_GetChartForWardenByYearAndCardType",
                    param: new
                    {
                        wardenCheck,
                        startDate,
                        @endDate = endDate,
                        @emp_no = WebConstant.AdminUser.EmpNo,
                        @sec_No = WebConstant.AdminUser.SecNo,
                        wardenLimitDays=0,
                        branchCode
                    },
                    transaction: null,
                    commandTimeout: null,
                    commandType: CommandType.StoredProcedure);
                
                // Only the first result set from the procedure is returned; any further tables are
                // read and then discarded.
                return ReadDataSetFromReader(result).Tables[0];
            }

            // wardenId and wardenLimitDays may be null here, and Dapper then sends them as DBNull.
            var result1 = Connection.ExecuteReader(
                sql: "WF_GetChartForWardenByYearAndCardType",
                param: new
                {
                    wardenCheck,
                    startDate,
                    @endDate = endDate,
                    wardenLimitDays,
                    @emp_no = wardenId,
                    @sec_No = emp_No,
                    branchCode
                },
                transaction: null,
                commandTimeout: null,
                commandType: CommandType.StoredProcedure);

            return ReadDataSetFromReader(result1).Tables[0];
        }

        /// <summary>
        /// This follows the same admin/non-admin parameter mapping as the yearly chart, but calls
        /// the monthly procedure.
        /// </summary>
        public DataTable GetChartForWardenByMonthAndCardType(bool? wardenCheck, DateTime startDate, DateTime endDate,
                                                            int emp_No, int branchCode, bool isAdmin, int? wardenLimitDays, int? wardenId)
        {
            if (isAdmin)
            {
                var result = Connection.ExecuteReader(
                    sql: "WF_GetChartForWardenByMonthAndCardType",
                    param: new
                    {
                        wardenCheck,
                        startDate,
                        @endDate = endDate,
                        @emp_no = WebConstant.AdminUser.EmpNo,
                        @sec_No = WebConstant.AdminUser.SecNo,
                        wardenLimitDays=0,
                        branchCode
                    },
                    transaction: null,
                    commandTimeout: null,
                    commandType: CommandType.StoredProcedure);

                return ReadDataSetFromReader(result).Tables[0];
            }

            var result1 = Connection.ExecuteReader(
                sql: "WF_GetChartForWardenByMonthAndCardType",
                param: new
                {
                    wardenCheck,
                    startDate,
                    @endDate = endDate,
                    wardenLimitDays,
                    @emp_no = wardenId,
                    @sec_No = emp_No,
                    branchCode
                },
                transaction: null,
                commandTimeout: null,
                commandType: CommandType.StoredProcedure);

            return ReadDataSetFromReader(result1).Tables[0];
        }

        public DtoLimitedManager GetLimitManagerData(int secNo, int reqRowCurEmpNo, int branchCode)
        {
            var result = Connection.ExecuteReader(
                sql: "WF_GetLimitManager",
                param: new { secNo, reqRowCurEmpNo, branchCode },
                transaction: null,
                commandTimeout: null,
                commandType: CommandType.StoredProcedure);

            var dt = new DataTable();
            dt.Load(result);
            // ConvertTo maps the loaded rows onto a single DtoLimitedManager, so the procedure's
            // column names must match its properties.
            return dt.ConvertTo<DtoLimitedManager>();
        }
        public DtoLimitedManager GetLimitManagerDataForOtherManager(int managerEmpNo)
        {
            // Sec_No = -1 selects limits stored per manager rather than per section. Only rows
            // with a matching card type survive the inner join.
            var result = Connection.ExecuteReader(
            sql: @"	SELECT la.Sec_No, la.LimitDuration, la.LimitDurationPerMonth, la.WF_CardType,wct.Title 
	FROM   WF_ManagerLimit la 
	       JOIN WF_CardType AS wct ON  wct.CardTypeCode = la.WF_CardType 
	WHERE  la.Sec_No = -1 AND la.ManagerEmp_No=@managerEmpNo",
            param: new { managerEmpNo },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.Text);

            var dt = new DataTable();
            dt.Load(result);
            return dt.ConvertTo<DtoLimitedManager>();
        }

        public DataSet IsManagerAccess(DtoMobileRequest reqRow, DateTime startPeriod, int startDay)
        {

            // Selfish actions skip the access check and return null instead of a DataSet; callers
            // must handle null.
            if (reqRow.ActionId == WebConstant.ActionId.Selfish)
                return null;

            var result = Connection.ExecuteReader(
            sql: "WF_IsManagerAccess",
            param: new
            {
                reqRow.Emp_No,
                reqRow.ActionId,
                reqRow.Urgent,
                startPeriod,
                startDay,
                emp_no = WebConstant.AdminUser.EmpNo
            },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.StoredProcedure);

            var ds = new DataSet("ManagerAccess");
            // The procedure must return exactly two result sets in this order. They are loaded as
            // "tbl1" then "tbl2", and callers index them by these names.
            ds.Load(result, LoadOption.OverwriteChanges, "tbl1", "tbl2");
            return ds;

        }
    }
}
