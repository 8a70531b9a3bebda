/*
 * Fetches request workflow data from the Request web API through the shared HTTP client. Both
 * methods authenticate first and then send a GET. On a 204 No Content they clear the cached token
 * and return the result of another lookup on the class. Other successful bodies are deserialized,
 * and failures become an exception that carries the response text.
 */
namespace Dalnoro.Web.Assets.ClientsServices
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Dalnoro.SharedConcepts.DtoMobile;

    /// <summary>
    ///     Mobile client web api consumer
    /// </summary>
    public partial class WorkflowRestClientService
    {
        /// <summary>
        ///     Gets the flow by request id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>DtoRequestFlow.</returns>
        /// <exception cref="System.Exception"></exception>
        public async Task<DtoRequestFlow> GetFlow(int id)
        {
            // Runs before the GET so the shared httpClient sends credentials with the request.
            await this.EnsureAuthenticatedAsync();

            var response = await this.httpClient.GetAsync($"/api/Request/GetFlow/{id}");
            if (response.IsSuccessStatusCode)
            {
                // A 204 also counts as success, so it is tested inside this branch; the token is
                // cleared and GetFlowByRequestId supplies the result instead of the empty body.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    this.ClearCachedToken();

                    var dtoMobileRequestFlow = await this.GetFlowByRequestId(id);
                    return dtoMobileRequestFlow;
                }

                return await response.Content.ReadAsAsync<DtoRequestFlow>();
            }

            // Only non-success statuses reach here.
            var message = await WorkflowRestClientService.ReadResponseStringAsync(response);

            throw new Exception(message);
        }

        public async Task<object> GetList(int look, int level, int branchCode)
        {
            await this.EnsureAuthenticatedAsync();

            var response = await this.httpClient.GetAsync($"/api/Request/GetList/{look}/{level}/{branchCode}");
            if (response.IsSuccessStatusCode)
            {
                // Same 204 handling as GetFlow, with GetRequestByDataFile supplying the result.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    this.ClearCachedToken();
                    var dtoMobileRequestFlow = await this.GetRequestByDataFile(look, level, branchCode);
                    return dtoMobileRequestFlow;
                }

                // The body is read as a plain object, so callers get no typed shape.
                return await response.Content.ReadAsAsync<Object>();
            }

            var message = await WorkflowRestClientService.ReadResponseStringAsync(response);

            throw new Exception(message);
        }
    }
}
