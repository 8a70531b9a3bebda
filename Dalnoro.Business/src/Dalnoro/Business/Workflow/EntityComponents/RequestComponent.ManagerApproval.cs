/*
 * Serves the manager side of request approval. It picks the limited-manager record that governs a
 * request and passes counts, overtime sums, section lookups and parallel-approval edits to
 * requestBusinessObject. AcceptRequest records the acceptance first. Only when that succeeds and
 * request details are supplied does it build an SMS DTO, plus an email DTO when the card type asks
 * for one, and hand them to SendNotificationUsingMobileFromEndService. GetAccessManager and
 * GetSectionByManagerEmpNo both read the caller from AccountComponent's user cache to decide what
 * the caller gets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using NullableInt = System.Nullable<int>;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region dalnoro

        /// <summary>
        /// Prefers the lmRows entries for the current section, and otherwise looks up a record by
        /// section, current approver and that approver's manager. The result is then replaced when
        /// the caller is not the current approver but is the requester's direct manager. Example:
        /// the current approver is 10, the caller is 20 and the requester's direct manager is 20,
        /// so the caller's own record is returned.
        /// </summary>
        public DtoLimitedManager GetAccessManager(int reqRowEmpNo, int reqRowCurSection, int reqRowCurEmpNo, DataTable lmRows)
        {
            // The section number is concatenated into a DataTable.Select filter. A null lmRows
            // leaves filteredRows null, which sends control to the lookup branch.
            DataRow[] filteredRows = lmRows != null
                                         ? lmRows.Select("Sec_No=" + reqRowCurSection)
                                         : null;
            using (AccountComponent accountComponent = new AccountComponent(OperationContext, ServiceEnum))
            using (new WorkflowEmployeeComponent(OperationContext, ServiceEnum))
            {
                DtoLimitedManager result;
                if (filteredRows != null && filteredRows.Length != 0)
                {
                    result = lmRows.Select("Sec_No=" + reqRowCurSection).ToLimitedManager();
                }
                else
                {
                    // The approver's summary supplies the ManagerEmpNo that the lookup uses as a
                    // third key.
                    WorkflowEmployeeSummaryInformation currentEmployeeSummary = GetWorkflowEmployeeSummary(reqRowCurEmpNo);
                    result = requestBusinessObject.GetLimitedManager(reqRowCurSection, reqRowCurEmpNo,
                        currentEmployeeSummary.ManagerEmpNo);
                }

                UserCache currentUserCache = accountComponent.GetUserCache();
                // A null cached EmpNo compares unequal to the int, so the direct-manager check
                // still runs.
                if (currentUserCache.EmpNo != reqRowCurEmpNo)
                {
                    WorkflowEmployeeSummaryInformation requesterSummary = GetWorkflowEmployeeSummary(reqRowEmpNo);
                    // When no requester summary is found, the section-based result is kept.
                    if (requesterSummary != null &&
                        requesterSummary.DirectManagerEmpNo.Equals(currentUserCache.EmpNo))
                    {
                        result = requestBusinessObject.GetLimitedManagerByEmpNo(currentUserCache.EmpNo.GetValueOrDefault());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Adds the branch from branchConfig to the request and period before delegating.
        /// </summary>
        public DataSet IsManagerAccess(DtoMobileRequest reqRow, System.DateTime startPeriod)
        {
            return requestBusinessObject.IsManagerAccess(reqRow, startPeriod, branchConfig.Branch);
        }

        /// <summary>
        /// This method and the two overtime sums below pass their arguments straight through to the
        /// business object over the given date range.
        /// </summary>
        public int GetAcceptCount(int empNo, int wfCardType, System.DateTime startDate, System.DateTime endDate)
        {
            return requestBusinessObject.GetAcceptCount(empNo, wfCardType, startDate, endDate);
        }

        public int GetSumOverTimeByEmployee(int empNo, System.DateTime startDate, System.DateTime endDate)
        {
            return requestBusinessObject.GetSumOverTimeByEmployee(empNo, startDate, endDate);
        }

        public int GetSumOverTimeBySection(int secNo, System.DateTime startDate, System.DateTime endDate)
        {
            return requestBusinessObject.GetSumOverTimeBySection(secNo, startDate, endDate);
        }

        /// <summary>
        /// Returns an empty list when no user is found for the cached token, or when the user
        /// belongs to neither the current nor the general manager sections. Otherwise sections are
        /// fetched for the caller's EmpNo and competence information.
        /// </summary>
        public List<DtoManagerSection> GetSectionByManagerEmpNo(ParamGetRequestByManager param)
        {
            using (var accountComponent = new AccountComponent(OperationContext, ServiceEnum))
            {
                UserCache currentUserCache = accountComponent.GetUserCache();
                // The user is loaded together with the named menu entries, and its mapped DTO
                // decides manager-section membership.
                User user =
                    accountComponent.GetUserWithMenu(
                        currentUserCache.IRToken,
                        new List<string> { "UserFunctions", "ViewEmployee" });
                if (user == null)
                    return new List<DtoManagerSection>();

                DtoWFUser dtoWFUser = accountComponent.GetDtoWorkFlowUser(accountComponent.MapUserToDto(user));
                var result =
                       !dtoWFUser.IsInCurrentManagerSections() && !dtoWFUser.IsInManagerSections()
                            ? new List<DtoManagerSection>()
                            : requestBusinessObject.GetSectionByManagerEmpNo(
                                currentUserCache.EmpNo.Value, param, currentUserCache.UserCompetenceInformations, OperationContext);

                return result;
            }
        }

        public DtoMobileRequestParallelApproval GetParallelApprove(int requestId)
        {
            var result = requestBusinessObject.GetParallelApprove(requestId);
            return result;
        }

        /// <summary>
        /// The employee number is taken as a double and passed on unchanged. The returned bool
        /// comes straight from the business object.
        /// </summary>
        public bool InsertParallel(int requestId, double parallelApprovalEmpNo, bool isApprove,
            DateTime fromDate, int? duration, bool isParallelForCard)
        {
            var result = requestBusinessObject.InsertParallel(requestId, parallelApprovalEmpNo,
                isApprove, fromDate, duration, isParallelForCard);
            return result;
        }

        public bool DeleteParallel(int requestId, double parallelApprovalEmpNo, bool isParallelForCard)
        {
            var result = requestBusinessObject.DeleteParallel(requestId, parallelApprovalEmpNo, isParallelForCard);
            return result;
        }

        /// <summary>
        /// Convenience overload that passes null requested time, IO time and tolerance to the full
        /// version.
        /// </summary>
        public bool AcceptRequest(bool isFinalApproved, double approvalByManagerEmpNo, int requestId, string managerIdea,
            short acceptCode, DtoRequestInfo request)
        {
            return AcceptRequest(isFinalApproved, approvalByManagerEmpNo, requestId, managerIdea, acceptCode,
                null, default(short?), default(int?), request);
        }
        public bool AcceptRequest(bool isFinalApproved, double approvalByManagerEmpNo, int requestId, string managerIdea,
          short acceptCode, NullableInt requestedTime, short? ioTime, NullableInt tolerance, DtoRequestInfo request)
        {
            using (EmployeeComponent employeeComponent = new EmployeeComponent(OperationContext, ServiceEnum))
            {
                // Any result of zero or less counts as failure and returns false before any
                // notification is built.
                var result = requestBusinessObject.AcceptRequestNew(isFinalApproved, approvalByManagerEmpNo, requestId, managerIdea, acceptCode, requestedTime,
                    ioTime, tolerance);

                if (result <= 0)
                    return false;
                // A null request still counts as success but skips all notifications.
                if (request == null)
                    return true;
                DtoMobileWfCardType wfCardType = new WFCardTypeComponent(OperationContext, ServiceEnum)
                    .GetWorkFlowCardType(request.WfCardTypeNo);
                // An unknown card type also returns true with nothing sent.
                if (wfCardType != null)
                {
                    // The staff cache is looked up by the requester's EmpNo and supplies both
                    // EmpNo and ManagerEmpNo to the DTOs.
                    var staffCache = new EmployeeComponent(OperationContext, ServiceEnum)
                        .GetEmployeeCacheInformationByEmpNo(request.EmpNo);
                    var requestForSmsDto = new RequestForSMSDto();

                    requestForSmsDto.AddEmployeeProperties(request.EmpNo);
                    requestForSmsDto.AddManagerEmployeeProperties(staffCache.EmpNo);
                    requestForSmsDto.AddProperties((int)request.ID);
                    requestForSmsDto.AddProperties(staffCache.ManagerEmpNo);
                    requestForSmsDto.AddProperties(request.FromDate);
                    requestForSmsDto.AddProperties(wfCardType.IsCountHasDuration);
                    requestForSmsDto.AddProperties(request.TotalDurationTime);
                    requestForSmsDto.AddProperties(request.WorkflowEmployeeCardDaysNo);
                    // Null remainder days and requested time become 0.
                    requestForSmsDto.RemainderDays = request.RemainderDays.GetValueOrDefault();
                    requestForSmsDto.RequestedTime = request.RequestedTime.GetValueOrDefault();
                    // A positive HasAttachment adds the attachment marker, and otherwise an empty
                    // string is added.
                    requestForSmsDto.AddProperties(request.HasAttachment > 0 ? SMSHasAttachmentType.HasAttachment : string.Empty);

                    SendNotificationUsingMobileFromEndService(requestForSmsDto, isFinalApproved, acceptCode, wfCardType.Name);

                    DtoRequestForEmail dtoRequestForEmail;

                    // The email DTO carries the same properties as the SMS one except
                    // RequestedTime, and adds one email address.
                    if (wfCardType.HasEmailNotification)
                    {
                        dtoRequestForEmail = new DtoRequestForEmail();

                        dtoRequestForEmail.AddEmployeeProperties(request.EmpNo);
                        dtoRequestForEmail.AddManagerEmployeeProperties(staffCache.EmpNo);
                        dtoRequestForEmail.AddProperties((int)request.ID);
                        dtoRequestForEmail.AddProperties(staffCache.ManagerEmpNo);
                        dtoRequestForEmail.AddProperties(request.FromDate);
                        dtoRequestForEmail.AddProperties(wfCardType.IsCountHasDuration);
                        dtoRequestForEmail.AddProperties(request.TotalDurationTime);
                        dtoRequestForEmail.AddProperties(request.WorkflowEmployeeCardDaysNo);
                        dtoRequestForEmail.RemainderDays = request.RemainderDays.GetValueOrDefault();
                        dtoRequestForEmail.AddProperties(request.HasAttachment > 0 ? SMSHasAttachmentType.HasAttachment : string.Empty);

                        // This summary is the requester's. Its EMail is added, or an empty string
                        // when no summary is found.
                        var directManager =
                            GetWorkflowEmployeeSummary(request.EmpNo);

                        dtoRequestForEmail.AddProperties(directManager == null
                                                             ? string.Empty
                                                             : directManager.EMail);
                        // Where the SMS call passes the card type name, this call passes
                        // StartupBranch, or an empty string when branchConfig is null.
                        SendNotificationUsingMobileFromEndService(dtoRequestForEmail, isFinalApproved, acceptCode,
                            branchConfig == null ? string.Empty : branchConfig.StartupBranch);
                    }
                }

                // Reached after the SMS, and the email if enabled, were handed off.
                return true;
            }
        }

        #endregion dalnoro
    }

}
