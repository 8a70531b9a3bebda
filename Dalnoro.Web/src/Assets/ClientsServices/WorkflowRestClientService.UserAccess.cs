/*
 * Fetches a workflow user by user name and the list of accessible menu ids from the REST API
 * through the shared httpClient. Each call runs EnsureAuthenticatedAsync first. On a 401 response
 * it clears the cached token and calls itself again. Any other failure throws an Exception
 * carrying the response text.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// UserName is placed into the URL path as given, with no encoding step here.
        /// </summary>
        public async Task<DtoWFUser> GetByUserNameAsync(string UserName)
        {
            await EnsureAuthenticatedAsync();
            HttpResponseMessage response = await httpClient.GetAsync($"/api/User/GetByUserName/{UserName}");
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsAsync<DtoWFUser>();
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // Clearing the token first means the repeated call runs
                    // EnsureAuthenticatedAsync without the rejected token.
                    ClearCachedToken();
                    return await GetByUserNameAsync(UserName);
                }
                // A non-success status other than 401 becomes a plain Exception whose message is
                // the body text read by ReadResponseStringAsync.
                var error = await ReadResponseStringAsync(response);
                throw new Exception(error);
            }
        }
        public async Task<List<int>> GetAccessMenuAsync()
        {
            await EnsureAuthenticatedAsync();
            HttpResponseMessage response = await httpClient.GetAsync($"/api/User/GetAccessMenu");
            if (response.IsSuccessStatusCode)
            {
                // The body is deserialized as a list of integer menu ids.
                return await response.Content.ReadAsAsync<List<int>>();
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // This is the same 401 handling as in GetByUserNameAsync: drop the token, then
                    // repeat the whole request.
                    ClearCachedToken();
                    return await GetAccessMenuAsync();
                }
                var error = await ReadResponseStringAsync(response);
                throw new Exception(error);
            }
        }
    }
}
