/*
 * Fetches chart data and employee summaries from the workflow REST API with one shared pattern:
 * ensure authentication, send the request, deserialize the body on success, clear the cached token
 * and repeat the whole call on 401, and otherwise throw an Exception carrying the response text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.WorkflowDto;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Dalnoro.SharedConcepts.DtoMobile.Result;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowRestClientService
    {
        public async Task<ChartRequests> GetChartDataAsync(ParamChartData paramValues)
        {
            await EnsureAuthenticatedAsync();

            // paramValues is posted as the JSON request body.
            HttpResponseMessage response = await httpClient.PostAsJsonAsync("/api/Request/GetChartData/", paramValues);

            if (response.IsSuccessStatusCode)
                return await response.Content.ReadAsAsync<ChartRequests>();
            else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                ClearCachedToken();

                // The repeated call starts again at EnsureAuthenticatedAsync with the cached token
                // cleared, and its result is passed back unchanged.
                var result = await GetChartDataAsync(paramValues);

                return result;
            }
            else
            {
                // The string read from the response becomes the exception message, so callers get
                // that text instead of the status code.
                var responseMsg = await ReadResponseStringAsync(response);

                throw new Exception(responseMsg);
            }
        }

        public async Task<List<DtoWorkflowEmployeeSummaryInformation>> GetEmployeeInfoWithManagerAndClerical()
        {
            await EnsureAuthenticatedAsync();

            // A GET with no query or body, so the same request is sent every time.
            HttpResponseMessage response = await httpClient.GetAsync("/api/Employee/GetEmployeeInfoWithManagerAndClerical");

            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsAsync<List<DtoWorkflowEmployeeSummaryInformation>>();

                return result;
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                ClearCachedToken();

                // Same 401 handling as in GetChartDataAsync.
                var result = await GetEmployeeInfoWithManagerAndClerical();

                return result;
            }
            else
            {
                var responseMsg = await ReadResponseStringAsync(response);

                throw new Exception(responseMsg);
            }
        }
    }
}
