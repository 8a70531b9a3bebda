/*
 * Calls the workflow REST endpoints for manager request lists, a remaining kardex lookup by
 * employee and introduction letter, and group saving, all through the shared httpClient. Each
 * method runs the same sequence: it awaits EnsureAuthenticatedAsync, sends the request, and on a
 * 401 calls ClearCachedToken and repeats the same call from the start. Any other failure status
 * throws an Exception whose message is the response body from ReadResponseStringAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.Web.Models.WorkFlow;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<List<DtoManagerSection>> GetRequestByManager(ParamGetRequestByManager paramGetRequestByManager)
        {
            // Runs before every request so the client is prepared before the call is sent; the 401
            // branch below depends on re-entering this method after the token is cleared.
            await EnsureAuthenticatedAsync();
            var response = await httpClient
                    .PostAsJsonAsync("/api/Request/GetRequestByManager", paramGetRequestByManager)
                ;
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // the token is expired
                    ClearCachedToken();
                    // The retry runs the whole method again with the same parameter, including
                    // EnsureAuthenticatedAsync.
                    return await GetRequestByManager(paramGetRequestByManager);
                }

                var content = await ReadResponseStringAsync(response);
                throw new Exception(content);
            }

            var resultStr = await response.Content.ReadAsStringAsync();

            // The body is read as text and parsed with Newtonsoft, so property matching follows
            // Json.NET rules rather than the formatter used by ReadAsAsync in the other methods.
            return JsonConvert.DeserializeObject<List<DtoManagerSection>>(resultStr);
        }
        public async Task<DtoMobileRemainKardexInformation> MorMamGetRemainKardexByEmpNo(int employeeNo, int introLetterNumber)
        {
            await EnsureAuthenticatedAsync();
            var response = await httpClient
                    .GetAsync($"/api/Request/MorMamGetRemainKardexByEmpNo/{employeeNo}/{introLetterNumber}")
                ;
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // the token is expired
                    ClearCachedToken();
                    return await MorMamGetRemainKardexByEmpNo(employeeNo, introLetterNumber);
                }

                var content = await ReadResponseStringAsync(response);
                throw new Exception(content);
            }

            var result = await response.Content.ReadAsAsync<DtoMobileRemainKardexInformation>();

            return result;
        }
        public async Task<object> SaveGroup(List<SaveGroupRequestModel> requests)
        {
            await EnsureAuthenticatedAsync();
            var response = await httpClient
                    .PostAsJsonAsync("/api/Request/SaveGroup/", requests)
                ;
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // the token is expired
                    ClearCachedToken();
                    return await SaveGroup(requests);
                }

                var errMsg = await ReadResponseStringAsync(response);
                throw new Exception(errMsg);
            }

            // The body is expected to be a JSON array with one result object per submitted
            // request.
            var jsonArray = await response.Content.ReadAsAsync<JArray>();

            // Only items whose Successfull value is true are kept, so a single true is enough to
            // treat the batch as successful.
            var resultItem = jsonArray.SelectTokens("[*].Successfull").Where(item => (bool) item).ToList();
            if (resultItem.Any())
            {
                // Returns the ReferenceId of every array item, not only the successful ones.
                return jsonArray.SelectTokens("[*].ReferenceId").Select(a=>(int)a).ToList();
            }

            var content = "";
            // The null-conditional Replace yields null only for null messages, so those are
            // dropped; empty strings are kept.
            var resultItemError = jsonArray.SelectTokens("[*].ErrorMessage").Where(item => item.Value<string>()?.Replace("\r\n", "") != null).ToList();
            foreach (var error in resultItemError)
            {
                var message = ResourcesHelper.GetMessageFromResource(error.Value<string>()?.Replace("\r\n", ""));
                var br = message + "<br />";
                // Skips a message already added, so messages M1, M1, M2 produce "M1<br />M2<br
                // />".
                if (content.IndexOf(br, StringComparison.Ordinal) > -1)
                    continue;
                content += br;
            }

            // Thrown when no item succeeded; the message is empty if no item carried an
            // ErrorMessage.
            throw new Exception(content);
        }
    }
}
