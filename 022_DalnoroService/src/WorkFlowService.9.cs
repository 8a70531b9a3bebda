using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Service;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using ServiceShared.WcfCustomization;
using ServiceShared.ServiceLayerShared;
using System.Collections.Generic;
using System.Linq;
using DtoMobileResult = Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoResult Update(DtoMobileRequestForSave dmr)
        {
            DtoResult result = new DtoResult();
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                try
                {
                    result.empRowData = reqCom.UpdateRequest(dmr);
                    result.isSuccess = true;
                }
                catch(System.Exception ex)
                {
                    InputParameterValidationException inputException = ex.GetBaseException() as InputParameterValidationException;
                    if (inputException != null)
                    {
                        if (inputException.ValidationErrors.Any())
                        {
                            result.numberErrorResourceString = (int)inputException.ValidationErrors.ToList()[0];
                        }
                        result.message = string.Join(",", inputException.ValidationErrors);
                    }
                    else
                    {
                        result.message = ex.Message + "   " + ex.StackTrace;
                    }
                }
                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoRequestFlow GetFlow(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                DtoRequestFlow result = new DtoRequestFlow();
                result.requestLog = reqCom.GetLogRequest(requestId);
                result.requestFlow = reqCom.GetRequestFlow(requestId);
                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetMoveUpAndParallelForPrint(requestId, (int)AcceptCodeEnum.LastAcceptCode);
            }

        }

        [ApplicationAndUserInformationRequired]
        public int DeleteRequest(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.DeleteRequest(requestId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DeleteGroupRequest(List<int> requestIds)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                int result = 0;
                foreach (var reqId in requestIds)
                {
                    result = result + reqCom.DeleteRequest(reqId);
                }

                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests GetChart(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetChartRequests(param.requestKind, param.beginDate, param.endDate, param.fieldStatus);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMobileResult.ManagerRequests GetByManager(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.GetByManager(param, param.InProgress == 1 ? true : false);
                var dtClosedRow = reqCom.GetClosedRow(string.Join(",", result.requests.Select(x => x.requestId).ToList()));
                foreach (var r in result.requests)
                {
                    r.page = reqCom.GetRequestPage(r, dtClosedRow);
                }
                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection> GetSectionByManagerEmpNo(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetSectionByManagerEmpNo(param);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.SaveToDalnoro(requests);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoMobileRequest> GetEmployeeRequests(int empNo, bool? isFinalApproved = null)
        {
            var finallyApproved = isFinalApproved != null ? (isFinalApproved == true ? FinalApprovedEnum.FinalApprovedOn : FinalApprovedEnum.FinalApprovedOff) :
                FinalApprovedEnum.Both;
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                var requestFilter = new RequestFilter();
                requestFilter.empNo = empNo;
                requestFilter.isFinalApproved = finallyApproved;
                RequestFilter filter = requestFilter;
                var query = reqCom.GetEmployeeRequests(filter);

                return query;
            }
        }

        [ApplicationAndUserInformationRequired]
        public int InsertRevokeRequest(int requestId)
        {
            return InsertRequestWithAcceptCode(requestId, AcceptCodeEnum.Revoke);
        }

        [ApplicationAndUserInformationRequired]
        public int InsertCancelRevokeRequest(int requestId)
        {
            return InsertRequestWithAcceptCode(requestId, AcceptCodeEnum.CancelRevoke);
        }

        private int InsertRequestWithAcceptCode(int requestId, AcceptCodeEnum acceptCode)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.InsertRequestLogCode(requestId, acceptCode);
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool InvertIsWardenCheck(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.InvertIsWardenCheck(requestId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers()
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.StatisticsRequestsInProgressForManagers();
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoMobileReview> GetReview(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.GetManagerReviewsByRequestId(requestId, true);
                return result;
            }
        }

         [PersianTextRequired]
         [ApplicationAndUserInformationRequired]
        public int InsertReview(DtoMobileReviewForSave dmr)
         {
             using (DalnoroEntities dataContext = new DalnoroEntities())
             using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
             {
                 var result = reqCom.Insert(dmr.RequestID, dmr.Description, dmr.IsShowPersonal);
                 return result;
             }
         }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UpdateReview(DtoMobileReviewForSave dmr)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.Update(dmr.Id, dmr.Description, dmr.IsShowPersonal);
                return result;
            }
        }
    }
}
