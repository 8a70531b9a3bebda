/*
 * Calls a workflow REST service that uses bearer tokens. Authenticate posts the current user's
 * credentials to the token endpoint, puts the returned token on the shared HttpClient's default
 * Authorization header, then fetches that user's record. GetCountByManagerEmpNo calls
 * EnsureAuthenticatedAsync before its request and starts the whole call again after a redirect.
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<object> GetCountByManagerEmpNo(int serverEmplID, int channelType, string userManagerEmplID)
        {
            await EnsureAuthenticatedAsync();

            var responseMessage = await httpClient.GetAsync($"/api/Request/GetCountByManagerEmpNo/{serverEmplID}/{channelType}/{userManagerEmplID}");

            if (!responseMessage.IsSuccessStatusCode)
            {
                // On a 302, ClearCachedToken runs, then a fresh call runs EnsureAuthenticatedAsync
                // again before repeating the request.
                if (responseMessage.StatusCode == System.Net.HttpStatusCode.Redirect)
                {
                    ClearCachedToken();
                    return await GetCountByManagerEmpNo(serverEmplID, channelType, userManagerEmplID);
                }

                // Any other failure status throws, with the response text as the message.
                var errorMessage = await ReadResponseStringAsync(responseMessage);
                throw new Exception(errorMessage);
            }
            var result = await responseMessage.Content.ReadAsAsync<object>();

            return result;
        }
        public async Task<DtoWFUser> Authenticate()
        {
            var username = SecurityContext.CurrentUser?.Username;
            var password = SecurityContext.CurrentUser?.Password;
            // Credentials are sent as URL-escaped form fields; a null username or password is sent
            // as an empty value.
            var responsemessage = httpClient.PostAsync("token", new StringContent($"grant_type=password&username={Uri.EscapeDataString(username ?? string.Empty)}&password={Uri.EscapeDataString(password ?? string.Empty)}")).Result;

            // A failed token or user request returns null rather than throwing.
            if (!responsemessage.IsSuccessStatusCode)
                return null;

            var jsonObj = JsonConvert.DeserializeObject<JObject>(responsemessage.Content.ReadAsStringAsync().Result);
            // If the response has no access_token, accessToken becomes null and the header below
            // is still set.
            accessToken = jsonObj["access_token"]?.Value<string>();
            
            // Set on the shared client, so later requests from this instance carry the token.
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var userResponseMessage = httpClient.GetAsync($"/api/User/GetByUserName/{username}").Result;

           
            if (!userResponseMessage.IsSuccessStatusCode)
                return null;

            var result = await userResponseMessage.Content.ReadAsAsync<DtoWFUser>();

            return result;
        }
    }
}
