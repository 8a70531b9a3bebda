/*
 * Fetches vehicle types and valid cards from the workflow REST API as lists of mobile DTOs, using
 * the shared httpClient of the partial WorkflowRestClientService. Both methods follow one path:
 * ensure authentication, send a GET, on 401 clear the cached token and call themselves again, on
 * other failures throw with the response text, otherwise deserialize the body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DtoMobile;
using System.Net.Http;
using System.Net;
using System.Net.Http.Headers;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<List<DtoMobileVehicleType>> GetVehicleType()
        {
            await EnsureAuthenticatedAsync();
            var response = await httpClient.GetAsync("/api/Request/GetVehicleType");
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // A 401 discards the cached token, and the recursive call then starts again
                    // with EnsureAuthenticatedAsync.
                    ClearCachedToken();
                    return await GetVehicleType();
                }
                else
                {
                    // Any other failing status becomes a plain Exception carrying the text
                    // returned by ReadResponseStringAsync.
                    var message = await ReadResponseStringAsync(response);
                    throw new Exception(message);
                }
            }
            return await response.Content.ReadAsAsync<List<DtoMobileVehicleType>>();
        }

        public async Task<List<DtoMobileCard>> GetValidCards(int cardTypeId, bool parilyValidCards)
        {
            await EnsureAuthenticatedAsync();
            // Interpolation writes the bool as True or False, so cardTypeId 3 with false requests
            // /api/Card/GetValidCards/3/False.
            var response = await httpClient.GetAsync($"/api/Card/GetValidCards/{cardTypeId}/{parilyValidCards}");
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ClearCachedToken();
                    return await GetValidCards(cardTypeId, parilyValidCards);
                }
                else
                {
                    var message = await ReadResponseStringAsync(response);
                    throw new Exception(message);
                }
            }
            return await response.Content.ReadAsAsync<List<DtoMobileCard>>();
        }
    }
}
