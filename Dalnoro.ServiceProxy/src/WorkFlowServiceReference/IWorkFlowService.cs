#pragma warning disable 1591

// The service contract that WorkFlowServiceClient.cs calls through its channel.
namespace Dalnoro.ServiceProxy.WorkFlowServiceReference
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WorkFlowServiceReference.IWorkFlowService")]
    public partial interface IWorkFlowService
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/MessageGetCountResponse")]
        int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/MessageGetCountResponse")]
        System.Threading.Tasks.Task<int> MessageGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageAdd", ReplyAction="http://tempuri.org/IWorkFlowService/MessageAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageAdd", ReplyAction="http://tempuri.org/IWorkFlowService/MessageAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageAddAsync(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MarkMessageAsRead", ReplyAction="http://tempuri.org/IWorkFlowService/MarkMessageAsReadResponse")]
        void MarkMessageAsRead(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MarkMessageAsRead", ReplyAction="http://tempuri.org/IWorkFlowService/MarkMessageAsReadResponse")]
        System.Threading.Tasks.Task MarkMessageAsReadAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageDelete", ReplyAction="http://tempuri.org/IWorkFlowService/MessageDeleteResponse")]
        void MessageDelete(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageDelete", ReplyAction="http://tempuri.org/IWorkFlowService/MessageDeleteResponse")]
        System.Threading.Tasks.Task MessageDeleteAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeCheckHozour", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour> EmployeeCheckHozour(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeCheckHozour", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour>> EmployeeCheckHozourAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourCountResponse")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeePersentAbsentCount EmployeeCheckHozourCount(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeCheckHozourCountResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeePersentAbsentCount> EmployeeCheckHozourCountAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkParameters", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkParametersResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkParameter> EmployeeGetWorkParameters(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkParameters", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkParametersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkParameter>> EmployeeGetWorkParametersAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithInterval", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithInterval", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearAndMonthResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearAndMonthResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAndMonthAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYear", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYear", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetWithPersianYearResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(System.Collections.Generic.List<int> branchCodes, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetDayStatus", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetDayStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CalendarGetDayStatus", ReplyAction="http://tempuri.org/IWorkFlowService/CalendarGetDayStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration> CalendarGetDayStatusAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetKartableStatistics", ReplyAction="http://tempuri.org/IWorkFlowService/GetKartableStatisticsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoKartableManagerStatistics> GetKartableStatistics(System.DateTime startDate, System.DateTime endDate, System.DateTime periodStartDate, Dalnoro.SharedConcepts.WorkflowDefinitions.RequestStatisticsType statisticsType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetKartableStatistics", ReplyAction="http://tempuri.org/IWorkFlowService/GetKartableStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoKartableManagerStatistics>> GetKartableStatisticsAsync(System.DateTime startDate, System.DateTime endDate, System.DateTime periodStartDate, Dalnoro.SharedConcepts.WorkflowDefinitions.RequestStatisticsType statisticsType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByEzReason", ReplyAction="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByEzReasonResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByEzReason", ReplyAction="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByEzReasonResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestByEzReason>> GetOverTimeRequestByEzReasonAsync(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByRequestStatus", ReplyAction="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByRequestStatusResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByRequestStatus", ReplyAction="http://tempuri.org/IWorkFlowService/GetOverTimeRequestByRequestStatusResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestRequestStatus>> GetOverTimeRequestByRequestStatusAsync(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCountByWorkflowCardType", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountByWorkflowCardTypeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(System.DateTime startDate, System.DateTime endDate, int branchCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCountByWorkflowCardType", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountByWorkflowCardTypeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestCountByWorkflowCardType>> GetRequestCountByWorkflowCardTypeAsync(System.DateTime startDate, System.DateTime endDate, int branchCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequest", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequest> GetRequest(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequest", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequest>> GetRequestAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequests", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequests(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequests", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetRequestsAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestsForWarden", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestsForWardenResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequestsForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestsForWarden", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestsForWardenResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetRequestsForWardenAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCount", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountResponse")]
        int GetRequestCount(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCount", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountResponse")]
        System.Threading.Tasks.Task<int> GetRequestCountAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCountForWarden", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountForWardenResponse")]
        int GetRequestCountForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetRequestCountForWarden", ReplyAction="http://tempuri.org/IWorkFlowService/GetRequestCountForWardenResponse")]
        System.Threading.Tasks.Task<int> GetRequestCountForWardenAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/Insert", ReplyAction="http://tempuri.org/IWorkFlowService/InsertResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult Insert(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/Insert", ReplyAction="http://tempuri.org/IWorkFlowService/InsertResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> InsertAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetDataById", ReplyAction="http://tempuri.org/IWorkFlowService/GetDataByIdResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo GetDataById(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetDataById", ReplyAction="http://tempuri.org/IWorkFlowService/GetDataByIdResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo> GetDataByIdAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/Update", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult Update(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/Update", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> UpdateAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFlow", ReplyAction="http://tempuri.org/IWorkFlowService/GetFlowResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoRequestFlow GetFlow(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFlow", ReplyAction="http://tempuri.org/IWorkFlowService/GetFlowResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoRequestFlow> GetFlowAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetMoveUpAndParallelForPrint", ReplyAction="http://tempuri.org/IWorkFlowService/GetMoveUpAndParallelForPrintResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetMoveUpAndParallelForPrint", ReplyAction="http://tempuri.org/IWorkFlowService/GetMoveUpAndParallelForPrintResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint>> GetMoveUpAndParallelForPrintAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteRequest", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteRequestResponse")]
        int DeleteRequest(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteRequest", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteRequestResponse")]
        System.Threading.Tasks.Task<int> DeleteRequestAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteGroupRequest", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteGroupRequestResponse")]
        int DeleteGroupRequest(System.Collections.Generic.List<int> requestIds);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteGroupRequest", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteGroupRequestResponse")]
        System.Threading.Tasks.Task<int> DeleteGroupRequestAsync(System.Collections.Generic.List<int> requestIds);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetChart", ReplyAction="http://tempuri.org/IWorkFlowService/GetChartResponse")]
        Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests GetChart(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetChart", ReplyAction="http://tempuri.org/IWorkFlowService/GetChartResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests> GetChartAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetByManager", ReplyAction="http://tempuri.org/IWorkFlowService/GetByManagerResponse")]
        Dalnoro.SharedConcepts.DtoMobile.Result.ManagerRequests GetByManager(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetByManager", ReplyAction="http://tempuri.org/IWorkFlowService/GetByManagerResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.Result.ManagerRequests> GetByManagerAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSectionByManagerEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/GetSectionByManagerEmpNoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection> GetSectionByManagerEmpNo(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSectionByManagerEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/GetSectionByManagerEmpNoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection>> GetSectionByManagerEmpNoAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveToDalnoro", ReplyAction="http://tempuri.org/IWorkFlowService/SaveToDalnoroResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveToDalnoro", ReplyAction="http://tempuri.org/IWorkFlowService/SaveToDalnoroResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro>> SaveToDalnoroAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetEmployeeRequests", ReplyAction="http://tempuri.org/IWorkFlowService/GetEmployeeRequestsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetEmployeeRequests(int empNo, System.Nullable<bool> isFinalApproved);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetEmployeeRequests", ReplyAction="http://tempuri.org/IWorkFlowService/GetEmployeeRequestsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetEmployeeRequestsAsync(int empNo, System.Nullable<bool> isFinalApproved);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveGroup", ReplyAction="http://tempuri.org/IWorkFlowService/SaveGroupResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoResult> SaveGroup(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave> dmrList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveGroup", ReplyAction="http://tempuri.org/IWorkFlowService/SaveGroupResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoResult>> SaveGroupAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave> dmrList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertRevokeRequest", ReplyAction="http://tempuri.org/IWorkFlowService/InsertRevokeRequestResponse")]
        int InsertRevokeRequest(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertRevokeRequest", ReplyAction="http://tempuri.org/IWorkFlowService/InsertRevokeRequestResponse")]
        System.Threading.Tasks.Task<int> InsertRevokeRequestAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertCancelRevokeRequest", ReplyAction="http://tempuri.org/IWorkFlowService/InsertCancelRevokeRequestResponse")]
        int InsertCancelRevokeRequest(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertCancelRevokeRequest", ReplyAction="http://tempuri.org/IWorkFlowService/InsertCancelRevokeRequestResponse")]
        System.Threading.Tasks.Task<int> InsertCancelRevokeRequestAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InvertIsWardenCheck", ReplyAction="http://tempuri.org/IWorkFlowService/InvertIsWardenCheckResponse")]
        bool InvertIsWardenCheck(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InvertIsWardenCheck", ReplyAction="http://tempuri.org/IWorkFlowService/InvertIsWardenCheckResponse")]
        System.Threading.Tasks.Task<bool> InvertIsWardenCheckAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/StatisticsRequestsInProgressForManagers", ReplyAction="http://tempuri.org/IWorkFlowService/StatisticsRequestsInProgressForManagersResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/StatisticsRequestsInProgressForManagers", ReplyAction="http://tempuri.org/IWorkFlowService/StatisticsRequestsInProgressForManagersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers>> StatisticsRequestsInProgressForManagersAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetReview", ReplyAction="http://tempuri.org/IWorkFlowService/GetReviewResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview> GetReview(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetReview", ReplyAction="http://tempuri.org/IWorkFlowService/GetReviewResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview>> GetReviewAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertReview", ReplyAction="http://tempuri.org/IWorkFlowService/InsertReviewResponse")]
        int InsertReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertReview", ReplyAction="http://tempuri.org/IWorkFlowService/InsertReviewResponse")]
        System.Threading.Tasks.Task<int> InsertReviewAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateReview", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateReviewResponse")]
        int UpdateReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateReview", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateReviewResponse")]
        System.Threading.Tasks.Task<int> UpdateReviewAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeMobileDataInsert", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeMobileDataInsertResponse")]
        void EmployeeMobileDataInsert(Dalnoro.SharedConcepts.DtoMobile.DtoEmployeeMobileData entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeMobileDataInsert", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeMobileDataInsertResponse")]
        System.Threading.Tasks.Task EmployeeMobileDataInsertAsync(Dalnoro.SharedConcepts.DtoMobile.DtoEmployeeMobileData entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveActionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveAction(System.Nullable<long> empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveActionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActiveActionAsync(System.Nullable<long> empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveActionsForAdmin", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveActionsForAdminResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveActionsForAdmin();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveActionsForAdmin", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveActionsForAdminResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActiveActionsForAdminAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionGetList", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionGetList(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionSearchParams param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionGetList", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion>> ServOpinionGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionSearchParams param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionForOneEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionForOneEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionForOneEmployee(long employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionForOneEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionForOneEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion>> ServOpinionForOneEmployeeAsync(long employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionValueGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionValueGetCountResponse")]
        int ServOpinionValueGetCount(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionValueGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionValueGetCountResponse")]
        System.Threading.Tasks.Task<int> ServOpinionValueGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionsSave", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionsSaveResponse")]
        void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ServOpinionsSave", ReplyAction="http://tempuri.org/IWorkFlowService/ServOpinionsSaveResponse")]
        System.Threading.Tasks.Task ServOpinionsSaveAsync(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServGetList", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServGetList", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ>> SurveyServGetListAsync(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyStatisticsServGetList", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyStatisticsServGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyStatisticsServGetList", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyStatisticsServGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics>> SurveyStatisticsServGetListAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServGetCountResponse")]
        int SurveyServGetCount(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServGetCountResponse")]
        System.Threading.Tasks.Task<int> SurveyServGetCountAsync(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServAdd", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServAdd", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServAddAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServEdit", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServEdit", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServEditAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServDelete", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServDeleteResponse")]
        void SurveyServDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SurveyServDelete", ReplyAction="http://tempuri.org/IWorkFlowService/SurveyServDeleteResponse")]
        System.Threading.Tasks.Task SurveyServDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VisitCardDeliver", ReplyAction="http://tempuri.org/IWorkFlowService/VisitCardDeliverResponse")]
        void VisitCardDeliver(Dalnoro.SharedConcepts.Dto.DtoVisitCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VisitCardDeliver", ReplyAction="http://tempuri.org/IWorkFlowService/VisitCardDeliverResponse")]
        System.Threading.Tasks.Task VisitCardDeliverAsync(Dalnoro.SharedConcepts.Dto.DtoVisitCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType> VehicleTypeGetList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType>> VehicleTypeGetListAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeUpdate", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeUpdateResponse")]
        bool VehicleTypeUpdate(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeUpdate", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeUpdateResponse")]
        System.Threading.Tasks.Task<bool> VehicleTypeUpdateAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeDelete", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeDeleteResponse")]
        bool VehicleTypeDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeDelete", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeDeleteResponse")]
        System.Threading.Tasks.Task<bool> VehicleTypeDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeAdd", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeAddResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType VehicleTypeAdd(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/VehicleTypeAdd", ReplyAction="http://tempuri.org/IWorkFlowService/VehicleTypeAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType> VehicleTypeAddAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAttachmentData", ReplyAction="http://tempuri.org/IWorkFlowService/GetAttachmentDataResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoAttachment> GetAttachmentData(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAttachmentData", ReplyAction="http://tempuri.org/IWorkFlowService/GetAttachmentDataResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoAttachment>> GetAttachmentDataAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAttachmentCountByRequestId", ReplyAction="http://tempuri.org/IWorkFlowService/GetAttachmentCountByRequestIdResponse")]
        int GetAttachmentCountByRequestId(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAttachmentCountByRequestId", ReplyAction="http://tempuri.org/IWorkFlowService/GetAttachmentCountByRequestIdResponse")]
        System.Threading.Tasks.Task<int> GetAttachmentCountByRequestIdAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertAttachment", ReplyAction="http://tempuri.org/IWorkFlowService/InsertAttachmentResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult InsertAttachment(Dalnoro.SharedConcepts.DtoMobile.Param.ParamAttachment param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertAttachment", ReplyAction="http://tempuri.org/IWorkFlowService/InsertAttachmentResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> InsertAttachmentAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamAttachment param);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteAttachment", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteAttachmentResponse")]
        int DeleteAttachment(int attachmentId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteAttachment", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteAttachmentResponse")]
        System.Threading.Tasks.Task<int> DeleteAttachmentAsync(int attachmentId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteAttachmentByRequestId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteAttachmentByRequestIdResponse")]
        int DeleteAttachmentByRequestId(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteAttachmentByRequestId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteAttachmentByRequestIdResponse")]
        System.Threading.Tasks.Task<int> DeleteAttachmentByRequestIdAsync(int requestId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/LocationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/LocationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation>> LocationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/LocationGetCountResponse")]
        int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/LocationGetCountResponse")]
        System.Threading.Tasks.Task<int> LocationGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationAdd", ReplyAction="http://tempuri.org/IWorkFlowService/LocationAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationAdd", ReplyAction="http://tempuri.org/IWorkFlowService/LocationAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationAddAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationEdit", ReplyAction="http://tempuri.org/IWorkFlowService/LocationEditResponse")]
        bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationEdit", ReplyAction="http://tempuri.org/IWorkFlowService/LocationEditResponse")]
        System.Threading.Tasks.Task<bool> LocationEditAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationDelete", ReplyAction="http://tempuri.org/IWorkFlowService/LocationDeleteResponse")]
        bool LocationDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/LocationDelete", ReplyAction="http://tempuri.org/IWorkFlowService/LocationDeleteResponse")]
        System.Threading.Tasks.Task<bool> LocationDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpLoc", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpLocResponse")]
        void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpLoc", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpLocResponse")]
        System.Threading.Tasks.Task InsertEmpLocAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetLocationAuthorizedEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetLocationAuthorizedEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetLocationAuthorizedEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetLocationAuthorizedEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SearchSubstitutes", ReplyAction="http://tempuri.org/IWorkFlowService/SearchSubstitutesResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute> SearchSubstitutes(Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteSortEnumeration>> sorts, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pagingData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SearchSubstitutes", ReplyAction="http://tempuri.org/IWorkFlowService/SearchSubstitutesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute>> SearchSubstitutesAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteSortEnumeration>> sorts, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pagingData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateSubstituteResponse")]
        bool UpdateSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateSubstituteResponse")]
        System.Threading.Tasks.Task<bool> UpdateSubstituteAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/InsertSubstituteResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute InsertSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/InsertSubstituteResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute> InsertSubstituteAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteSubstituteResponse")]
        bool DeleteSubstitute(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteSubstitute", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteSubstituteResponse")]
        System.Threading.Tasks.Task<bool> DeleteSubstituteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetConferment", ReplyAction="http://tempuri.org/IWorkFlowService/GetConfermentResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetConferment", ReplyAction="http://tempuri.org/IWorkFlowService/GetConfermentResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileConferment> GetConfermentAsync(double managerEmpNo, int actionId, int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SearchConferment", ReplyAction="http://tempuri.org/IWorkFlowService/SearchConfermentResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment> SearchConferment(Dalnoro.SharedConcepts.WorkflowDefinitions.ConfermentFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SearchConferment", ReplyAction="http://tempuri.org/IWorkFlowService/SearchConfermentResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment>> SearchConfermentAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.ConfermentFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AddConferment", ReplyAction="http://tempuri.org/IWorkFlowService/AddConfermentResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoConferment AddConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AddConferment", ReplyAction="http://tempuri.org/IWorkFlowService/AddConfermentResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment> AddConfermentAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteConferment", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteConfermentResponse")]
        bool DeleteConferment(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteConferment", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteConfermentResponse")]
        System.Threading.Tasks.Task<bool> DeleteConfermentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateConferment", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateConfermentResponse")]
        bool UpdateConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateConferment", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateConfermentResponse")]
        System.Threading.Tasks.Task<bool> UpdateConfermentAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAllEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetAllEmployeeRoleResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole> GetAllEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAllEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetAllEmployeeRoleResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole>> GetAllEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateEmployeeRoleResponse")]
        bool UpdateEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateEmployeeRoleResponse")]
        System.Threading.Tasks.Task<bool> UpdateEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmployeeRoleResponse")]
        bool DeleteEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmployeeRoleResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetWithManagerNameEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetWithManagerNameEmployeeRoleResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetWithManagerNameEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetWithManagerNameEmployeeRoleResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole>> GetWithManagerNameEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteWithOtherRelatedObjectsEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteWithOtherRelatedObjectsEmployeeRoleResponse")]
        bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteWithOtherRelatedObjectsEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteWithOtherRelatedObjectsEmployeeRoleResponse")]
        System.Threading.Tasks.Task<bool> DeleteWithOtherRelatedObjectsEmployeeRoleAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/IsAccessEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/IsAccessEmployeeRoleResponse")]
        bool IsAccessEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum action);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/IsAccessEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/IsAccessEmployeeRoleResponse")]
        System.Threading.Tasks.Task<bool> IsAccessEmployeeRoleAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum action);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetListOfEmployeesEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetListOfEmployeesEmployeeRoleResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetListOfEmployeesEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetListOfEmployeesEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetListOfEmployeesEmployeeRoleResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetListOfEmployeesEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AddEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/AddEmployeeRoleResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole AddEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AddEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/AddEmployeeRoleResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole> AddEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetWithManagerCountEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetWithManagerCountEmployeeRoleResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerCountEmployeeRole(int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetWithManagerCountEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetWithManagerCountEmployeeRoleResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole>> GetWithManagerCountEmployeeRoleAsync(int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetFreeAndUnFreeEmpRoleEmployeeAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleEmployeeResponse")]
        bool InsertEmpRoleEmployee(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleEmployeeResponse")]
        System.Threading.Tasks.Task<bool> InsertEmpRoleEmployeeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmpNoAndRoleIdResponse")]
        bool DeleteEmpRoleEmployeeWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmpNoAndRoleIdResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleEmployeeWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNoResponse")]
        bool DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNoResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNoAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AuthorizedSectionForEmployeeEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/AuthorizedSectionForEmployeeEmpRoleSectionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> AuthorizedSectionForEmployeeEmpRoleSection(long empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/AuthorizedSectionForEmployeeEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/AuthorizedSectionForEmployeeEmpRoleSectionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> AuthorizedSectionForEmployeeEmpRoleSectionAsync(long empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleSectionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> GetFreeAndUnFreeEmpRoleSection(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeSectionRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/GetFreeAndUnFreeEmpRoleSectionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> GetFreeAndUnFreeEmpRoleSectionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeSectionRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleSectionResponse")]
        bool InsertEmpRoleSection(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleSection", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleSectionResponse")]
        System.Threading.Tasks.Task<bool> InsertEmpRoleSectionAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmpNoAndRoleIdResponse")]
        bool DeleteEmpRoleSectionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmpNoAndRoleIdResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleSectionWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNoResponse")]
        bool DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNoResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNoAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActionInfoEmpRoleAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActionInfoEmpRoleActionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActionInfoEmpRoleAction", ReplyAction="http://tempuri.org/IWorkFlowService/GetActionInfoEmpRoleActionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionInfoEmpRoleActionAsync(int employeeRoleId, bool isShowAll);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleAction", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleActionResponse")]
        bool InsertEmpRoleAction(int actionId, int employeeRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmpRoleAction", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmpRoleActionResponse")]
        System.Threading.Tasks.Task<bool> InsertEmpRoleActionAsync(int actionId, int employeeRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmpNoAndRoleIdResponse")]
        bool DeleteEmpRoleActionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmpNoAndRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmpNoAndRoleIdResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleActionWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmployeeRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmployeeRoleIdResponse")]
        bool DeleteEmpRoleActionWithEmployeeRoleId(int employeeRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmployeeRoleId", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmpRoleActionWithEmployeeRoleIdResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmpRoleActionWithEmployeeRoleIdAsync(int employeeRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetLimitOfSectionManager", ReplyAction="http://tempuri.org/IWorkFlowService/GetLimitOfSectionManagerResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetLimitOfSectionManager", ReplyAction="http://tempuri.org/IWorkFlowService/GetLimitOfSectionManagerResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager>> GetLimitOfSectionManagerAsync(int secNo, int managerEmpNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertLimitManager", ReplyAction="http://tempuri.org/IWorkFlowService/InsertLimitManagerResponse")]
        bool InsertLimitManager(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> limitManagers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertLimitManager", ReplyAction="http://tempuri.org/IWorkFlowService/InsertLimitManagerResponse")]
        System.Threading.Tasks.Task<bool> InsertLimitManagerAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> limitManagers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SectionEdit", ReplyAction="http://tempuri.org/IWorkFlowService/SectionEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSection SectionEdit(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SectionEdit", ReplyAction="http://tempuri.org/IWorkFlowService/SectionEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionEditAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://tempuri.org/IWorkFlowService/SectionGetListForEmployeeSectionHistoryResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://tempuri.org/IWorkFlowService/SectionGetListForEmployeeSectionHistoryResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int employeeNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSectionsForEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetSectionsForEmployeeRoleResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> GetSectionsForEmployeeRole(int empRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSectionsForEmployeeRole", ReplyAction="http://tempuri.org/IWorkFlowService/GetSectionsForEmployeeRoleResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation>> GetSectionsForEmployeeRoleAsync(int empRoleId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetManagerNotExecuteRequestCount", ReplyAction="http://tempuri.org/IWorkFlowService/GetManagerNotExecuteRequestCountResponse")]
        int GetManagerNotExecuteRequestCount(int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetManagerNotExecuteRequestCount", ReplyAction="http://tempuri.org/IWorkFlowService/GetManagerNotExecuteRequestCountResponse")]
        System.Threading.Tasks.Task<int> GetManagerNotExecuteRequestCountAsync(int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CountExistParallelRequest", ReplyAction="http://tempuri.org/IWorkFlowService/CountExistParallelRequestResponse")]
        int CountExistParallelRequest(int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CountExistParallelRequest", ReplyAction="http://tempuri.org/IWorkFlowService/CountExistParallelRequestResponse")]
        System.Threading.Tasks.Task<int> CountExistParallelRequestAsync(int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAllActiveCardsWithParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/GetAllActiveCardsWithParallelApproveResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove> GetAllActiveCardsWithParallelApprove();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetAllActiveCardsWithParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/GetAllActiveCardsWithParallelApproveResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove>> GetAllActiveCardsWithParallelApproveAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/InsertParallelApproveResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove InsertParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/InsertParallelApproveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove> InsertParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateParallelApproveResponse")]
        bool UpdateParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateParallelApproveResponse")]
        System.Threading.Tasks.Task<bool> UpdateParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteParallelApproveById", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteParallelApproveByIdResponse")]
        void DeleteParallelApproveById(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteParallelApproveById", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteParallelApproveByIdResponse")]
        System.Threading.Tasks.Task DeleteParallelApproveByIdAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SetSectionParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/SetSectionParallelApproveResponse")]
        void SetSectionParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SetSectionParallelApprove", ReplyAction="http://tempuri.org/IWorkFlowService/SetSectionParallelApproveResponse")]
        System.Threading.Tasks.Task SetSectionParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteParallelApproveForSection", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteParallelApproveForSectionResponse")]
        void DeleteParallelApproveForSection(int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteParallelApproveForSection", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteParallelApproveForSectionResponse")]
        System.Threading.Tasks.Task DeleteParallelApproveForSectionAsync(int secNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CardEdit", ReplyAction="http://tempuri.org/IWorkFlowService/CardEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoBranchCard CardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CardEdit", ReplyAction="http://tempuri.org/IWorkFlowService/CardEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> CardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/BranchCardGetList", ReplyAction="http://tempuri.org/IWorkFlowService/BranchCardGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/BranchCardGetList", ReplyAction="http://tempuri.org/IWorkFlowService/BranchCardGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/BranchCardGetCertificationCards", ReplyAction="http://tempuri.org/IWorkFlowService/BranchCardGetCertificationCardsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/BranchCardGetCertificationCards", ReplyAction="http://tempuri.org/IWorkFlowService/BranchCardGetCertificationCardsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeGetListAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetAll", ReplyAction="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetAllResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType> WorkflowCardTypeGetAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetAll", ReplyAction="http://tempuri.org/IWorkFlowService/WorkflowCardTypeGetAllResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType>> WorkflowCardTypeGetAllAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateWorkflowCardType", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateWorkflowCardTypeResponse")]
        bool UpdateWorkflowCardType(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType wfCardType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UpdateWorkflowCardType", ReplyAction="http://tempuri.org/IWorkFlowService/UpdateWorkflowCardTypeResponse")]
        System.Threading.Tasks.Task<bool> UpdateWorkflowCardTypeAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType wfCardType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetValidCards", ReplyAction="http://tempuri.org/IWorkFlowService/GetValidCardsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard> GetValidCards(int empNo, bool isDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetValidCards", ReplyAction="http://tempuri.org/IWorkFlowService/GetValidCardsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard>> GetValidCardsAsync(int empNo, bool isDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetByCardNo", ReplyAction="http://tempuri.org/IWorkFlowService/GetByCardNoResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard GetByCardNo(short cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetByCardNo", ReplyAction="http://tempuri.org/IWorkFlowService/GetByCardNoResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard> GetByCardNoAsync(short cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveCards", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveCardsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCard> GetActiveCards();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetActiveCards", ReplyAction="http://tempuri.org/IWorkFlowService/GetActiveCardsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCard>> GetActiveCardsAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetQualifiedOrDisqualifiedAccessCardEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetQualifiedOrDisqualifiedAccessCardEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.QualifiedOrDisqualifiedAccessCardEmployeeFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetQualifiedOrDisqualifiedAccessCardEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/GetQualifiedOrDisqualifiedAccessCardEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetQualifiedOrDisqualifiedAccessCardEmployeeAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.QualifiedOrDisqualifiedAccessCardEmployeeFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmployeeNotAccessCardResponse")]
        bool InsertEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/InsertEmployeeNotAccessCardResponse")]
        System.Threading.Tasks.Task<bool> InsertEmployeeNotAccessCardAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmployeeNotAccessCardResponse")]
        bool DeleteEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DeleteEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/DeleteEmployeeNotAccessCardResponse")]
        System.Threading.Tasks.Task<bool> DeleteEmployeeNotAccessCardAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertOrDeleteAllEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/InsertOrDeleteAllEmployeeNotAccessCardResponse")]
        bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/InsertOrDeleteAllEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/InsertOrDeleteAllEmployeeNotAccessCardResponse")]
        System.Threading.Tasks.Task<bool> InsertOrDeleteAllEmployeeNotAccessCardAsync(short cardNo, bool shouldInserted);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetCommonCardsStatistics", ReplyAction="http://tempuri.org/IWorkFlowService/GetCommonCardsStatisticsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetCommonCardsStatistics", ReplyAction="http://tempuri.org/IWorkFlowService/GetCommonCardsStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoCommonCardsStatistics>> GetCommonCardsStatisticsAsync(short cardNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SyncEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/SyncEmployeeNotAccessCardResponse")]
        bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SyncEmployeeNotAccessCard", ReplyAction="http://tempuri.org/IWorkFlowService/SyncEmployeeNotAccessCardResponse")]
        System.Threading.Tasks.Task<bool> SyncEmployeeNotAccessCardAsync(short sourceCard, short destinationCard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileGetLogo", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileGetLogoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileGetLogo", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileGetLogoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoAsync(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileConfigEdit", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileConfigEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileConfigEdit(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileConfigEdit", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileConfigEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileConfigEditAsync(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileGetDalnoroConfig", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileGetDalnoroConfigResponse")]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ParamFileGetDalnoroConfig", ReplyAction="http://tempuri.org/IWorkFlowService/ParamFileGetDalnoroConfigResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetDalnoroConfigAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserEdit", ReplyAction="http://tempuri.org/IWorkFlowService/UserEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserEdit", ReplyAction="http://tempuri.org/IWorkFlowService/UserEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>> UserGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordMode", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordMode", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInUsernamePasswordModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInUsernamePasswordModeAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryMode", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryMode", ReplyAction="http://tempuri.org/IWorkFlowService/UserVerifyInActiveDirectoryModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInActiveDirectoryModeAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserChangePassword", ReplyAction="http://tempuri.org/IWorkFlowService/UserChangePasswordResponse")]
        void UserChangePassword(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserChangePassword", ReplyAction="http://tempuri.org/IWorkFlowService/UserChangePasswordResponse")]
        System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ChangePasswordByUser", ReplyAction="http://tempuri.org/IWorkFlowService/ChangePasswordByUserResponse")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ChangePasswordByUser", ReplyAction="http://tempuri.org/IWorkFlowService/ChangePasswordByUserResponse")]
        System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserExtendedInformationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserExtendedInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserExtendedInformationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserExtendedInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation>> UserExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserGetByUsername", ReplyAction="http://tempuri.org/IWorkFlowService/UserGetByUsernameResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserGetByUsername", ReplyAction="http://tempuri.org/IWorkFlowService/UserGetByUsernameResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetByUsernameAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetDataByUserName", ReplyAction="http://tempuri.org/IWorkFlowService/GetDataByUserNameResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoWFUser GetDataByUserName(string userName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetDataByUserName", ReplyAction="http://tempuri.org/IWorkFlowService/GetDataByUserNameResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoWFUser> GetDataByUserNameAsync(string userName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserActivitySave", ReplyAction="http://tempuri.org/IWorkFlowService/UserActivitySaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserActivitySave", ReplyAction="http://tempuri.org/IWorkFlowService/UserActivitySaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserActivityGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserActivityGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/UserActivityGetList", ReplyAction="http://tempuri.org/IWorkFlowService/UserActivityGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetListNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetListNotActiveAppliedResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetListNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetListNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetListNotActiveAppliedResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetListNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumber", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberResponse")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumber", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumbersDalnoroSecurity", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumbersDalnoroSecurityResponse")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumbersDalnoroSecurity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumbersDalnoroSecurity", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumbersDalnoroSecurityResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumbersDalnoroSecurityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberNotActiveAppliedResponse")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumberNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeeNumberNotActiveAppliedResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumberNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetCountResponse")]
        int EmployeeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetCountResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetCountNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetCountNotActiveAppliedResponse")]
        int EmployeeGetCountNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetCountNotActiveApplied", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetCountNotActiveAppliedResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        void EmployeeExtendedInfoSaveForSignatureImg(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        System.Threading.Tasks.Task EmployeeExtendedInfoSaveForSignatureImgAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgram", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgram", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetWorkProgramAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithConfigResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetDayRelatedDataWithConfigResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForImageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage>> EmployeeExtendedInfoGetListForImageAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail>> EmployeeExtendedInfoGetListForThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg>> EmployeeExtendedInfoGetListForSignatureImgAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetEmployeeInfoWithManagerAndClerical", ReplyAction="http://tempuri.org/IWorkFlowService/GetEmployeeInfoWithManagerAndClericalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetEmployeeInfoWithManagerAndClerical", ReplyAction="http://tempuri.org/IWorkFlowService/GetEmployeeInfoWithManagerAndClericalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> GetEmployeeInfoWithManagerAndClericalAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWithoutSecurity", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWithoutSecurityResponse")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation EmployeeGetWithoutSecurity(long cardSerialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWithoutSecurity", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWithoutSecurityResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetWithoutSecurityAsync(long cardSerialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeesWithTemplateInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeesWithTemplateInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int producerNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeesWithTemplateInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetEmployeesWithTemplateInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetEmployeesWithTemplateInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int producerNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetIPTProducts", ReplyAction="http://tempuri.org/IWorkFlowService/GetIPTProductsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> GetIPTProducts();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetIPTProducts", ReplyAction="http://tempuri.org/IWorkFlowService/GetIPTProductsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> GetIPTProductsAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeSaveDeviceCardId", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeSaveDeviceCardIdResponse")]
        int EmployeeSaveDeviceCardId(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeSaveDeviceCardId", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeSaveDeviceCardIdResponse")]
        System.Threading.Tasks.Task<int> EmployeeSaveDeviceCardIdAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramSummaryInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeGetWorkProgramSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo>> EmployeeGetWorkProgramSummaryInfoAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetFilesAndEmailInfoResponse")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetFilesAndEmailInfoResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfoAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetCountResponse")]
        int EmployeeFileGetCount(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetCountResponse")]
        System.Threading.Tasks.Task<int> EmployeeFileGetCountAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetEmployeeFile", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetEmployeeFileResponse")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileGetEmployeeFile", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileGetEmployeeFileResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileSendFileByEmail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileSendFileByEmailResponse")]
        void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeFileSendFileByEmail", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeFileSendFileByEmailResponse")]
        System.Threading.Tasks.Task EmployeeFileSendFileByEmailAsync(string fileName, string messageSubject, string messageBody);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeDeleteFile", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeDeleteFileResponse")]
        void EmployeeDeleteFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmployeeDeleteFile", ReplyAction="http://tempuri.org/IWorkFlowService/EmployeeDeleteFileResponse")]
        System.Threading.Tasks.Task EmployeeDeleteFileAsync(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCheckOverlap", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCheckOverlapResponse")]
        System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCheckOverlap", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCheckOverlapResponse")]
        System.Threading.Tasks.Task<System.Nullable<long>> MorMamCheckOverlapAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCalculateDailyTime", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCalculateDailyTimeResponse")]
        int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCalculateDailyTime", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCalculateDailyTimeResponse")]
        System.Threading.Tasks.Task<int> MorMamCalculateDailyTimeAsync(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCalculateUsedTimeByCardNo", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCalculateUsedTimeByCardNoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamCalculateUsedTimeByCardNo", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamCalculateUsedTimeByCardNoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> MorMamCalculateUsedTimeByCardNoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamSave", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamSave", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamSaveAsync(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamBulkDelete", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamBulkDeleteResponse")]
        void MorMamBulkDelete(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamBulkDelete", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamBulkDeleteResponse")]
        System.Threading.Tasks.Task MorMamBulkDeleteAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetPersonelMazadMor", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetPersonelMazadMorResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetPersonelMazadMor", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetPersonelMazadMorResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation>> MorMamGetPersonelMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexByEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexByEmpNoResponse")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexByEmpNo", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexByEmpNoResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation> MorMamGetRemainKardexByEmpNoAsync(int persianDateTimeInt, int empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeesInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveDataFileRecordsMonitoringSystem", ReplyAction="http://tempuri.org/IWorkFlowService/SaveDataFileRecordsMonitoringSystemResponse")]
        void SaveDataFileRecordsMonitoringSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SaveDataFileRecordsMonitoringSystem", ReplyAction="http://tempuri.org/IWorkFlowService/SaveDataFileRecordsMonitoringSystemResponse")]
        System.Threading.Tasks.Task SaveDataFileRecordsMonitoringSystemAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeeNumbersInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeeNumbersInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeeNumbersInInterval(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeeNumbersInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListForEmployeeNumbersInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeeNumbersInIntervalAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileSaveAttendance", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileSaveAttendanceResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileSaveAttendance", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileSaveAttendanceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation>> DataFileSaveAttendanceAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileFindNeareastDataFile", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileFindNeareastDataFileResponse")]
        Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int tolerance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileFindNeareastDataFile", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileFindNeareastDataFileResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileFindNeareastDataFileAsync(int employeeNumber, System.DateTime date, int tolerance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversDelete", ReplyAction="http://tempuri.org/IWorkFlowService/OversDeleteResponse")]
        void OversDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversDelete", ReplyAction="http://tempuri.org/IWorkFlowService/OversDeleteResponse")]
        System.Threading.Tasks.Task OversDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfWorkDelete", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfWorkDeleteResponse")]
        void OversOutOfWorkDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfWorkDelete", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfWorkDeleteResponse")]
        System.Threading.Tasks.Task OversOutOfWorkDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveBulk", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveBulkResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveBulk", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveBulkResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfWorkSaveBulk", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfWorkSaveBulkResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfWorkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfWorkSaveBulk", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfWorkSaveBulkResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfWorkSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveBulkWithPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveBulkWithPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveBulkWithPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveBulkWithPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveForEmployeeInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveForEmployeeInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversSaveForEmployeeInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversSaveForEmployeeInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveForEmployeeInIntervalAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetList", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetList", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetListForEmployeesInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetListForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveForEmployeeInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveForEmployeeInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveForEmployeeInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversOutOfworkSaveForEmployeeInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveForEmployeeInIntervalAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversCalculateSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/OversCalculateSummaryInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversCalculateSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/OversCalculateSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo>> OversCalculateSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalResponse")]
        int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInInterval", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<int> OversGetCountForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeSave", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoOverTime OverTimeSave(Dalnoro.SharedConcepts.Dto.DtoOverTime entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeSave", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverTime> OverTimeSaveAsync(Dalnoro.SharedConcepts.Dto.DtoOverTime entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeDeleteByPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeDeleteByPredicateResponse")]
        int OverTimeDeleteByPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeDeleteByPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeDeleteByPredicateResponse")]
        System.Threading.Tasks.Task<int> OverTimeDeleteByPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeDeleteById", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeDeleteByIdResponse")]
        void OverTimeDeleteById(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeDeleteById", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeDeleteByIdResponse")]
        System.Threading.Tasks.Task OverTimeDeleteByIdAsync(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverTime> OverTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeGetList", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverTime>> OverTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeGetCountResponse")]
        int OverTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/OverTimeGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/OverTimeGetCountResponse")]
        System.Threading.Tasks.Task<int> OverTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListForEmployeeInDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetCountForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetCountForEmployeeInDateResponse")]
        int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetCountForEmployeeInDate", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetCountForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<int> NotificationGetCountForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetList", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfo", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetListSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetCountResponse")]
        int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/NotificationGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/NotificationGetCountResponse")]
        System.Threading.Tasks.Task<int> NotificationGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonGetList", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonGetList", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason>> EzReasonGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonGetCountResponse")]
        int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonGetCount", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonGetCountResponse")]
        System.Threading.Tasks.Task<int> EzReasonGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonAdd", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonAdd(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonAdd", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonAddAsync(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonEdit", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonEdit(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonEdit", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonEditAsync(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonDelete", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonDeleteResponse")]
        void EzReasonDelete(int ezReasonId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EzReasonDelete", ReplyAction="http://tempuri.org/IWorkFlowService/EzReasonDeleteResponse")]
        System.Threading.Tasks.Task EzReasonDeleteAsync(int ezReasonId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetList", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/DataFileGetList", ReplyAction="http://tempuri.org/IWorkFlowService/DataFileGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ShiftGetList", ReplyAction="http://tempuri.org/IWorkFlowService/ShiftGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/ShiftGetList", ReplyAction="http://tempuri.org/IWorkFlowService/ShiftGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendMail", ReplyAction="http://tempuri.org/IWorkFlowService/SendMailResponse")]
        void SendMail(string toAddress, string subject, string body);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendMail", ReplyAction="http://tempuri.org/IWorkFlowService/SendMailResponse")]
        System.Threading.Tasks.Task SendMailAsync(string toAddress, string subject, string body);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/EmpGrpChangeGroupOfEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://tempuri.org/IWorkFlowService/EmpGrpChangeGroupOfEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpChangeGroupOfEmployeeAsync(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GroupGetList", ReplyAction="http://tempuri.org/IWorkFlowService/GroupGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GroupGetList", ReplyAction="http://tempuri.org/IWorkFlowService/GroupGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSoftwareInformation", ReplyAction="http://tempuri.org/IWorkFlowService/GetSoftwareInformationResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/GetSoftwareInformation", ReplyAction="http://tempuri.org/IWorkFlowService/GetSoftwareInformationResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation> GetSoftwareInformationAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/KarkerdEmployeeWithCertificateWithoutReturn", ReplyAction="http://tempuri.org/IWorkFlowService/KarkerdEmployeeWithCertificateWithoutReturnResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/KarkerdEmployeeWithCertificateWithoutReturn", ReplyAction="http://tempuri.org/IWorkFlowService/KarkerdEmployeeWithCertificateWithoutReturnResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance>> KarkerdEmployeeWithCertificateWithoutReturnAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendMessage", ReplyAction="http://tempuri.org/IWorkFlowService/SendMessageResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendMessage", ReplyAction="http://tempuri.org/IWorkFlowService/SendMessageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult>> SendMessageAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendSms", ReplyAction="http://tempuri.org/IWorkFlowService/SendSmsResponse")]
        void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/SendSms", ReplyAction="http://tempuri.org/IWorkFlowService/SendSmsResponse")]
        System.Threading.Tasks.Task SendSmsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CheckSubscriptionCode", ReplyAction="http://tempuri.org/IWorkFlowService/CheckSubscriptionCodeResponse")]
        void CheckSubscriptionCode(string subscriptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/CheckSubscriptionCode", ReplyAction="http://tempuri.org/IWorkFlowService/CheckSubscriptionCodeResponse")]
        System.Threading.Tasks.Task CheckSubscriptionCodeAsync(string subscriptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageGetList", ReplyAction="http://tempuri.org/IWorkFlowService/MessageGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MessageGetList", ReplyAction="http://tempuri.org/IWorkFlowService/MessageGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage>> MessageGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);
    }
}
