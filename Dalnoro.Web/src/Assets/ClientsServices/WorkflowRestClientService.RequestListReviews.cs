/*
 * Fetches a box's request list and a request's reviews from the workflow REST API. Both methods
 * follow one pattern: EnsureAuthenticatedAsync runs before a GET on the shared httpClient, and a
 * success body is read as a typed list. A 401 clears the cached token and the method calls itself
 * again, while any other failure throws an Exception carrying the response text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Dalnoro.Web.Models.WorkFlow;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<List<WorkFlowGetRequestDto>> GetRequestList(int boxId, bool? isTerminated)
        {
            await EnsureAuthenticatedAsync();
            // A null isTerminated concatenates as an empty string, so boxId 5 gives
            // "/api/Request/GetList/5/", while true gives "/api/Request/GetList/5/True".
            HttpResponseMessage response = await httpClient.GetAsync("/api/Request/GetList/" + boxId + "/" + isTerminated);
            if (response.IsSuccessStatusCode)
            {
                List<WorkFlowGetRequestDto> returnedValue = await response.Content.ReadAsAsync<List<WorkFlowGetRequestDto>>();
                return returnedValue;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The cached token is cleared before the recursive call, so the retry begins
                    // again at EnsureAuthenticatedAsync.
                    ClearCachedToken();
                    return await GetRequestList(boxId, isTerminated);
                }
                // Other error statuses become a plain Exception whose message is the body text, so
                // callers cannot tell them apart by type.
                string msg = await ReadResponseStringAsync(response);
                throw new Exception(msg);
            }
        }
        public async Task<List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview>> GetReviewByRequestId(int requestId)
  {
            await EnsureAuthenticatedAsync();
            // requestId goes straight into the path, so 42 gives "/api/Review/Get/42".
            HttpResponseMessage response = await httpClient.GetAsync(string.Format("/api/Review/Get/{0}", requestId));
            if (response.IsSuccessStatusCode)
            {
                List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview> returnedValue = await response.Content.ReadAsAsync<List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview>>();
                return returnedValue;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // This uses the same 401 handling as GetRequestList: it drops the token and
                    // retries with the same requestId.
                    ClearCachedToken();
                    return await GetReviewByRequestId(requestId);
                }
                string msg = await ReadResponseStringAsync(response);
                throw new Exception(msg);
            }
        }
    }
}
