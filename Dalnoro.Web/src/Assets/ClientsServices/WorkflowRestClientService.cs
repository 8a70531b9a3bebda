/*
 * Wraps calls to a workflow REST service: user lookups, access-menu ids, request lists and counts,
 * request insert, update and delete, and request attachments. Nearly every public method first
 * loads the current user's bearer token from CachingService into the accessToken field. It then
 * sets that token as the default Authorization header of the shared HttpClient and sends its
 * request. EnsureAuthenticatedAsync is the path that obtains a token with the password grant and
 * writes it to that cache; GetAccessMenu logs in on its own, and the other calls only read the
 * cache. Failures are mostly turned into null, 0, false or a failed DtoResult rather than thrown.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.Web.Models;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// Shared by every call; because the token is written to DefaultRequestHeaders, it applies
        /// to all later requests sent through this HttpClient instance, not only the current one.
        /// </summary>
        private readonly HttpClient httpClient;
        /// <summary>
        /// Working copy of the bearer token, overwritten at the start of each public call from the
        /// cache or, in GetAccessMenu, from the token endpoint.
        /// </summary>
        private string accessToken = "";
        /// <summary>
        /// Cache keys are this prefix followed by the user name, so each user's token is cached
        /// separately.
        /// </summary>
        private string tokenCachePrefix = "WF_TKN";
        private static readonly ILog Log = LogManager.GetLogger(typeof(WorkflowRestClientService));

        public WorkflowRestClientService(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        #region GetToken

        /// <summary>
        /// Gives the response body as error text, falling back to the HTTP reason phrase if reading
        /// the body throws.
        /// </summary>
        private async static Task<string> ReadResponseStringAsync(HttpResponseMessage response)
        {
            string message;
            try
            {
                message = await response.Content.ReadAsStringAsync();
            }
            catch
            {
                message = response.ReasonPhrase;
            }
            return message;
        }
        /// <summary>
        /// Stores accessToken for Expire seconds, shortened by 1440 seconds once Expire reaches
        /// 1440. Example: expires_in 86400 gives 84960 seconds, expires_in 600 stays 600, and a
        /// missing expires_in (0) gives a zero lifetime.
        /// </summary>
        private void CacheAccessToken(int Expire, string username)
        {
            int expTime = Expire < 1440 ? Expire : Expire - 1440;

            // The four-argument TimeSpan takes days, hours, minutes, seconds, so expTime is read
            // as seconds.
            var customTime = new TimeSpan(0, 0, 0, expTime);
            CachingService.Set($"{tokenCachePrefix}{username}", accessToken, customTime);
        }
        /// <summary>
        /// Empties both the field and the current user's cache entry, so the next call does not
        /// reuse the old token.
        /// </summary>
        private void ClearCachedToken()
        {
            accessToken = "";
            CachingService.Clear($"{tokenCachePrefix}{SecurityContext.CurrentUser.Username}");
        }
        /// <summary>
        /// The key uses SecurityContext.CurrentUser.Username, the same user name
        /// EnsureAuthenticatedAsync caches under when a user is signed in.
        /// </summary>
        private void LoadCachedToken()
        {
            accessToken = CachingService.Get<string>($"{tokenCachePrefix}{SecurityContext.CurrentUser.Username}");
        }
        /// <summary>
        /// Puts the current user's token on the client: the cached one, or a new one from the
        /// password grant, which is then cached for its lifetime (expires_in seconds).
        /// </summary>
        private async Task EnsureAuthenticatedAsync()
        {
            LoadCachedToken();
            // Only a blank token triggers a new login; a cached token is reused without asking the
            // server whether it is still accepted.
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                var username = SecurityContext.CurrentUser?.Username ?? "";
                var password = SecurityContext.CurrentUser?.Password ?? "";
                // Each value is escaped with Uri.EscapeDataString so characters such as '&' or '='
                // in a password cannot split the form fields.
                var response = await httpClient.PostAsync("token", new StringContent($"grant_type=password&username={Uri.EscapeDataString(username)}&password={Uri.EscapeDataString(password)}"));
                if (!response.IsSuccessStatusCode)
                    throw new Exception(await ReadResponseStringAsync(response));
                JObject obj = JsonConvert.DeserializeObject<JObject>(await response.Content.ReadAsStringAsync());
                // A response without access_token leaves accessToken empty; it is still cached and
                // placed in the header below.
                accessToken = obj["access_token"]?.Value<string>() ?? "";
                CacheAccessToken(obj["expires_in"]?.Value<int>() ?? 0, username);
            }
            // Set on both paths, so a cached token and a freshly issued one are sent the same way.
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        }

        /// <summary>
        /// Returns null without a cached token, on a non-success status, or when the body can't be
        /// read as DtoWFUser. The username argument is not used in the request, so only the bearer
        /// token identifies the user.
        /// </summary>
        public async Task<DtoWFUser> GetByUserNameAsync(string username)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                // A path without a leading slash resolves under the BaseAddress path, while the
                // '/api/...' paths used elsewhere resolve from the host root; both reach the same
                // place only when BaseAddress has no path.
                var _response = httpClient.GetAsync($"api/User/GetByUserName").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var user = _response.Content.ReadAsAsync<DtoWFUser>().Result;

                    return user;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Logs in afresh with the password grant on every call, without reading or writing the
        /// token cache, then fetches the menu ids. As a side effect it overwrites accessToken and
        /// the client's header. Returns null if either request fails.
        /// </summary>
        public List<int> GetAccessMenu()
        {
            var username = SecurityContext.CurrentUser?.Username ?? "";
            var password = SecurityContext.CurrentUser?.Password ?? "";
            // The form body is sent URL-encoded, so reserved characters in the user name and
            // password are escaped.
            HttpResponseMessage response = httpClient.PostAsync("token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", username },
                { "password", password }
            })).Result;
            if (response.IsSuccessStatusCode == true)
            {
                JObject obj = JsonConvert.DeserializeObject<JObject>(response.Content.ReadAsStringAsync().Result);
                accessToken = obj["access_token"]?.Value<string>() ?? "";
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                var _response = httpClient.GetAsync($"/api/User/GetAccessMenu/").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                var res = _response.Content.ReadAsAsync<List<int>>().Result;
                return res;
            }
            return null;
        }
        /// <summary>
        /// Same menu request as GetAccessMenu, but it uses the cached token; returns null without
        /// one or on any failure.
        /// </summary>
        public async Task<List<int>> GetAccessMenuAsync()
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"/api/User/GetAccessMenu/").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var res = _response.Content.ReadAsAsync<List<int>>().Result;
                    return res;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Filter is URL-encoded so spaces or '&amp;' in it stay inside the query value. The result
        /// is whatever JSON the server returns, read as object, or null on failure.
        /// </summary>
        public async Task<object> GetCountByManagerEmpNo(int ManagerEmpNo, int ApprovedState, string Filter)
        {

            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"/api/Request/GetCountByManagerEmpNo?ManagerEmpNo={ManagerEmpNo}&ApprovedState={ApprovedState}&Filter={HttpUtility.UrlEncode(Filter)}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var res = _response.Content.ReadAsAsync<object>().Result;
                    return res;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        #region DataFile
        /// <summary>
        /// Sends the three integers as query parameters and returns the raw JSON as object, or null
        /// when there is no token, the status is not success, or the body can't be read.
        /// </summary>
        public async Task<object> GetRequestByDataFile(int EmpNo, int PersianStartDateInt, int TimeInt)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"/api/Request/GetRequestByDataFile?EmpNo={EmpNo}&PersianStartDateInt={PersianStartDateInt}&TimeInt={TimeInt}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var res = _response.Content.ReadAsAsync<object>().Result;
                    return res;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        #endregion
        #region DtoMobile

        /// <summary>
        /// Same request and result as GetByUserNameAsync, without the unused parameter.
        /// </summary>
        public async Task<DtoWFUser> GetByUserName()
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"api/User/GetByUserName").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var user = _response.Content.ReadAsAsync<DtoWFUser>().Result;
                    return user;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns the request's flow, or null when there is no cached token, the status is not
        /// success, or the body does not parse.
        /// </summary>
        public async Task<DtoRequestFlow> GetFlowByRequestId(int RequestId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"/api/Request/GetFlowByRequestId?RequestId={RequestId}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var data = _response.Content.ReadAsAsync<DtoRequestFlow>().Result;
                    return data;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns the employee's requests, optionally narrowed by isFinalApproved, or null on any
        /// failure.
        /// </summary>
        public async Task<List<DtoMobileRequest>> GetList(int EmpNo, bool? isFinalApproved = null)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                List<DtoMobileRequest> users;
                // A null isFinalApproved interpolates as empty, giving for example
                // /api/Request/GetList/12/, while true or false become 'True' or 'False' in the
                // last segment.
                var _response = httpClient.GetAsync($"/api/Request/GetList/{EmpNo}/{isFinalApproved}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    users = _response.Content.ReadAsAsync<List<DtoMobileRequest>>().Result;
                    return users;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }

        public async Task<List<DtoMobileRequest>> GetRequests(ParamGetRequest param)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                // Unlike the GET methods, the send is awaited through Task.WhenAny, which
                // completes without throwing; Status then tells a finished send from a faulted or
                // canceled one.
                var _response = httpClient.PostAsync($"/api/Request/GetRequests/", new StringContent(JsonConvert.SerializeObject(param), Encoding.UTF8, "application/json"));
                await Task.WhenAny(_response);
                // Only a failed or canceled send returns null here. A completed send with any HTTP
                // status goes on to deserialization, and a body that can't be read as the list
                // ends in the catch.
                if (_response.Status != TaskStatus.RanToCompletion)
                {
                    return null;
                }
                try
                {
                    var items = await _response.Result.Content.ReadAsAsync<List<DtoMobileRequest>>();
                    return items;
                }
                catch (Exception ex)
                {
                    // The only method here that logs the exception before returning its empty
                    // value.
                    Log.Error($"WorkflowRestClientService: GetRequests(ParamGetRequest param)", ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Same pattern as GetRequests. 0 stands for no token, a failed send or an unreadable body,
        /// so it can't be told apart from a real count of zero.
        /// </summary>
        public async Task<int> GetRequestCount(ParamGetRequest param)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return 0;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.PostAsync($"/api/Request/GetRequestCount/", new StringContent(JsonConvert.SerializeObject(param), Encoding.UTF8, "application/json"));
                await Task.WhenAny(_response);
                if (_response.Status != TaskStatus.RanToCompletion)
                {
                    return 0;
                }
                try
                {
                    var count = await _response.Result.Content.ReadAsAsync<int>();
                    return count;
                }
                catch (Exception ex)
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Returns the server's boolean, or false when there is no token, the status is not
        /// success, or the body can't be read.
        /// </summary>
        public async Task<bool> DeleteRequestByRequestId(int requestId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return false;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                HttpResponseMessage _response = httpClient.DeleteAsync($"api/Request/DeleteRequestByRequestId/{requestId}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return false;
                }
                try
                {
                    var result = _response.Content.ReadAsAsync<bool>().Result;
                    return result;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Posts the view model as indented JSON. ReferenceLoopHandling.Ignore skips properties
        /// that would loop back to an object already being serialized, so cyclic models don't make
        /// serialization throw.
        /// </summary>
        public async Task<DtoResult> RequestInsert(Web.Models.WFRequestInfoViewModel requestModels)
        {
            DtoResult dtor = new DtoResult();
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                dtor.Successfull = false;
                // Without a cached token this returns a failed DtoResult with a fixed message
                // rather than null.
                dtor.ErrorMessage = "خطا در نام کاربری یا رمز ورود";
                return dtor;
            }
            else
            {
                try
                {
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                    var s = JsonConvert.SerializeObject(requestModels, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
                    var content = new StringContent(s, Encoding.UTF8, "application/json");
                    // The status code is not checked: the body is read as DtoResult whatever it
                    // is. A failed send or an unreadable body lands in the catch, whose message
                    // becomes ErrorMessage.
                    var result = httpClient.PostAsync($"/api/Request/RequestInsert", content).Result;
                    var data = await result.Content.ReadAsAsync<DtoResult>();
                    return data;
                }
                catch (Exception ex)
                {
                    dtor.Successfull = false;
                    dtor.ErrorMessage = ex.Message;
                    return dtor;
                }
            }
        }
        /// <summary>
        /// Same flow as RequestInsert, against the update endpoint.
        /// </summary>
        public async Task<DtoResult> RequestUpdate(Web.Models.WFRequestInfoViewModel requestModels)
        {
            DtoResult dtor = new DtoResult();
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                dtor.Successfull = false;
                dtor.ErrorMessage = "خطا در نام کاربری یا رمز ورود";
                return dtor;
            }
            else
            {
                try
                {
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                    var s = JsonConvert.SerializeObject(requestModels, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
                    var content = new StringContent(s, Encoding.UTF8, "application/json");
                    var result = httpClient.PostAsync($"/api/Request/RequestUpdate", content).Result;
                    var data = await result.Content.ReadAsAsync<DtoResult>();
                    return data;
                }
                catch (Exception ex)
                {
                    dtor.Successfull = false;
                    dtor.ErrorMessage = ex.Message;
                    return dtor;
                }
            }
        }
        /// <summary>
        /// Unlike RequestInsert, a missing token returns null rather than a failed DtoResult, so
        /// callers need to handle both.
        /// </summary>
        public async Task<DtoResult> InsertFileRequest(ParamAttachment request)
        {
            DtoResult d = new DtoResult();
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                return null;
            }
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.PostAsync($"/api/Request/InsertFileRequest/", new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"));
                await Task.WhenAny(_response);
                if (_response.Status != TaskStatus.RanToCompletion)
                {
                    d.Successfull = false;
                    // A faulted send exposes an AggregateException, whose message is used; a
                    // canceled send has no exception, which leaves ErrorMessage null.
                    d.ErrorMessage = _response.Exception?.Message ?? _response.Exception?.InnerException?.Message;
                    return d;
                }
                try
                {
                    var result = await _response.Result.Content.ReadAsAsync<DtoResult>();
                    return result;

                }
                catch (Exception ex)
                {
                    d.Successfull = false;
                    // Falls back to the inner exception's message only when the outer message is
                    // blank.
                    d.ErrorMessage = string.IsNullOrWhiteSpace(ex.Message) ? ex.InnerException?.Message : ex.Message;
                    return d;
                }
            }
        }
        /// <summary>
        /// Returns the attachments of a request, or null when there is no token, the status is not
        /// success, or the body can't be read.
        /// </summary>
        public async Task<List<DtoAttachment>> ReadFileRequest(int RequestId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.GetAsync($"api/Request/ReadFileRequest/{RequestId}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return null;
                }
                try
                {
                    var file = _response.Content.ReadAsAsync<List<DtoAttachment>>().Result;
                    return file;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns the server's integer result; 0 also covers every failure path, so it matches a
        /// real result of 0.
        /// </summary>
        public async Task<int> DeleteFileByRequestIdAsync(int RequestId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return 0;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.DeleteAsync($"api/Request/DeleteFileByRequestId/{RequestId}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return 0;
                }
                try
                {
                    var file = _response.Content.ReadAsAsync<int>().Result;
                    return file;
                }
                catch (Exception ex)
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Same pattern as DeleteFileByRequestIdAsync, for one attachment id.
        /// </summary>
        public async Task<int> DeleteFileByIdAsync(int AttachmentId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return 0;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var _response = httpClient.DeleteAsync($"api/Request/DeleteFileById/{AttachmentId}").Result;
                if (_response.IsSuccessStatusCode == false)
                {
                    return 0;
                }
                try
                {
                    var file = _response.Content.ReadAsAsync<int>().Result;
                    return file;
                }
                catch (Exception ex)
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Has no status check and no try block, so any exception from the send or from reading the
        /// body reaches the caller, wrapped by .Result. A non-success response is still read as
        /// DtoRequestInfo.
        /// </summary>
        public async Task<DtoRequestInfo> GetRequestById(int RequestId)
        {
            LoadCachedToken();
            if (string.IsNullOrWhiteSpace(accessToken))
                return null;
            else
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                var requestResponse = httpClient.GetAsync($"api/Request/GetRequestById/{RequestId}").Result;
                var request = requestResponse.Content.ReadAsAsync<Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo>().Result;
                return request;
            }
        }
        #endregion
    }
}
