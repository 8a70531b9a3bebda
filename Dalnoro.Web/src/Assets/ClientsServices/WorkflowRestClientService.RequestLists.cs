/*
 * Fetches lists of workflow requests over the shared httpClient, either by process id and active
 * flag in the URL or by posting a parameter object as JSON. Each call authenticates first, on a
 * 401 clears the cached token and calls itself again, throws with the response body on other
 * failures, and otherwise reads the body as a list of DtoMobileRequest.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace Dalnoro.Web.Assets.ClientsServices {

    public partial class WorkflowRestClientService {
        public async Task<List<DtoMobileRequest>> GetList(int pProcessId, bool? pIsActive) {
            await EnsureAuthenticatedAsync();

            // Process 5 with true gives /api/Request/GetList/5/True; null leaves an empty last
            // segment.
            HttpResponseMessage response = await httpClient.GetAsync($"/api/Request/GetList/{pProcessId}/{pIsActive}");

            if (!response.IsSuccessStatusCode) {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized) {
                    // With the token cleared, the recursive call passes through
                    // EnsureAuthenticatedAsync again before resending.
                    ClearCachedToken();
                    return await GetList(pProcessId, pIsActive);
                } else {
                    var x = await ReadResponseStringAsync(response);
                    throw new Exception(x);
                }
            } else
                return await response.Content.ReadAsAsync<List<DtoMobileRequest>>();
        }

        public async Task<List<DtoMobileRequest>> GetRequests(ParamGetRequest pParameters) {
            await EnsureAuthenticatedAsync();

            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Request/GetRequests/", pParameters);
            if (!response.IsSuccessStatusCode) {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized) {
                    ClearCachedToken();
                    return await GetRequests(pParameters);
                } else {
                    var x = await ReadResponseStringAsync(response);
                    throw new Exception(x);
                }
            } else
                return await response.Content.ReadAsAsync<List<DtoMobileRequest>>();
        }
    }
}
