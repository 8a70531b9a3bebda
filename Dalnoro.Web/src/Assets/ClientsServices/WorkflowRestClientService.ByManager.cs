/*
 * Sends a manager's query to the workflow REST service and turns the JSON reply into data objects.
 * The two methods follow the same path: await EnsureAuthenticatedAsync, post the parameter as
 * UTF-8 JSON, and deserialize the body on success. On a 401 response they clear the cached token
 * and start the same call over; any other failure throws.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;


namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// Posts the param to the GetByManager endpoint and returns the reply as a single
        /// DtoManagerRequests.
        /// </summary>
        public async Task<DtoManagerRequests> GetByManager(ParamGetRequestByManager param)
        {
            await EnsureAuthenticatedAsync();
            var json = JsonConvert.SerializeObject(param);
            HttpResponseMessage response = await httpClient.PostAsync("/api/Request/GetByManager/", new StringContent(json, Encoding.UTF8, "application/json"));

            if (response.IsSuccessStatusCode == true)
            {
                var responseJson = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<DtoManagerRequests>(responseJson);
            }
            else
            {
                // A 401 response drops the cached token and repeats the whole call with the same
                // param, so EnsureAuthenticatedAsync runs again before the new post.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await GetByManager(param);
                }
                else
                {
                    // Other error statuses become a plain Exception whose message is the text
                    // ReadResponseStringAsync returns for the response.
                    throw new Exception(await ReadResponseStringAsync(response));
                }
            }
        }
        /// <summary>
        /// Takes the same param type as GetByManager but posts to a different endpoint and expects
        /// a JSON array of sections.
        /// </summary>
        public async Task<List<DtoManagerSection>> GetSectionByManager(ParamGetRequestByManager param)
        {
            await EnsureAuthenticatedAsync();
            var json = JsonConvert.SerializeObject(param);
            HttpResponseMessage response = await httpClient.PostAsync("/api/Request/GetSectionByManagerEmpNo/", new StringContent(json, Encoding.UTF8, "application/json"));

            if (response.IsSuccessStatusCode == true)
            {
                // A body of JSON null deserializes to null here, not to an empty list.
                return JsonConvert.DeserializeObject<List<DtoManagerSection>>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await GetSectionByManager(param);
                }
                else
                {
                    throw new Exception(await ReadResponseStringAsync(response));
                }
            }
        }
    }
}
