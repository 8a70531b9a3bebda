/*
 * Wraps the workflow API's request endpoints: counting requests, deleting one by id, and saving
 * one. Each method first awaits EnsureAuthenticatedAsync and sends its call through the shared
 * httpClient. On a 401 response it calls ClearCachedToken and then calls itself again, so the
 * whole sequence restarts, authentication included. For other failure statuses, the body read by
 * ReadResponseStringAsync becomes an exception message. SaveRequest alone reports failures as a
 * DtoResult instead of throwing.
 */
using Dalnoro.SharedConcepts.DtoMobile.Param;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {

        public async Task<int> GetRequestCount(ParamGetRequest paramGetRequest)
        {
            await EnsureAuthenticatedAsync();
            // The filter object is posted as JSON, and a success response's body is read as a
            // single integer count.
            var response = await httpClient.PostAsJsonAsync("/api/Request/GetRequestCount/", paramGetRequest);
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    // The retry passes the same parameter object, and its result or exception
                    // becomes this call's result.
                    return await GetRequestCount(paramGetRequest);
                }
                else
                {
                    var errorMessage = await ReadResponseStringAsync(response);
                    throw new Exception(errorMessage);
                }
            }
            else
            {
                var value = await response.Content.ReadAsAsync<int>();
                return value;
            }

        }

        public async Task<bool> DeleteRequestByRequestId(int requestId)
        {
            await EnsureAuthenticatedAsync();

            // The id travels in the URL path, and a success status alone decides the true result.
            var response = await httpClient.GetAsync($"/api/Request/Delete/{requestId}");
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();

                    return await DeleteRequestByRequestId(requestId);
                }
                else
                {
                    var errorMessage = await ReadResponseStringAsync(response);
                    throw new Exception(errorMessage);
                }
            }
            else
            {
                var result = await response.Content.ReadAsAsync<int>();
                return true;
            }
        }


        public async Task<DtoResult> SaveRequest(WFRequestInfoViewModel wfRequestInfoViewModel)
        {
            await EnsureAuthenticatedAsync().ConfigureAwait(false);
            try
            {
                // ConfigureAwait(false) is applied to this send and to the authentication step,
                // but not to the later awaits in this method.
                var response = await httpClient.PostAsJsonAsync("/api/Request/SaveRequest/", wfRequestInfoViewModel).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        ClearCachedToken();

                        return await SaveRequest(wfRequestInfoViewModel);
                    }
                    else
                    {
                        var errorMessage = await ReadResponseStringAsync(response);
                        throw new Exception(errorMessage);
                    }
                }
                else
                {
                    var result = await response.Content.ReadAsAsync<DtoResult>();
                    return result;
                }

            }
            catch (Exception ex)
            {
                // Catches transport errors and also the exception thrown above for non-401
                // statuses, so a server's error body ends up in Message with Success set to false.
                return new DtoResult() { Success = false, Message = ex.Message };
            }
        }

    }
}
