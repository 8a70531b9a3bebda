/*
 * Sends workflow data to the web API as JSON over the shared httpClient: either a list of cartable
 * requests to save, or one review to insert or update. Both methods follow the same sequence. They
 * authenticate first and post the serialized model. On success they deserialize the response body.
 * On a 401 they clear the cached token and repeat the call, and on any other failure they throw
 * with the response text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {


        /// <summary>
        /// Returns the list that the server sends back in the response body, not the input list.
        /// </summary>
        public async Task<List<DtoMobileRequestForSaveToDalnoro>> SaveRequestCartableToDalnoro(List<DtoMobileRequestForSaveToDalnoro> model)
        {
            await EnsureAuthenticatedAsync();


            string json = JsonConvert.SerializeObject(model);

            HttpResponseMessage response = await httpClient.PostAsync(
                "/api/Request/SaveToDalnoro/",
                new StringContent(json, Encoding.UTF8, "application/json"));

            if (response.IsSuccessStatusCode == false)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    // On a 401 the cached token is cleared and the whole method runs again with
                    // the same model, starting from EnsureAuthenticatedAsync; the retry's result
                    // is returned as is.
                    List<DtoMobileRequestForSaveToDalnoro> repToken = await SaveRequestCartableToDalnoro(model);
                    return repToken;
                }
                else
                {
                    string responseText = await ReadResponseStringAsync(response);
                    // Any other non-success status surfaces as a plain Exception whose message is
                    // the response text.
                    throw new Exception(responseText);
                }
            }
            else
            {
                string responseText = await response.Content.ReadAsStringAsync();
                List<DtoMobileRequestForSaveToDalnoro> dtoResult = JsonConvert
                    .DeserializeObject<List<DtoMobileRequestForSaveToDalnoro>>(responseText);
                return dtoResult;
            }
        }
        public async Task<int> SaveReview(DtoMobileReviewForSave model, Boolean isNewRecordForReview)
        {
            // The flag picks the endpoint: true posts to /api/Review/insert/, false posts to
            // /api/Review/update/.
            String mode = isNewRecordForReview ? "insert" : "update";
            await EnsureAuthenticatedAsync();


            String json = JsonConvert.SerializeObject(model);
            HttpResponseMessage response = await httpClient.PostAsync(
                "/api/Review/" + mode + "/",
                new StringContent(json, Encoding.UTF8, "application/json"));

            if (response.IsSuccessStatusCode == false)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    int repToken = await SaveReview(model, isNewRecordForReview);
                    return repToken;
                }
                else
                {
                    string responseText = await ReadResponseStringAsync(response);
                    throw new Exception(responseText);
                }
            }
            else
            {
                string responseText = await response.Content.ReadAsStringAsync();
                // The success body is read as a JSON integer; for example, a body of 42 returns
                // 42.
                return JsonConvert.DeserializeObject<int>(responseText);
            }
        }
    }
}
