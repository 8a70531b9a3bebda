/*
 * Gives web code one object for the workflow service's operations: vehicle types, reasons,
 * requests and their reviews, attachments, cards, substitutes, employee roles and card access,
 * conferments and manager limits, parallel approvals and report figures. Each public method
 * forwards its arguments to one call on the injected WorkFlowServiceClient and returns that call's
 * result. A few methods differ: some map web models to or from service DTOs through an IMapper
 * taken from MyDependencyResolver, one reads the user name from SecurityContext, and one turns a
 * deleted-row count into a bool. The only state is the client held in the readonly field, and
 * calls need no set order. Whether faults are caught or reach the caller is decided method by
 * method, not region by region.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// Client-side facade over the workflow WCF service. Most methods catch any exception, pass it
    /// to TranslateFault and return null, false or 0. Callers must treat those values as possible
    /// failures, because the service itself may also return them legitimately.
    /// </summary>
    public partial class WorkflowWCFService : BaseService
    {
        /// <summary>
        /// This is the only state in the class. It is set once in the constructor and every method
        /// calls through this same instance.
        /// </summary>
        private readonly WorkFlowServiceClient workFlowServiceClient;

        /// <summary>
        /// The injected client is used for every call and is never opened, closed or disposed in
        /// this class.
        /// </summary>
        public WorkflowWCFService(WorkFlowServiceClient workFlowServiceClient)
        {
            // The argument is not checked for null. A null client fails at the first call with a
            // NullReferenceException. The wrapped methods catch it like any other exception; the
            // unwrapped ones let it reach the caller.
            this.workFlowServiceClient = workFlowServiceClient;
        }

        #region VehicleType

        /// <summary>
        /// Takes no filter, so which vehicle types appear is decided by the service.
        /// </summary>
        public List<DtoVehicleType> VehicleTypeGetList()
        {
            try
            {
                return workFlowServiceClient.VehicleTypeGetList();
            }
            catch (Exception ex)
            {
                // The fallback value on the next line is used only if TranslateFault returns
                // normally. If it rethrows, the caller gets the exception instead, and the same
                // holds for every catch block below.
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the wrapped methods, this call has no try/catch, so service faults reach the
        /// caller directly.
        /// </summary>
        public DtoVehicleType VehicleTypeAdd(DtoVehicleType dto)
        {
            return workFlowServiceClient.VehicleTypeAdd(dto);
        }

        /// <summary>
        /// The bool is the service's own answer. A false caused by a caught fault looks exactly
        /// like a false that the service returned.
        /// </summary>
        public bool VehicleTypeUpdate(DtoVehicleType dto)
        {
            try
            {
                return workFlowServiceClient.VehicleTypeUpdate(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// No try/catch, so a fault reaches the caller instead of becoming false.
        /// </summary>
        public bool VehicleTypeDelete(int Id)
        {
            return workFlowServiceClient.VehicleTypeDelete(Id);
        }

        #endregion VehicleType

        #region EzReason

        /// <summary>
        /// The predicate builder is forwarded as the caller built it. No filtering or checking
        /// happens here, so an empty builder yields whatever the service returns for it.
        /// </summary>
        public List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> dto)
        {
            try
            {
                return workFlowServiceClient.EzReasonGetList(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// No try/catch here; faults propagate to the caller.
        /// </summary>
        public DtoEzReason EzReasonAdd(DtoEzReason dto)
        {
            return workFlowServiceClient.EzReasonAdd(dto);
        }

        /// <summary>
        /// Add and Delete in this region are not wrapped, but this call is. Of the three writes,
        /// only a failed edit comes back as null rather than as an exception.
        /// </summary>
        public DtoEzReason EzReasonEdit(DtoEzReason dto)
        {
            try
            {
                return workFlowServiceClient.EzReasonEdit(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// No try/catch, so a failed delete throws to the caller.
        /// </summary>
        public void EzReasonDelete(int dto)
        {
            workFlowServiceClient.EzReasonDelete(dto);
        }

        #endregion EzReason

        #region Request

        /// <summary>
        /// pageInfo and sorts are passed through unchanged, so any paging and ordering happen on
        /// the service side. Null means a caught failure.
        /// </summary>
        public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            try
            {
                return workFlowServiceClient.GetRequests(filter, pageInfo, sorts);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Only the filter is sent; the page info and sorts used by GetRequests are not. On failure
        /// this returns 0, which a caller cannot tell from a filter that matches nothing.
        /// </summary>
        public int GetRequestCount(RequestFilter filter)
        {
            try
            {
                return workFlowServiceClient.GetRequestCount(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Takes the same arguments as GetRequests but calls the service's warden variant.
        /// GetRequestCountForWarden is the count call that takes the same filter.
        /// </summary>
        public List<DtoMobileRequest> GetRequestsForWarden(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            try
            {
                return workFlowServiceClient.GetRequestsForWarden(filter, pageInfo, sorts);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns 0 both for a failure and for a true count of zero, just as GetRequestCount does.
        /// </summary>
        public int GetRequestCountForWarden(RequestFilter filter)
        {
            try
            {
                return workFlowServiceClient.GetRequestCountForWarden(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// A request with no attachments and a failed call both give 0.
        /// </summary>
        public int GetAttachmentCountByRequestId(int requestId)
        {
            try
            {
                return workFlowServiceClient.GetAttachmentCountByRequestId(requestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Forwards the request id alone. Null on return means the call failed; an empty list is
        /// whatever the service sent.
        /// </summary>
        public List<DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId)
        {
            try
            {
                return workFlowServiceClient.GetMoveUpAndParallelForPrint(requestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Only the request id is sent, and this class keeps no copy of the flag. The returned bool
        /// is the service's answer, and false also stands for a caught fault.
        /// </summary>
        public bool InvertIsWardenCheck(int requestId)
        {
            try
            {
                return workFlowServiceClient.InvertIsWardenCheck(requestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes no arguments, so which employees and related managers are included is set entirely
        /// by the service.
        /// </summary>
        public List<DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical()
        {
            try
            {
                return workFlowServiceClient.GetEmployeeInfoWithManagerAndClerical();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Faults are not caught here and reach the caller.
        /// </summary>
        public DtoRequestFlow GetFlowByRequestId(int RequestId)
        {
            return workFlowServiceClient.GetFlow(RequestId);
        }

        /// <summary>
        /// empRoleId is forwarded unchanged. A null list means failure, not a role without
        /// sections.
        /// </summary>
        public List<DtoSectionSummaryInformation> GetSectionsForEmployeeRole(int empRoleId)
        {
            try
            {
                return workFlowServiceClient.GetSectionsForEmployeeRole(empRoleId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// No employee or role is passed. Compare GetActiveAction below, which forwards a nullable
        /// employee number and role.
        /// </summary>
        public List<DtoWorkflowAction> GetActiveActionsForAdmin()
        {
            try
            {
                return workFlowServiceClient.GetActiveActionsForAdmin();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Faults are not caught here and reach the caller.
        /// </summary>
        public DtoRequestInfo GetRequestById(int RequestId)
        {
            return workFlowServiceClient.GetDataById(RequestId);
        }

        /// <summary>
        /// The view model is converted to DtoMobileRequestForSave and sent to the service's Update.
        /// The DtoResult is returned as the service sent it.
        /// </summary>
        public DtoResult RequestUpdate(WFRequestInfoViewModel requestModels)
        {
            try
            {
                // The mapper is fetched from the resolver on each call. Mapping errors, such as a
                // missing map from the view model to the save DTO, are caught below and give null.
                IMapper mapper = MyDependencyResolver.Get<IMapper>();
                var request = mapper.Map<WFRequestInfoViewModel, DtoMobileRequestForSave>(requestModels);
                // Only the mapped object is sent. Any view-model value that the map does not carry
                // into DtoMobileRequestForSave never reaches the service.
                return workFlowServiceClient.Update(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Same mapping as RequestUpdate, but the request is sent to Insert. A null result covers
        /// both mapping failures and service faults.
        /// </summary>
        public DtoResult RequestInsert(WFRequestInfoViewModel requestModels)
        {
            try
            {
                IMapper mapper = MyDependencyResolver.Get<IMapper>();
                var request = mapper.Map<WFRequestInfoViewModel, DtoMobileRequestForSave>(requestModels);
                return workFlowServiceClient.Insert(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// One id is sent to the service's DeleteRequest and the row count it returns is compared
        /// with 1.
        /// </summary>
        public bool DeleteRequestByRequestId(int requestId)
        {
            try
            {
                // Success means exactly one row was deleted. Zero, or any other count from the
                // service, is reported as false, the same as a fault.
                return workFlowServiceClient.DeleteRequest(requestId) == 1;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// A fault is logged and swallowed; with no return value, the caller cannot tell whether
        /// the group was deleted.
        /// </summary>
        public void DeleteGroup(List<int> requestIds)
        {
            try
            {
                // The whole id list goes to the service in one call. Nothing about individual ids
                // comes back, whether the call succeeds or fails.
                workFlowServiceClient.DeleteGroupRequest(requestIds);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// No employee number is passed in. The user name is read from SecurityContext.CurrentUser
        /// when the method runs, so the result follows the user current at call time.
        /// </summary>
        public DtoWFUser GetByUserName()
        {
            try
            {
                // With no current user, empNo is null and is still sent to the service; the null
                // is not rejected here.
                string empNo = SecurityContext.CurrentUser?.Username;
                return workFlowServiceClient.GetDataByUserName(empNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Despite the Async suffix this call blocks on the synchronous client method and returns
        /// the chart directly.
        /// </summary>
        public ChartRequests GetChartDataAsync(ParamChartData requestModels)
        {
            try
            {
                return workFlowServiceClient.GetChart(requestModels);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The service result is mapped to web DTOs. A mapping failure is caught and gives null,
        /// just as a service fault does.
        /// </summary>
        public List<WorkFlowGetRequestDto> GetRequestList(int empNo, bool? isFinalApproved)
        {
            // empNo is an int here. isFinalApproved is nullable and is forwarded as is, so what
            // null selects is decided by the service.
            try
            {
                var result = workFlowServiceClient.GetEmployeeRequests(empNo, isFinalApproved);
                IMapper mapper = MyDependencyResolver.Get<IMapper>();
                // This list map needs an element map from the service's item type to
                // WorkFlowGetRequestDto registered in the resolved IMapper. Without it the call
                // throws and the method returns null even though the service call succeeded.
                var requestsDto = mapper.Map<List<WorkFlowGetRequestDto>>(result);
                return requestsDto;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Forwards to the service's GetReview with the request id. Null means failure.
        /// </summary>
        public List<DtoMobileReview> GetReviewByRequestId(int RequestId)
        {
            try
            {
                return workFlowServiceClient.GetReview(RequestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// 0 is returned on a fault, so a 0 from the service cannot be told apart from a failure.
        /// </summary>
        public int UpdateReview(DtoMobileReviewForSave request)
        {
            try
            {
                return workFlowServiceClient.UpdateReview(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Uses the same fault value as UpdateReview. The int is the service's result for the
        /// insert, and 0 also means a caught fault.
        /// </summary>
        public int InsertReview(DtoMobileReviewForSave request)
        {
            try
            {
                return workFlowServiceClient.InsertReview(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Forwards to GetSectionByManagerEmpNo. The parameter object is neither read nor changed
        /// here.
        /// </summary>
        public List<DtoManagerSection> GetSectionByManager(ParamGetRequestByManager request)
        {
            try
            {
                return workFlowServiceClient.GetSectionByManagerEmpNo(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The result is typed object, so callers must know the runtime shape returned by
        /// SaveGroup; on a fault it is null.
        /// </summary>
        public object SaveGroup(List<SaveGroupRequestModel> requestModels)
        {
            try
            {
                IMapper mapper = MyDependencyResolver.Get<IMapper>();
                // The list is mapped element by element, from each SaveGroupRequestModel to a
                // DtoMobileRequestForSave. That needs an element map between those two types, and
                // a missing map ends in the null fallback before anything is sent.
                var request = mapper.Map<List<DtoMobileRequestForSave>>(requestModels);
                return workFlowServiceClient.SaveGroup(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Input and output have the same DTO type. Read results from the returned list rather than
        /// from the argument, because the list sent over the service call and the list received are
        /// separate objects.
        /// </summary>
        public List<DtoMobileRequestForSaveToDalnoro> SaveRequestCartableToDalnoro(List<DtoMobileRequestForSaveToDalnoro> request)
        {
            try
            {
                return workFlowServiceClient.SaveToDalnoro(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Forwards the id to InsertRevokeRequest and returns its int. Here 0 also stands for a
        /// caught fault.
        /// </summary>
        public int InsertRevokeRequest(int RequestId)
        {
            try
            {
                return workFlowServiceClient.InsertRevokeRequest(RequestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Calls the service's InsertCancelRevokeRequest, not a delete. As with
        /// InsertRevokeRequest, 0 doubles as the fault value.
        /// </summary>
        public int CancelRevokeRequest(int RequestId)
        {
            try
            {
                return workFlowServiceClient.InsertCancelRevokeRequest(RequestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// persianDateTimeInt is forwarded as a plain int, and no range or format check is made
        /// here. Argument order matters: the date comes first, then the employee number.
        /// </summary>
        public DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo)
        {
            try
            {
                return workFlowServiceClient.MorMamGetRemainKardexByEmpNo(persianDateTimeInt, empNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        #endregion Request

        #region Card

        /// <summary>
        /// EmpNo and isDay are forwarded unchanged. A null return comes from a caught failure here,
        /// while an empty list is the service's answer.
        /// </summary>
        public List<DtoMobileCard> GetValidCards(int EmpNo, bool isDay)
        {
            try
            {
                return workFlowServiceClient.GetValidCards(EmpNo, isDay);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The card type DTO is sent as is, and false covers both a refusal by the service and a
        /// caught fault.
        /// </summary>
        public bool UpdateWorkflowCardType(DtoWorkflowCardType dtoWorkflowCardType)
        {
            try
            {
                return workFlowServiceClient.UpdateWorkflowCardType(dtoWorkflowCardType);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes no filter. The list holds every card type the service returns, or null on failure.
        /// </summary>
        public List<DtoMobileWfCardType> WorkflowCardTypeGetAll()
        {
            try
            {
                return workFlowServiceClient.WorkflowCardTypeGetAll();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        #endregion Card

        #region Substitute

        /// <summary>
        /// The argument order differs from GetRequests: sorts come before the paging data here,
        /// matching the service's SearchSubstitutes.
        /// </summary>
        public List<DtoSubstitute> SearchSubstitutes(SubstituteFilter filter, List<SortInfo<SubstituteSortEnumeration>> sorts, CurrentPageInfo pagingData)
        {
            try
            {
                return workFlowServiceClient.SearchSubstitutes(filter, sorts, pagingData);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// All three substitute writes are wrapped. A failed insert gives null, and a failed update
        /// or delete gives false, instead of an exception.
        /// </summary>
        public DtoSubstitute InsertSubstitute(DtoSubstitute substitute)
        {
            try
            {
                return workFlowServiceClient.InsertSubstitute(substitute);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public bool UpdateSubstitute(DtoSubstitute substitute)
        {
            try
            {
                return workFlowServiceClient.UpdateSubstitute(substitute);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// The bool comes from the service. false can mean a failed call as well as a delete the
        /// service did not perform.
        /// </summary>
        public bool DeleteSubstitute(int id)
        {
            try
            {
                return workFlowServiceClient.DeleteSubstitute(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        #endregion Substitute

        #region Attachmnet

        /// <summary>
        /// Forwards to the service's GetAttachmentData with the request id. Null is the failure
        /// value.
        /// </summary>
        public List<DtoAttachment> ReadFileRequest(int RequestId)
        {
            try
            {
                return workFlowServiceClient.GetAttachmentData(RequestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// ParamAttachment is forwarded unchanged in a single call. Null on return means failure
        /// rather than a rejected attachment, which would come back inside the DtoResult.
        /// </summary>
        public DtoResult InsertFileRequest(ParamAttachment request)
        {
            try
            {
                return workFlowServiceClient.InsertAttachment(request);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// This is synchronous despite the Async suffix. Zero is returned both for a fault and for
        /// a delete that the service reports as zero.
        /// </summary>
        public int DeleteFileByIdAsync(int AttachmentId)
        {
            try
            {
                return workFlowServiceClient.DeleteAttachment(AttachmentId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// This is synchronous despite the Async suffix. A fault and "nothing deleted" both return
        /// 0, so callers cannot tell them apart.
        /// </summary>
        public int DeleteFileByRequestIdAsync(int RequestId)
        {
            try
            {
                return workFlowServiceClient.DeleteAttachmentByRequestId(RequestId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        #endregion Attachmnet

        #region ParamFile

        /// <summary>
        /// Returns the DTO the service sends back, so callers should take saved values from it
        /// rather than from the argument. Null means failure.
        /// </summary>
        public DtoParamFile ParamFileConfigEdit(DtoParamFile paramFile)
        {
            try
            {
                return workFlowServiceClient.ParamFileConfigEdit(paramFile);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The branch list, year and month are passed through unchanged. Any choice between
        /// branches or months happens in the service, and a caught fault gives null.
        /// </summary>
        public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
        {
            try
            {
                return workFlowServiceClient.ParamFileForYearAndMonthWithNearestReplace(branchCodes, persianYear, persianMonth);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        #endregion ParamFile

        #region EmployeeRole

        /// <summary>
        /// The filter is forwarded as is. Null means failure, while an empty list means the service
        /// found no matching roles.
        /// </summary>
        public List<DtoWorkflowEmployeeRole> GetAllEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            try
            {
                return workFlowServiceClient.GetAllEmployeeRole(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the role as the service sends it back, or null if the call failed.
        /// </summary>
        public DtoWorkflowEmployeeRole AddEmployeeRole(DtoWorkflowEmployeeRole entity)
        {
            try
            {
                return workFlowServiceClient.AddEmployeeRole(entity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// isShowAll is forwarded unchanged, so its effect on which actions are listed is decided
        /// by the service.
        /// </summary>
        public List<DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll)
        {
            try
            {
                return workFlowServiceClient.GetActionInfoEmpRoleAction(employeeRoleId, isShowAll);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public bool UpdateEmployeeRole(DtoWorkflowEmployeeRole entity)
        {
            try
            {
                return workFlowServiceClient.UpdateEmployeeRole(entity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes by filter rather than by a single id, so the set removed is whatever the service
        /// matches for that filter.
        /// </summary>
        public bool DeleteEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            try
            {
                return workFlowServiceClient.DeleteEmployeeRole(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes an employee number and a RoleEnumeration value rather than an employee role id.
        /// Both go to the service's DeleteWithOtherRelatedObjectsEmployeeRole.
        /// </summary>
        public bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, RoleEnumeration roleId)
        {
            try
            {
                return workFlowServiceClient.DeleteWithOtherRelatedObjectsEmployeeRole(empNo, roleId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// The role is passed separately from the filter. The employee and section variants below
        /// share this shape but differ in filter type.
        /// </summary>
        public List<DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(FreeAndUnfreeEmployeeRoleFilter filter, RoleEnumeration role)
        {
            try
            {
                return workFlowServiceClient.GetFreeAndUnFreeEmpRoleEmployee(filter, role);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public List<DtoSection> GetFreeAndUnFreeEmpRoleSection(FreeAndUnfreeSectionRoleFilter filter, RoleEnumeration role)
        {
            try
            {
                return workFlowServiceClient.GetFreeAndUnFreeEmpRoleSection(filter, role);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The whole list of key pairs goes in one call, and the bool reports on the batch as a
        /// whole, not per pair.
        /// </summary>
        public bool InsertEmployeeForEmpRole(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                return workFlowServiceClient.InsertEmpRoleEmployee(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public bool DeleteEmployeeForEmpRole(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                // Uses DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo, the removal counterpart of
                // the InsertEmpRoleEmployee call used by InsertEmployeeForEmpRole.
                return workFlowServiceClient.DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public bool InsertEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                return workFlowServiceClient.InsertEmpRoleSection(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public bool DeleteSectionForEmpRole(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                // Uses DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo, the counterpart of
                // InsertEmpRoleSection above. Here too one bool covers the whole list.
                return workFlowServiceClient.DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        #endregion EmployeeRole

        #region EmployeeCardAccess

        /// <summary>
        /// Calls the service's GetQualifiedOrDisqualifiedAccessCardEmployee. The wrapper's name
        /// differs, but the filter type is the service's own.
        /// </summary>
        public List<DtoWorkflowEmployeeInfoWithRole> GetFreeOrUnFreeNotAccessCardEmployee(QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            try
            {
                return workFlowServiceClient.GetQualifiedOrDisqualifiedAccessCardEmployee(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Takes no arguments. Null means failure, not a state with no active cards.
        /// </summary>
        public List<DtoWorkflowCard> GetActiveCards()
        {
            try
            {
                return workFlowServiceClient.GetActiveCards();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends the key pairs in one batch. Compare InsertOrDeleteAllEmployeeNotAccessCard, which
        /// takes only a card number and a direction.
        /// </summary>
        public bool InsertEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                return workFlowServiceClient.InsertEmployeeNotAccessCard(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public bool DeleteEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            try
            {
                return workFlowServiceClient.DeleteEmployeeNotAccessCard(keyPairValue);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// shouldInserted picks the direction for the whole card: true inserts, false deletes, for
        /// every employee.
        /// </summary>
        public bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            try
            {
                return workFlowServiceClient.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// The arguments are ordered source first, then destination; swapping them reverses the
        /// sync.
        /// </summary>
        public bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            try
            {
                return workFlowServiceClient.SyncEmployeeNotAccessCard(sourceCard, destinationCard);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        #endregion EmployeeCardAccess

        #region WorkflowDto

        /// <summary>
        /// Uses the same WorkflowEmployeeRoleFilter as GetAllEmployeeRole but returns
        /// DtoWFEmployeeRole items from a different service call.
        /// </summary>
        public List<DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            try
            {
                return workFlowServiceClient.GetWithManagerNameEmployeeRole(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The filter is forwarded unchanged. Null means a caught failure.
        /// </summary>
        public List<DtoConferment> SearchConferment(ConfermentFilter filter)
        {
            try
            {
                return workFlowServiceClient.SearchConferment(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// managerEmpNo is a double here while most employee numbers in this class are int or long;
        /// it is passed to the service unchanged.
        /// </summary>
        public DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo)
        {
            try
            {
                return workFlowServiceClient.GetConferment(managerEmpNo, actionId, secNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike AddConferment and UpdateConfermentent below, this call is wrapped, so a failed
        /// delete gives false instead of an exception.
        /// </summary>
        public bool DeleteConferment(int id)
        {
            try
            {
                return workFlowServiceClient.DeleteConferment(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// AddConferment and UpdateConferment have no try/catch, so service faults propagate.
        /// </summary>
        public DtoConferment AddConferment(DtoConferment conferment)
        {
            return workFlowServiceClient.AddConferment(conferment);
        }

        public bool UpdateConfermentent(DtoConferment conferment)
        {
            return workFlowServiceClient.UpdateConferment(conferment);
        }

        /// <summary>
        /// This method has no try/catch, and GetCardTypeLimitsManager relies on that so its own
        /// catch handles failures.
        /// </summary>
        public List<DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo)
        {
            return workFlowServiceClient.GetLimitOfSectionManager(secNo, managerEmpNo);
        }

        /// <summary>
        /// The list goes to the service in one call, and false stands both for a refusal by the
        /// service and for a caught fault.
        /// </summary>
        public bool InsertLimitManager(List<DtoWorkflowLimitManager> dtoWorkflowLimitManager)
        {
            try
            {
                return workFlowServiceClient.InsertLimitManager(dtoWorkflowLimitManager);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }


        #endregion WorkflowDto

        #region WorkflowAction

        /// <summary>
        /// Both empNo and role are nullable and are forwarded as null when absent. What null
        /// selects is decided by the service, not here.
        /// </summary>
        public List<DtoWorkflowAction> GetActiveAction(long? empNo, RoleEnumeration? role)
        {
            try
            {
                return workFlowServiceClient.GetActiveAction(empNo, role);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        #endregion WorkflowAction

        #region ParralelApprove

        /// <summary>
        /// Takes no arguments. Null means the call failed.
        /// </summary>
        public List<DtoParallelApprove> GetAllActiveCardsWithParallelApprove()
        {
            try
            {
                return workFlowServiceClient.GetAllActiveCardsWithParallelApprove();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the DTO from the service, which may differ from the one passed in, or null on
        /// failure.
        /// </summary>
        public DtoParallelApprove InsertParallelApprove(DtoParallelApprove parallelApprove)
        {
            try
            {
                return workFlowServiceClient.InsertParallelApprove(parallelApprove);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The bool is the service's answer, and false also covers a caught fault.
        /// </summary>
        public bool UpdateParallelApprove(DtoParallelApprove parallelApprove)
        {
            try
            {
                return workFlowServiceClient.UpdateParallelApprove(parallelApprove);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        /// <summary>
        /// A fault is logged and swallowed; the caller gets no signal that the delete failed.
        /// </summary>
        public void DeleteParallelApproveById(int id)
        {
            try
            {
                workFlowServiceClient.DeleteParallelApproveById(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Not wrapped, so a fault here throws to the caller, unlike the neighbouring delete
        /// methods.
        /// </summary>
        public void SetSectionParallelApprove(DtoParallelApprove parallelApprove)
        {
            // The DTO is sent unchanged and nothing is returned, so success is signalled only by
            // the absence of an exception.
            workFlowServiceClient.SetSectionParallelApprove(parallelApprove);
        }

        /// <summary>
        /// A fault is logged and swallowed, so the caller cannot tell whether the delete succeeded.
        /// </summary>
        public void DeleteParallelApproveForSection(int secNo)
        {
            try
            {
                workFlowServiceClient.DeleteParallelApproveForSection(secNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        #endregion ParralelApprove

        #region Report

        /// <summary>
        /// Returns 0 both when the service counts none and when the call fails.
        /// </summary>
        public int CountExistParallelRequest(int empNo)
        {
            try
            {
                return workFlowServiceClient.CountExistParallelRequest(empNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// Takes no arguments. Null means failure, not an absence of in-progress requests.
        /// </summary>
        public List<DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers()
        {
            try
            {
                return workFlowServiceClient.StatisticsRequestsInProgressForManagers();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// secNo is forwarded unchanged. A count of 0 and a caught fault look the same to the
        /// caller.
        /// </summary>
        public int GetManagerNotExecuteRequestCount(int secNo)
        {
            try
            {
                return workFlowServiceClient.GetManagerNotExecuteRequestCount(secNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// This is the blocking twin of MorMamCalculateUsedTimeByCardNoAsync, with the same four
        /// arguments in the same order. The start and end dates are plain ints forwarded without
        /// checks.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, CardNumberEnumeration card)
        {
            try
            {
                return workFlowServiceClient.MorMamCalculateUsedTimeByCardNo(employeePredicate, persianStartDate, persianEndDate, card);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// The service call is awaited inside the try, so a fault raised while the task runs is
        /// caught here and gives null, not a faulted task.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> MorMamCalculateUsedTimeByCardNoAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, CardNumberEnumeration card)
        {
            try
            {
                return await workFlowServiceClient.MorMamCalculateUsedTimeByCardNoAsync(employeePredicate, persianStartDate, persianEndDate, card);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// As above, awaiting inside the try turns a remote fault into a null result rather than a
        /// faulted task.
        /// </summary>
        public async Task<List<DtoWorkflowEmployeeSummaryInformation>> EmployeeGetListAsync(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            try
            {
                return await workFlowServiceClient.EmployeeGetListAsync(predicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        #endregion Report
    }
}
