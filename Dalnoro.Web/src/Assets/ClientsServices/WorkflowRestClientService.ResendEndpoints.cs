/*
 * Wraps calls to a remote workflow service, one method per endpoint. Each method builds a URL from
 * AssistanceConfig.GetWorkflowUrl plus a fixed path and passes it to ResendAsync, sometimes with a
 * payload. Most methods deserialize the returned string with Json.NET into the expected result
 * type. Payloads are either a caller's model passed as is, or a Dictionary whose keys name each
 * argument. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Web.Models;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;
using Dalnoro.Web.Models.WorkFlow;
using HtmlAgilityPack;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DtoMobile.Result;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// The id goes into the URL path rather than into a payload, so requestId 15 targets
        /// ".../Request/GetDataById/15".
        /// </summary>
        public async Task<WFRequestInfoViewModel> GetDataById(int requestId)
        {
            return JsonConvert.DeserializeObject<WFRequestInfoViewModel>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Request/GetDataById/" + requestId));
        }

        /// <summary>
        /// The reply from ResendAsync is awaited but not read, so the caller only learns whether
        /// the call completed or threw.
        /// </summary>
        public async  Task DeleteGroup(List<int> requestIds)
        {
            Dictionary<string, object> myObject=new Dictionary<string, object>();
            myObject.Add("requestIds", requestIds);
            await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/ApprovalQueue/DeleteGroup",myObject);
        }
        /// <summary>
        /// The keys "EmpNo" and "IsDay" are passed with the casing written here, which differs from
        /// the camel-case keys used by other methods.
        /// </summary>
        public async Task<List<DtoMobileCard>> GetValidCards(int EmpNo, bool isDay)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("EmpNo", EmpNo);
            myObject.Add("IsDay", isDay);
            return JsonConvert.DeserializeObject<List<DtoMobileCard>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Card/GetValidCards", myObject));
        }

        /// <summary>
        /// No payload is passed, so the result depends only on the endpoint.
        /// </summary>
        public async Task<List<DtoMobileVehicleType>> GetVehicleType()
        {
            return JsonConvert.DeserializeObject<List<DtoMobileVehicleType>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/UserTasks/GetVehicleType"));
        }
        public async Task<List<DtoWorkflowEmployeeSummaryInformation>> GetEmployeeInfoWithManagerAndClerical()
        {
            return JsonConvert.DeserializeObject<List<DtoWorkflowEmployeeSummaryInformation>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Employee/GetInformationWithManagerAndClerical"));
        }

        /// <summary>
        /// The parameter model is passed directly rather than wrapped in a dictionary, unlike
        /// GetSectionByManager and GetByManager.
        /// </summary>
        public async Task<ChartRequests> GetChartDataAsync(ParamChartData requestModels)
        {
            return JsonConvert.DeserializeObject<ChartRequests>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/UserTasks/GetChart", requestModels));
        }

        /// <summary>
        /// isFinalApproved is nullable, and a null is still added to the dictionary as a value, so
        /// the key is present even when no filter is chosen.
        /// </summary>
        public async Task<List<WorkFlowGetRequestDto>> GetRequestList(int empNo, bool? isFinalApproved)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("empNo", empNo);
            myObject.Add("isFinalApproved", isFinalApproved);

            return JsonConvert.DeserializeObject<List<WorkFlowGetRequestDto>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Request/GetRequestList", myObject));
        }

        public async Task<List<DtoMobileReview>> GetReviewByRequestId(int RequestId)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("RequestId", RequestId);

            return JsonConvert.DeserializeObject<List<DtoMobileReview>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Review/GetReviews", myObject));
        }

        /// <summary>
        /// Deserializing to object leaves the shape to Json.NET: a JSON object becomes a JObject,
        /// an array a JArray, and a scalar a primitive value.
        /// </summary>
        public async Task<object> SaveGroup(List<SaveGroupRequestModel> requestModels)
        {
            return JsonConvert.DeserializeObject<object>(await ResendAsync(
                AssistanceConfig.GetWorkflowUrl + "/ApprovalQueue/SaveGroup", requestModels));
        }

        /// <summary>
        /// persianDateTimeInt is passed through as the caller's integer, with no conversion or
        /// validation here.
        /// </summary>
        public async Task<DtoMobileRemainKardexInformation> MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("persianDateTimeInt", persianDateTimeInt);
            myObject.Add("empNo", empNo);
            return JsonConvert.DeserializeObject<DtoMobileRemainKardexInformation>(await ResendAsync(
                AssistanceConfig.GetWorkflowUrl + "/MorMamRequest/GetRemainKardexByEmpNo", myObject));
        }

        /// <summary>
        /// The parameter is nested under the key "request" instead of being sent at the top level.
        /// </summary>
        public async Task<List<DtoManagerSection>> GetSectionByManager(ParamGetRequestByManager request)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("request", request);
            return JsonConvert.DeserializeObject<List<DtoManagerSection>>(await ResendAsync(
                AssistanceConfig.GetWorkflowUrl + "/ApprovalQueue/GetSectionByManager", myObject));
        }

        /// <summary>
        /// Takes the same parameter type and wrapping as GetSectionByManager but calls a different
        /// endpoint and returns a different result type.
        /// </summary>
        public async Task<DtoManagerRequests> GetByManager(ParamGetRequestByManager request)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("request", request);
            return JsonConvert.DeserializeObject<DtoManagerRequests>(await ResendAsync(
               AssistanceConfig.GetWorkflowUrl + "/ApprovalQueue/GetByManager", myObject));
        }

        /// <summary>
        /// IsInsert is sent beside the review in the same dictionary, and the reply is read as a
        /// single integer.
        /// </summary>
        public async Task<int> SaveReview(DtoMobileReviewForSave request, bool IsInsert)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("request", request);
            myObject.Add("IsInsert", IsInsert);
            return JsonConvert.DeserializeObject<int>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/Review/Save", myObject));
        }

        /// <summary>
        /// The list is wrapped under "request", and the reply is deserialized back into the same
        /// DTO type that was sent.
        /// </summary>
        public async Task<List<DtoMobileRequestForSaveToDalnoro>> SaveRequestCartableToDalnoro(List<DtoMobileRequestForSaveToDalnoro> request)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("request", request);
            return JsonConvert.DeserializeObject<List<DtoMobileRequestForSaveToDalnoro>>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/DalnoroInboxDelivery/SaveRequestCartableToDalnoro", myObject));
        }

        /// <summary>
        /// InsertRevokeRequest and CancelRevokeRequest send the same payload shape and differ only
        /// in the endpoint path. Both read the reply as an integer.
        /// </summary>
        public async Task<int> InsertRevokeRequest(int RequestId)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("RequestId", RequestId);
            return JsonConvert.DeserializeObject<int>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/RevokeRequest/InsertRevokeRequest", myObject));
        }
        public async Task<int> CancelRevokeRequest(int RequestId)
        {
            Dictionary<string, object> myObject = new Dictionary<string, object>();
            myObject.Add("RequestId", RequestId);
            return JsonConvert.DeserializeObject<int>(await ResendAsync(AssistanceConfig.GetWorkflowUrl + "/RevokeRequest/CancelRevokeRequest", myObject));
        }
    }
}
