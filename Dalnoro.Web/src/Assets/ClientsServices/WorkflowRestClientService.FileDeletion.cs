/*
 * Deletes attachment files through the web service's Attachment API, either one file by its id or
 * the files linked to a request id. Both methods share one flow: EnsureAuthenticatedAsync runs
 * first, the id goes into the URL path of a GET on the shared httpClient, a 401 clears the cached
 * token and re-enters the same method, any other failure status throws with the response text, and
 * a success returns the integer parsed from the body.
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// کلاس لایه ی دسترسی به بستر خدمات وب برای دسترسی به عملیات مربوط به نمایش 
    /// و ثبت اطلاعات جریان کار
    /// </summary>
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// حذف مرتبط با درخواست userDmsFile
        /// </summary>
        /// <param name="userDmsFileId"></param>
        /// <returns></returns>
        public async Task<int> DeleteFileByIdAsync(int userDmsFileId)
        {
            await EnsureAuthenticatedAsync();
            // The id is written into the path, so id 42 requests "/api/Attachment/Delete/42"; the
            // delete is sent as a GET.
            var redResponse = await httpClient.GetAsync(string.Format("/api/Attachment/Delete/{0}", userDmsFileId));
            if (!redResponse.IsSuccessStatusCode)
                switch (redResponse.StatusCode)
                {
                    case System.Net.HttpStatusCode.Unauthorized:
                        {
                            ClearCachedToken();
                            // Re-entering the method runs EnsureAuthenticatedAsync again after the
                            // token is cleared, then repeats the same request.
                            return await DeleteFileByIdAsync(userDmsFileId);
                        }
                    default:
                        {
                            var errorMessage = await ReadResponseStringAsync(redResponse);
                            // The exception message is the response body from
                            // ReadResponseStringAsync, so callers see the server's error text.
                            throw new Exception(errorMessage);
                        }
                }

            // Reached only on a success status; ReadAsAsync uses the content formatters to parse
            // the body as an int.
            return await redResponse.Content.ReadAsAsync<int>();
        }

        /// <summary>
        /// حذف مرتبط با درخواست requestInfo
        /// </summary>
        /// <param name="requestInfoId"></param>
        /// <returns></returns>
        public async Task<int> DeleteFileByRequestIdAsync(int requestInfoId)
        {
            await EnsureAuthenticatedAsync();
            // This uses the same flow as DeleteFileByIdAsync, but against the DeleteByRequestId
            // route keyed by the request id.
            var redResponse = await httpClient.GetAsync(string.Format("/api/Attachment/DeleteByRequestId/{0}", requestInfoId));
            if (!redResponse.IsSuccessStatusCode)
                switch (redResponse.StatusCode)
                {
                    case System.Net.HttpStatusCode.Unauthorized:
                        {
                            ClearCachedToken();
                            return await DeleteFileByRequestIdAsync(requestInfoId);
                        }
                    default:
                        {
                            var errorMessage = await ReadResponseStringAsync(redResponse);
                            throw new Exception(errorMessage);
                        }
                }

            return await redResponse.Content.ReadAsAsync<int>();
        }
    }
}
