/*
 * Builds SQL text for workflow request reports, searches and counts, and runs it through Dapper on
 * the shared Connection. List filters are joined into IN clauses and spliced into query templates
 * with string.Format, while dates and codes travel as Dapper parameters. GetList and GetCount both
 * append the text from BuildFilterQuery after the same named-employee check. SearchRequest uses
 * BuildWhereClause with one of two templates instead. GetRequestsCount alone calls a stored
 * procedure, after turning a date into a period through Env.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Paging;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// Fills the single placeholder of SectionStatusReportQuery with a WHERE clause. Each list
        /// filter is added only when its list has items, so a null or empty list does not restrict
        /// the result.
        /// </summary>
        public List<DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(DateTime startDate, DateTime endDate, List<int> sectionsNumbers, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            // Keeps requests in the date range whose period starts on or after periodStartDate. A
            // row with BeginTimeType 4 is dropped only when its request date equals its own period
            // start date.
            StringBuilder whereClause = new StringBuilder(@"
                        WHERE dt.RequestDate BETWEEN @startDate AND @endDate 
                          AND (wcebt.BeginTimeType!=4 OR CAST(dt.RequestDate AS Date)<>dt.PeriodStartDate)
                          AND dt.PeriodStartDate>=@periodStartDate
                    ");
            // Ids are joined as comma text, so a list of 3 and 7 adds AND dt.ezReasonId IN (3,7).
            if (CollectionHelper.IsCollectionNotNullOrEmpty(ezReasonIds))
                whereClause.Append(string.Format(" AND dt.ezReasonId IN ({0})", String.Join(",", ezReasonIds)));
            if (CollectionHelper.IsCollectionNotNullOrEmpty(requestStatuses))
                whereClause.Append(string.Format(" AND dt.RequestStatus IN ({0})", String.Join(",", requestStatuses)));
            if (CollectionHelper.IsCollectionNotNullOrEmpty(sectionsNumbers))
                whereClause.Append(string.Format(" AND dt.Sec_No IN({0})", String.Join(",", sectionsNumbers)));

            // The WHERE text fills {0} of the template, and the three dates go as Dapper
            // parameters. The commandTimeout value is in seconds.
            string query = string.Format(SectionStatusReportQuery, whereClause);
            var result = Connection.Query<DtoOverTimeRequestRequestStatus>(query, new { startDate, endDate, periodStartDate }, commandTimeout: 10000, commandType: CommandType.Text).ToList();

            return result;
        }

        /// <summary>
        /// Counts requests per workflow card type for the given employees and branch.
        /// </summary>
        public List<DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(DateTime startDate, DateTime endDate, List<int> employeeNumbers, int branchCode)
        {
            // A null or empty employee list returns an empty list before any query runs, because
            // an IN () with no values is not valid SQL.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<DtoRequestCountByWorkflowCardType>();
            }

            // The employee numbers fill {0} of CardTypeCountQuery, so 101 and 102 become 101,102.
            // The branch and dates are passed as parameters.
            string query = string.Format(CardTypeCountQuery, String.Join(",", employeeNumbers));
            var result = Connection.Query<DtoRequestCountByWorkflowCardType>(query, new { branchCode, startDate, endDate }, commandTimeout: 10000, commandType: CommandType.Text).ToList();

            return result;
        }

        public List<DtoRequest> SearchRequest(PagingData<RequestFilter, RequestSortEnumeration> searchInfo)
        {
            // BuildWhereClause turns the filter object into a WHERE fragment. PartialCondition is
            // inserted as given, and null becomes empty.
            string filterCondition = BuildWhereClause(searchInfo.FilterParameter);
            string partialCondition = searchInfo.PartialCondition ?? "";
            // Without a sort parameter the ordering falls back to RowNumber. Otherwise the enum's
            // ToString text becomes the sort expression.
            string sortExpression = searchInfo.SortParameter?.ToString() ?? " RowNumber  ";
            string query;
            // Any ExportMode other than false selects PagedRequestSelectTemplate, which takes its
            // arguments as partial, filter, sort. RequestSelectTemplate takes filter, then
            // partial, so the argument order differs between the two branches.
            if (searchInfo.ExportMode != false)
            {
                query = string.Format(PagedRequestSelectTemplate, partialCondition, filterCondition, sortExpression);
            }
            else
            {
                query = string.Format(RequestSelectTemplate, filterCondition, partialCondition);
            }
            var result = Connection.Query<DtoRequest>(query, commandTimeout: 10000, commandType: CommandType.Text).ToList();

            return result;
        }

        /// <summary>
        /// Lists requests as mobile DTOs. Without pagingInfo the select is capped with TOP 1000.
        /// With pagingInfo the query text is handed to the paging helpers instead.
        /// </summary>
        public List<DtoMobileRequest> GetList(RequestFilter filter, PagingInfo<RequestSortEnum> pagingInfo = null)
        {
            // The culture names are saved so the thread can run under en-US while the SQL text is
            // built, then be set back. Any culture-sensitive formatting done meanwhile by
            // BuildFilterQuery or the paging helpers follows en-US rules.
            string currentCulture = CultureInfo.CurrentCulture.Name;
            string currentUICulture = CultureInfo.CurrentUICulture.Name;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            string filterCondition = BuildFilterQuery(filter);
            // A null pagingInfo produces SELECT Top 1000 followed by the column list. Any
            // pagingInfo leaves the row count to the paging helpers.
            string sqlTop = (pagingInfo is null) ? " Top 1000 " : "";
            string query = @"SELECT " + sqlTop + @"
                                  wr.RequestId,
             		              wr.ActionId,
             		              wr.Card_No CardNo,
             		              wc.IsDay,
             		              dbo.WF_GetRequestCardTitle(wr.ActionId,ISNULL(wr.EndHour,0),wc.Title) CardTitle,
             		              wr.Emp_No EmpNo,
             		              e.Name,
             		              e.Family,
             		              p.Title Position,
             		              wr.SubmittingDate,
             		              wr.StartDate,
             		              wr.PersianStartDate,
             		              wr.EndDate,
             		              wr.StartHour StartTime,
             		              wr.EndHour EndTime,
             		              CAST(wr.Duration AS INT) Duration,
             		              wr.IsFinalApproved,
             		              wr.IsWardenCheck,
             		              wr.AcceptCode,
             		              wr.Description,
             		              wr.IsFirstTimeShift,
             		              wr.CurEmp_NO ManagerEmp_No,
             		              e2.Name ManagerName,
             		              e2.Family ManagerFamily,
             		              wr.Source,
             		              wr.Distination,
             		              wr.DeviceWent,
             		              wvt2.Title DeviceWentTitle,
             		              wr.DeviceBack,
             		              wvt.Title DeviceBackTitle,
             		              wr.LocationStatus,
             		              wr.TransferCost,
             		              wr.DutyTools MissionTools,
             		              wr.DutyTamin MissionTamin,
             		              wr.ezReasonId,
             		              er.Title EZReasonTitle,
             		              wr.TakerEmp_No,
             		              e3.Name TakerName,
             		              e3.Family TakerFamily,
                                  wr.ApplicationId,
                                  wr.ReserveText1,
                                  wr.OperationsID,
                                  wr.ApprovalDate,
                                  wr.ApprovalByManagerEmp_No,
                                  e4.Name AS ApprovedByName,
                                  e4.Family AS ApprovedByFamily,
                                  e.Title AS CurrentSectionTitle
                           FROM   WF_Requests AS wr 
                                  LEFT OUTER JOIN WF_Cards AS wc ON wc.Card_No = wr.Card_No 
                                  LEFT OUTER JOIN WF_GetEmployee_VI AS e ON e.Emp_No = wr.Emp_No 
                                  LEFT OUTER JOIN WF_GetEmployee_VI AS e2 ON e2.Emp_No = wr.CurEmp_NO 
                                  LEFT OUTER JOIN WF_GetEmployee_VI AS e3 ON e3.Emp_No = wr.TakerEmp_No 
                                  LEFT OUTER JOIN WF_GetEmployee_VI AS e4 ON e4.Emp_No = wr.ApprovalByManagerEmp_No
                                  LEFT OUTER JOIN EzReason AS er ON er.ReasonCode=wr.ezReasonId 
                                  LEFT OUTER JOIN WF_VehicleType AS wvt ON wvt.VehicleId = wr.DeviceBack 
                                  LEFT OUTER JOIN WF_VehicleType AS wvt2 ON wvt2.VehicleId = wr.DeviceWent
                                  LEFT OUTER JOIN Position AS p ON p.Pos_No = e.Pos_No 
                           WHERE e.Name IS NOT NULL " + filterCondition;
            if (pagingInfo != null)
            {
                // A page request with no sort gets ascending Card_No. This default is written back
                // into the caller's pagingInfo object.
                if (CollectionHelper.IsCollectionNullOrEmpty(pagingInfo.SortInfo))
                {
                    pagingInfo.SortInfo = new List<SortInfo<RequestSortEnum>>
                    {
                        new SortInfo<RequestSortEnum>
                        {
                            SortParameter = RequestSortEnum.Card_No,
                            SortOrder = SortTypeEnum.Ascending
                        }
                    };
                }
                // The order expression is built against the alias dt and passed to
                // CreateRowNumberCondition. Its result replaces the whole query text.
                string orderBy = pagingInfo.CreateOrderByExpression("dt");
                query = pagingInfo.CreateRowNumberCondition(query, orderBy);
            }
            // The saved cultures are restored once the query text is final, before the database
            // call.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(currentCulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(currentUICulture);

            // No commandTimeout is given here, so the command keeps its default timeout.
            var result = Connection.Query<DtoMobileRequest>(query, commandType: CommandType.Text).ToList();
            return result;
        }

        /// <summary>
        /// Counts requests that pass the same BuildFilterQuery text and the same named-employee
        /// check as GetList. Only the wc and e joins are present, so the filter text can refer only
        /// to the wr, wc and e aliases.
        /// </summary>
        public int GetCount(RequestFilter filter)
        {
            string filterCondition = BuildFilterQuery(filter);
            string query = @"SELECT Count(1) cnt FROM WF_Requests AS wr  
                LEFT OUTER JOIN WF_Cards AS wc ON wc.Card_No = wr.Card_No 
                LEFT OUTER JOIN WF_GetEmployee_VI AS e ON e.Emp_No = wr.Emp_No 
                WHERE e.Name IS NOT NULL  " + filterCondition;
            var result = Connection.ExecuteScalar<int>(query, commandType: CommandType.Text);
            return result;
        }

        /// <summary>
        /// Returns the integer from WF_GetRequestDuration for one current employee and action
        /// status, over the period that contains endDate.
        /// </summary>
        public int GetRequestsCount(double curEmpNo, ActionEnum actionStatus, DateTime startDate, DateTime? endDate, int branchStartDay)
        {
            try
            {
                // A missing endDate falls back to startDate. A call with only startDate therefore
                // picks the period around startDate.
                endDate = endDate.HasValue ? endDate : startDate;
                // The branch start day decides where periods begin. Element 0 is sent as
                // PeriodStart and element 1 as PeriodEnd.
                var dates = Env.GetStartEndPeriodDate(branchStartDay, endDate.Value);
                // The action enum is sent to the procedure as its int value.
                int actionid = (int)actionStatus;
                var res = Connection.ExecuteScalar<int>(
                    "WF_GetRequestDuration",
                    new
                    {
                        CurEmpNo = curEmpNo,
                        ActionStatus = actionid,
                        PeriodStart = dates[0],
                        PeriodEnd = dates[1]
                    },
                    commandType: System.Data.CommandType.StoredProcedure
                );
                return res;
            }
            catch { return 0; }
        }
    }
}
