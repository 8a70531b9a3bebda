/*
 * Part of the request business object that saves, deletes and reads workflow requests through the
 * inherited Connection, using Dapper over stored procedures and inline SQL. Update turns a mobile
 * save DTO and a section DTO into stored-procedure parameters, mapping client placeholder values
 * to database nulls on the way. The read methods return the request's flow, the chain of managers
 * it was moved up through, the approval state of parallel approvers, and the actions an employee
 * may take under a role in a branch. HaveNotAccept builds on GetAcceptState, and the methods share
 * no state beyond the connection.
 */
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        ///     ذخیره/ادیت
        /// </summary>
        public int Update(
            DtoMobileRequestForSave mobileRequestForSave,
            DtoMobileSection dtoSection, int emp_No)
        {
            // Several values are changed before they are sent. For RecordCode, MainCategory,
            // SubCategory and MainCategoryList, null and 0 pass through unchanged, -1 becomes null
            // and any other value is sent as is, so 0 stays 0 but -1 becomes null. AgingCardNo and
            // RealAgingCardNo send null only for 0. SenderObjType 14 becomes null. A negative
            // Priority becomes null. IsInnovation is true only when the flag is set and the
            // section is in Create display mode. SubCategoryList is sent empty for
            // ActionConfirmSubCategory. Branch and org codes are always null. The procedure's
            // scalar result is returned as an int.
            return Connection.ExecuteScalar<int>("WF_RequestsUpdate", DbDynParams
                                                            .Add("in_RequestId", mobileRequestForSave.RequestId)
                                                            .Add("in_ReqCardNo", mobileRequestForSave.ReqCardNo)
                                                            .Add("in_SourceCardTypeCode", mobileRequestForSave.SourceCardTypeCode)
                                                            .Add("in_RequestDateTime", mobileRequestForSave.RequestDateTime.ToStandardDateTimeWithTime())
                                                            .Add("in_ReceiveDateTime", mobileRequestForSave.ReceiveDateTime.ToStandardDateTimeWithTime())
                                                            .Add("in_RecordCode", mobileRequestForSave.RecordCode == null || mobileRequestForSave.RecordCode == 0 ? mobileRequestForSave.RecordCode :
                                                                                    (mobileRequestForSave.RecordCode == -1 ? null : mobileRequestForSave.RecordCode))
                                                            .Add("in_AgingCardNo", (mobileRequestForSave.AgingCardNo == null || mobileRequestForSave.AgingCardNo != 0) ? mobileRequestForSave.AgingCardNo : null)
                                                            .Add("in_RealAgingCardNo", (mobileRequestForSave.RealAgingCardNo == null || mobileRequestForSave.RealAgingCardNo != 0) ? mobileRequestForSave.RealAgingCardNo : null)
                                                            .Add("in_Emp_No", emp_No)
                                                            .Add("in_CurCardTypeCode", (short)dtoSection.CardTypeCode)
                                                            .Add("in_SenderObjCode", mobileRequestForSave.SenderObjCode)
                                                            .Add("in_SenderObjType", mobileRequestForSave.SenderObjType == (byte)14 ? null : mobileRequestForSave.SenderObjType)
                                                            .Add("in_BranchCode", (short?)null)
                                                            .Add("in_OrgCode", (short?)null)
                                                            .Add("in_Subject", mobileRequestForSave.Subject)
                                                            .Add("in_Descriptions", mobileRequestForSave.Description)
                                                            .Add("in_Priority", mobileRequestForSave.Priority < 0 ? null : mobileRequestForSave.Priority)
                                                            .Add("in_MainCategory", mobileRequestForSave.MainCategory == 0 || mobileRequestForSave.MainCategory == null
                                                                ? mobileRequestForSave.MainCategory
                                                                : mobileRequestForSave.MainCategory == -1 ? null : mobileRequestForSave.MainCategory)
                                                            .Add("in_SubCategory", mobileRequestForSave.SubCategory == 0 || mobileRequestForSave.SubCategory == null
                                                                ? mobileRequestForSave.SubCategory
                                                                : mobileRequestForSave.SubCategory == -1 ? null : mobileRequestForSave.SubCategory)
                                                            .Add("in_IsInnovation", mobileRequestForSave.IsInnovation == true && dtoSection.ContentDisplayTypeEnum == DisplayTypeEnum.Create ? true : false)
                                                            .Add("in_AddUp", mobileRequestForSave.AddUp)
                                                            .Add("in_EvaluationType", (int)mobileRequestForSave.RequestTypeEnum)
                                                            .Add("in_PriceReserved", mobileRequestForSave.PriceReserved)
                                                            .Add("in_HaveAttachment", mobileRequestForSave.HaveAttachment)
                                                            .Add("in_ActionCode", (int)mobileRequestForSave.ActionEnum)
                                                            .Add("in_ActionSelectedReceiver", mobileRequestForSave.ActionSelectedReceiver)
                                                            .Add("in_LetterNumber", mobileRequestForSave.LetterNumber)
                                                            .Add("in_MainCategoryList", mobileRequestForSave.MainCategoryList == 0 || mobileRequestForSave.MainCategoryList == null
                                                                ? mobileRequestForSave.MainCategoryList
                                                                : mobileRequestForSave.MainCategoryList == -1 ? null : mobileRequestForSave.MainCategoryList)
                                                            .Add("in_SubCategoryList", mobileRequestForSave.ActionEnum == ActionEnum.ActionConfirmSubCategory ? String.Empty : mobileRequestForSave.SubCategoryList)
                                                            .Add("in_DocNumber", mobileRequestForSave.DocNumber)
                                                            .Add("in_RequestHoghoghId", mobileRequestForSave.RequestHoghoghId)
                                                            .Add("in_HoghoghId", mobileRequestForSave.HoghoghId)
                                            , commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// دریافت فلوی درخواست
        /// </summary>
        public List<DtoMobileFlow> GetFlow(int requestId)
        {

            // The request id is bound to the procedure parameter Id by name through the anonymous
            // object, and each result row is mapped to a DtoMobileFlow by column name.
            return Connection.Query<DtoMobileFlow>("WF_RequestGetFlow", new { Id = requestId },
                                          commandType: CommandType.StoredProcedure).ToList();
        }

        //لیست افرادی که چند مقدم فلان فردند
        public List<DtoMoveUpAndParallelForPrint> GetFlowsTopCount(int RequestId, int countTop)
        {
            // The first branch lists the FromManager of every move-up on the request (OrderId 0).
            // The second takes only the ToManager of the latest move-up (OrderId 1). The current
            // holder of a request that is not final-approved is removed. Rows with no matching
            // employee also drop out, because NOT IN is never true for a null Emp_No. Example:
            // moves A to B, then B to C, with C current, give A and B. With countTop 1 only A is
            // returned.
            string query = @"SELECT TOP {0} *
                           FROM   (
                                      SELECT 0 OrderId,
                                             e.Emp_No,
                                             e.Pers_No,
                                             e.Name,
                                             e.Family,
                                             wmu.DateMoveUp
                                      FROM   WF_MoveUp  AS wmu
                                             LEFT OUTER JOIN Employee AS e
                                                  ON  e.Emp_No = wmu.FromManagerEmp_No
                                      WHERE  wmu.RequestId = {1}
                                      UNION ALL
                                      SELECT TOP 1 1 OrderId,
                                             e.Emp_No,
                                             e.Pers_No,
                                             e.Name,
                                             e.Family,
                                             wmu.DateMoveUp
                                      FROM   WF_MoveUp  AS wmu
                                             LEFT OUTER JOIN Employee AS e
                                                  ON  e.Emp_No = wmu.ToManagerEmp_No
                                      WHERE  wmu.RequestId = {2}
                                      ORDER BY
                                             wmu.DateMoveUp DESC
                                  )dt
                           WHERE  dt.Emp_No NOT IN (SELECT wr.CurEmp_NO
                                                    FROM   WF_Requests AS wr
                                                    WHERE  wr.RequestId = {3}
                                                           AND (wr.IsFinalApproved IS NULL OR wr.IsFinalApproved = 0))
                           ORDER BY
                                  dt.OrderId,
                                  dt.DateMoveUp";

            // The placeholders are filled by position: {0} is the row limit, and {1} to {3} are
            // the same request id used in each of the three subqueries.
            string queryToRun = String.Format(query, countTop, RequestId, RequestId, RequestId);


            // Rows are mapped to DtoMoveUpAndParallelForPrint by column name. OrderId and
            // DateMoveUp only order the rows unless the DTO has matching properties.
            return Connection.Query<DtoMoveUpAndParallelForPrint>(queryToRun, DbDynParams.Add("RequestId", RequestId), commandType: CommandType.Text).ToList();

        }

        // دریافت لیست افراد تصمیم گیرنده در حالت موازی
        public List<DtoParallelApproveState> GetParallelApproveState(int requestId)
        {
            // This calls the same procedure as GetAcceptState, but each row is mapped to a full
            // DtoParallelApproveState instead of a single number.
            return Connection.Query<DtoParallelApproveState>("WF_ParallelApproveGetAcceptState",
                                        new { RequestId = requestId },
                                        commandType: CommandType.StoredProcedure).ToList();
        }

        // دریافت لیست افراد تصمیم گیرنده در حالت موازی
        public List<long> GetAcceptState(int requestId)
        {
            // With Query<long>, Dapper reads only the first column of each row returned by the
            // procedure. Any other columns are ignored.
            return Connection.Query<long>("WF_ParallelApproveGetAcceptState",
                                        new { RequestId = requestId },
                                        commandType: CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// بررسی این نکته که در حالت موازی قبلا تاییدی داشته یا خیر 
        /// </summary>
        public bool HaveNotAccept(int requestId)
        {
            // This returns the IsCollectionNotNullOrEmpty result for the list from GetAcceptState.
            // Each call runs the procedure again.
            return GetAcceptState(requestId).IsCollectionNotNullOrEmpty();
        }

        /// <summary>
        ///  حذف درخواست
        /// </summary>
        public int Delete(int requestId)
        {
            // The id is passed as in_RequestId, and the first column of the first row the
            // procedure returns is converted to int.
            return Connection.ExecuteScalar<int>("WF_RequestsDelete", new { in_RequestId = requestId }, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        ///  لیست اکشن‌هایی که تحت این کارتابل‌ها مجوز داریم
        /// </summary>
        public List<DtoAccess> GetRequestActionsByEmpNoAndRole(int empNo, RoleEnumeration role, int branchCode)
        {
            // The employee number is placed in the ON clause, so only this employee's not-access
            // rows are joined, and a card with none of them gets a null wenac.Card_No. The WHERE
            // filters on wc columns, so card types with no card in the branch are dropped. A card
            // is kept when its action is granted to the employee under the given role, or when the
            // employee has no not-access row for it. DISTINCT works on the action id and
            // PrintAccess together, so one action can appear once for each PrintAccess value.
            string[] parts =
            {
                @"SELECT DISTINCT wc.WF_ActionID,wct.PrintAccess 
FROM   WF_CardType               AS wct 
       LEFT OUTER JOIN WF_Cards  AS wc 
            ON  wc.WF_CardType = wct.CardTypeCode 
       LEFT OUTER JOIN WF_EmpNotAccessCards AS wenac 
            ON  wenac.Card_No = wc.Card_No 
",
                    $@"            AND wenac.Emp_No = {empNo} 
",
                    $@"WHERE  wc.BranchCode = {branchCode} 
",
                    @"       AND wc.WF_ActionID IS NOT NULL 
       AND wc.Sys_Active=1 
       AND wc.Card_No NOT IN (13,305, 306, 309)       AND ( 
               wc.WF_ActionID IN (SELECT DISTINCT wera.ActionId 
                                  FROM   WF_EmployeeRole AS wer 
                                         JOIN WF_EmpRoleAction AS wera 
                                              ON  wer.Id = wera.EmployeeRoleId 
",
                    $@"                                  WHERE  wer.Emp_No = {empNo} 
",
                    $@"                                         AND wer.RoleId = {(int)role})
",
                    @"                                         OR  
                                         wenac.Card_No IS NULL 
           )       "
            };

            // The parts are joined with no separator. Each part carries its own trailing newline
            // or spaces, which keeps the SQL keywords from running together.
            var query = string.Join(string.Empty, parts);
            // The query runs as plain text with no parameters, since every value is already
            // written into the SQL. Each row is mapped to a DtoAccess by column name.
            return Connection.Query<DtoAccess>(query).ToList();
        }
    }
}
