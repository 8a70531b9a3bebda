/*
 * Fetches workflow request data by id and posts a list of ids to the group-delete endpoint. Each
 * method first awaits EnsureAuthenticatedAsync and then sends its HTTP call. On a 401 response it
 * clears the cached token and calls itself again. Any other failed status throws an Exception
 * carrying the response body text.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// On success, returns the body deserialized as DtoRequestInfo. The id goes straight into
        /// the URL path, so 42 gives /api/Request/GetDataById/42.
        /// </summary>
        public async Task<DtoRequestInfo> GetRequestById(int requestId)
        {
            await EnsureAuthenticatedAsync();

            HttpResponseMessage response = await httpClient.GetAsync($"/api/Request/GetDataById/{requestId}");
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // Clearing the token before the recursive call means the retry starts again at
                    // EnsureAuthenticatedAsync with no cached token.
                    ClearCachedToken();
                    return await GetRequestById(requestId);
                }
                var errorMessage = await ReadResponseStringAsync(response);
                throw new Exception(errorMessage);
            }
            return await response.Content.ReadAsAsync<DtoRequestInfo>();
        }


        /// <summary>
        /// Follows the same flow as GetRequestById against a different endpoint, deserializing into
        /// WFRequestInfoViewModel.
        /// </summary>
        public async Task<WFRequestInfoViewModel> GetRequestInfoById(int requestId)
        {
            await EnsureAuthenticatedAsync();

            HttpResponseMessage response = await httpClient.GetAsync($"/api/Request/GetRequestInfoById/{requestId}");
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await GetRequestInfoById(requestId);
                }
                var errorMessage = await ReadResponseStringAsync(response);
                throw new Exception(errorMessage);
            }
            return await response.Content.ReadAsAsync<WFRequestInfoViewModel>();
        }
        public async Task DeleteGroup(List<int> request)
        {
            await EnsureAuthenticatedAsync();
            // Sends the whole id list as one JSON body. A successful response body is never read.
            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Request/DeleteGroup/", request);
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    await DeleteGroup(request);
                    // Without this return, the original failed response would fall through to the
                    // throw below even after the retry succeeded.
                    return;
                }
                var errorMessage = await ReadResponseStringAsync(response);
                throw new Exception(errorMessage);
            }
        }
    }
}
