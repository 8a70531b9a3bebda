using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        /// <summary>
        /// افزودن درخواست ابطال
        /// </summary>
        public async Task<int> InsertRevokeRequest(int requestId)
        {
            // Sign-in runs before the call so the request carries a token. A session that lapses
            // on the server still comes back as 401 and is handled below.
            await EnsureAuthenticatedAsync();
            var response = await httpClient.GetAsync($"/api/Request/InsertRevokeRequest/{requestId}");
            if (!response.IsSuccessStatusCode)
            {
                //در صورت موفق نبودن، در نتیجه استیتوس خطایی است که  مربوط به ریڈایرکت کردن است
                //وقتی لاگین نباشید اتفاق می افتد
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The cached token is dropped so the retried call signs in again instead of
                    // reusing the rejected token.
                    ClearCachedToken();
                    return await InsertRevokeRequest(requestId);
                }
                else
                {
                    // Any other failure status becomes an exception whose message is the response
                    // body text.
                    var message = await ReadResponseStringAsync(response);
                    throw new Exception(message);
                }
            }
            else
            {
                // On success the body is a single int, returned as the revocation object id.
                var revokeObjectId = await response.Content.ReadAsAsync<int>();
                return revokeObjectId;
            }
        }

        /// <summary>
        /// حذف درخواست ابطال
        /// </summary>
        public async Task<int> CancelRevokeRequest(int requestId)
        {
            await EnsureAuthenticatedAsync();
            // The route name is kept as the service spells it. The 401 retry and error handling
            // match InsertRevokeRequest.
            var response = await httpClient.GetAsync($"/api/Request/InsertCancleRevoke/{requestId}");
            if (!response.IsSuccessStatusCode)
            {
                //در صورت موفق نبودن، در نتیجه استیتوس خطایی است که  مربوط به ریڈایرکت کردن است
                //وقتی لاگین نباشید اتفاق می افتد
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await CancelRevokeRequest(requestId);
                }
                else
                {
                    var message = await ReadResponseStringAsync(response);
                    throw new Exception(message);
                }
            }
            else
            {
                var revokeObjectId = await response.Content.ReadAsAsync<int>();
                return revokeObjectId;
            }
        }
    }
}
