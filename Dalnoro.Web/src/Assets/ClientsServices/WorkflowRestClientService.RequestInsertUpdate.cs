/*
 * Posts a workflow request to the REST API to insert or update it and reads the reply as a
 * DtoResult; both methods take the same steps and differ only in the endpoint path.
 */
using System;
using System.Web;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async System.Threading.Tasks.Task<DtoResult> RequestInsert(WFRequestInfoViewModel request)
        {
            // Awaited before each post, including each repeat after an Unauthorized reply.
            await EnsureAuthenticatedAsync();

            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Request/Insert/", request);
            bool result = (response.IsSuccessStatusCode);

            if (!result)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // On a 401 reply the cached token is dropped and the whole method runs again
                    // with the same request.
                    ClearCachedToken();
                    return await RequestInsert(request);
                }

                // Any other failure status raises an exception whose message is the response body
                // text.
                var errorMessage = await ReadResponseStringAsync(response);
                throw new Exception(errorMessage);
            }

            return await response.Content.ReadAsAsync<DtoResult>();
        }
        public async System.Threading.Tasks.Task<DtoResult> RequestUpdate(WFRequestInfoViewModel request)
        {
            await EnsureAuthenticatedAsync();

            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Request/Update/", request);
            bool result = (response.IsSuccessStatusCode);

            if (!result)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Same 401 handling as in RequestInsert.
                    ClearCachedToken();
                    return await RequestUpdate(request);
                }

                var errorMessage = await ReadResponseStringAsync(response);
                throw new Exception(errorMessage);
            }

            // Reached only on a success status.
            return await response.Content.ReadAsAsync<DtoResult>();
        }
    }
}
