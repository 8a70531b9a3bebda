/*
 * Wraps the attachment endpoints of the workflow REST API in methods on the shared httpClient,
 * following one pattern: await EnsureAuthenticatedAsync, send the request, and on 401 clear the
 * cached token and call the same method again with the same argument. Any other non-success status
 * becomes an Exception whose message is the response body. On success the body is deserialized to
 * the method's return type: an int, a DtoResult, or a list of DtoAttachment.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<int> InsertFileRequest(int workflowRequestId)
        {
            // Awaited before each request. The 401 branch below re-enters this method, so this
            // step runs again once the cached token is cleared.
            await EnsureAuthenticatedAsync();
            // The path has no leading slash, so it resolves against the base address path, while
            // the slash-prefixed paths below resolve from the host root.
            HttpResponseMessage response = await httpClient.GetAsync("api/Attachment/GetData/" + workflowRequestId);
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    // The retry loops until the server stops answering 401.
                    return await InsertFileRequest(workflowRequestId);
                }
                var errorMessageString = await ReadResponseStringAsync(response);
                throw new Exception(errorMessageString);
            }

            // On success the body must deserialize as a single int.
            return await response.Content.ReadAsAsync<int>();
        }

        public async Task<DtoResult> InsertFileRequest(ParamAttachment paramAttachment)
        {
            await EnsureAuthenticatedAsync();
            // paramAttachment is serialized to JSON as the POST body.
            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Attachment/Insert/", paramAttachment);
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await InsertFileRequest(paramAttachment);
                }
                var errorMessageString = await ReadResponseStringAsync(response);
                throw new Exception(errorMessageString);
            }

            return await response.Content.ReadAsAsync<DtoResult>();
        }


        public async Task<List<DtoAttachment>> ReadFileRequest(int workflowRequestId)
        {
            await EnsureAuthenticatedAsync();
            HttpResponseMessage response = await httpClient.GetAsync($"/api/Attachment/GetData/{workflowRequestId}");

            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await ReadFileRequest(workflowRequestId);
                }
                var errorMessageString = await ReadResponseStringAsync(response);
                throw new Exception(errorMessageString);
            }

            // The body is read as a JSON array of DtoAttachment.
            return await response.Content.ReadAsAsync<List<DtoAttachment>>();
        }
    }
}
