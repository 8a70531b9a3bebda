/*
 * Wraps one HttpClient bound to a base address and turns typed calls into HTTP requests whose
 * responses are parsed into T. Every call first asks BeforeCallService; a false answer skips the
 * request and returns default(T), null or nothing. After a success-status check, the parsed result
 * goes to AfterCallService before it is returned. Derived classes can use these two hooks to gate
 * or inspect traffic. Async and synchronous variants share the same client and its default
 * headers, and the sync ones run the async calls through AsyncHelper.RunSync.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dalnoro.Common;
using HttpClient = System.Net.Http.HttpClient;

namespace SelleZo.ServiceShared.WebApiHelper
{
    public class WebApiConnection:IDisposable
    {
        /// <summary>
        /// Owned by this instance and shared by all calls, so the base address, Accept header and
        /// bearer token set in the constructor apply to every request until Dispose releases it.
        /// </summary>
        readonly HttpClient _httpClient;
        bool _disposed = false;
        /// <summary>
        /// A relative webApiAddress in later calls resolves against this address; a malformed
        /// address makes the Uri constructor throw here.
        /// </summary>
        public WebApiConnection(string address,string token=null)
        {
            _httpClient = new HttpClient();
            _httpClient.BaseAddress = new Uri(address);
            // The TimeSpan arguments are days, hours, minutes and seconds, so a request may run
            // for 10 minutes before it times out.
            _httpClient.Timeout = new TimeSpan(0, 0, 10, 0);
            _httpClient.DefaultRequestHeaders
                .Accept
                .Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // A null or empty token sends no Authorization header at all.
            if (!string.IsNullOrEmpty(token))
            {
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
        }
        /// <summary>
        /// On a non-success status this throws a plain Exception whose message is the response body
        /// text, so callers receive the server's error payload rather than the status code.
        /// </summary>
        private static async Task EnsureSuccessStatusCodeAsync(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode == false)
            {
                throw new Exception(response.Content.ReadAsStringAsync().Result);
            }
        }
        /// <summary>
        /// Synchronous counterpart used by the non-async calls; its message is likewise the
        /// response body.
        /// </summary>
        private static void EnsureSuccessStatusCode(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode == false)
            {
                throw new Exception(AsyncHelper.RunSync<string>(() =>
                  response.Content.ReadAsStringAsync()));
            }
        }
        /// <summary>
        /// Returning false makes every public call return default(T), null or nothing without
        /// sending any request.
        /// </summary>
        protected virtual bool BeforeCallService()
        {
            return true;
        }
        /// <summary>
        /// Gets each parsed result only after the status check has passed, so it never sees a
        /// failed response.
        /// </summary>
        protected virtual void AfterCallService<T>(T dataFromServer)
        {

        }
        public virtual async Task<T> GetAsync<T>(string webApiAddress)
        {
            HttpResponseMessage response;
            // Skipping here means no request is sent; for a reference T the caller gets null, and
            // for int it gets 0.
            if (BeforeCallService() == false) return default(T);
            response = await _httpClient.GetAsync(webApiAddress);
            await EnsureSuccessStatusCodeAsync(response);
            // ReadAsAsync deserializes the body with the formatting extensions, picking the
            // formatter by the response content type.
            var result = await response.Content.ReadAsAsync<T>();
            AfterCallService(result);
            return result;
        }
        public virtual async Task<T> PostAsJsonAsync<T>(string webApiAddress, object modelToPost)
        {
            HttpResponseMessage response;
            if (BeforeCallService() == false) return default(T);
            response = await _httpClient.PostAsJsonAsync(webApiAddress, modelToPost);
            await EnsureSuccessStatusCodeAsync(response);
            var result = await response.Content.ReadAsAsync<T>();
            AfterCallService(result);
            return result;
        }
        public virtual async Task<T> PostAsync<T>(string webApiAddress, HttpContent httpContent)
        {
            HttpResponseMessage response;
            if (BeforeCallService() == false) return default(T);
            response = await _httpClient.PostAsync(webApiAddress, httpContent);
            await EnsureSuccessStatusCodeAsync(response);
            var result = await response.Content.ReadAsAsync<T>();
            AfterCallService(result);
            return result;
        }
        public virtual async Task<T> PutAsJsonAsync<T>(string webApiAddress, object modelToPost)
        {
            HttpResponseMessage response;
            if (BeforeCallService() == false) return default(T);
            response = await _httpClient.PutAsJsonAsync(webApiAddress, modelToPost);
            await EnsureSuccessStatusCodeAsync(response);
            var result = await response.Content.ReadAsAsync<T>();
            AfterCallService(result);
            return result;
        }
        public virtual T Get<T>(string webApiAddress)
        {
            if (BeforeCallService() == false) return default(T);
            // RunSync returns the task's result, which lets this method hand back a plain T.
            var response = AsyncHelper.RunSync(() => _httpClient.GetAsync(webApiAddress));
            EnsureSuccessStatusCode(response);
            T result = AsyncHelper.RunSync(() => response.Content.ReadAsAsync<T>());
            AfterCallService(result);
            return result;
        }

        public virtual T PostAsJson<T>(string webApiAddress, object modelToPost)
        {
            if (BeforeCallService() == false) return default(T);
            HttpResponseMessage response = AsyncHelper.RunSync(() => _httpClient.PostAsJsonAsync(webApiAddress, modelToPost));
            EnsureSuccessStatusCode(response);
            T result = AsyncHelper.RunSync(() => response.Content.ReadAsAsync<T>());
            AfterCallService(result);
            return result;
        }
        public virtual T PostAsUrlEncoded<T>(string webApiAddress, Dictionary<string, string> contents)
        {
            if (BeforeCallService() == false) return default(T);
            var request = new HttpRequestMessage(HttpMethod.Post, webApiAddress);
            // Adds this Accept value to the client's default application/json for this one request
            // only.
            request.Headers.Add("Accept", "application/x-www-form-urlencoded");
            request.Content = new FormUrlEncodedContent(contents);
            var response = AsyncHelper.RunSync(() => _httpClient.SendAsync(request));
            EnsureSuccessStatusCode(response);
            T result = AsyncHelper.RunSync(() => response.Content.ReadAsAsync<T>());
            AfterCallService(result);
            return result;
        }
        public virtual T Post<T>(string webApiAddress, HttpContent httpContent)
        {
            if (BeforeCallService() == false) return default(T);
            var response = AsyncHelper.RunSync(() => _httpClient.PostAsync(webApiAddress, httpContent));
            EnsureSuccessStatusCode(response);
            T result = AsyncHelper.RunSync(() => response.Content.ReadAsAsync<T>());
            AfterCallService(result);
            return result;
        }
        /// <summary>
        /// Sends a POST whose result is never read: only the status is checked, and
        /// AfterCallService is not called.
        /// </summary>
        public virtual void PostNull(string webApiAddress)
        {
            if (BeforeCallService() == false) return;
            var data = new StringContent("", Encoding.UTF8, "application/json");
            data.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            EnsureSuccessStatusCode(AsyncHelper.RunSync(() => _httpClient.PostAsJsonAsync(webApiAddress, data)));
        }
        /// <summary>
        /// The object is serialized as the JSON body; the response body is ignored unless the
        /// status signals failure.
        /// </summary>
        public virtual void Post(string webApiAddress, Object data)
        {
            if (BeforeCallService() == false) return;
            EnsureSuccessStatusCode(AsyncHelper.RunSync(() => _httpClient.PostAsJsonAsync(webApiAddress, data)));
        }
        public virtual byte[] GetFile(string webApiAddress)
        {
            if (BeforeCallService() == false) return null;
            // Unlike the other calls, this skips EnsureSuccessStatusCode and AfterCallService, so
            // a failure surfaces from GetByteArrayAsync itself.
            return AsyncHelper.RunSync(() => _httpClient.GetByteArrayAsync(webApiAddress));
        }
        /// <summary>
        /// SuppressFinalize follows the standard dispose pattern, so the object needs no finalizer
        /// pass once it is disposed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops, so the client is released only once.
            if (!this._disposed)
            {
                if (disposing)
                {
                    _httpClient?.Dispose();
                }
                _disposed = true;
            }
        }

    }
}
