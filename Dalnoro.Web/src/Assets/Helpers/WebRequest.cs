/*
 * Sends described requests as POSTs through one static HttpClient and reads the JSON reply into
 * the request's result type. MakeRequestAsync adds the query parameters to the action name, any
 * body, and a bearer token. GetRequestTokenAsync sends only the action name and body, with no
 * query or token. Both read the response body whatever its status code.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;
using Dalnoro.Web.Assets.Helpers.HttpClientService;
using Newtonsoft.Json;

namespace Dalnoro.Web.Assets.Helpers;

public class WebRequest
{
    /// <summary>
    /// Shared by all instances and calls instead of a new client per request.
    /// </summary>
    private static readonly HttpClient SharedHttpClient = new HttpClient();
        
    public async Task<T> MakeRequestAsync<T>(RequestBase<T> request,Uri baseAddress, string accessToken)
    {
        HttpResponseMessage response = null;
            
        var httpClient = SharedHttpClient;

        var query = request.QueryString();
        var actionName = request.ActionName;
        if (query != null)
        {
            // Values are escaped but keys are not, and a null value becomes empty;
            // {employeenumber: "E 1"} on IsEmployeePreSale gives
            // IsEmployeePreSale?employeenumber=E%201.
            for (var index = 0; index < query.Count; index++)
            {
                var item = query.ElementAt(index);
                actionName += (index == 0 ? "?" : "&") + item.Key + "=" + Uri.EscapeDataString(item.Value ?? "");
            }
        }
           
        using var httpRequestMessage = new HttpRequestMessage
        {
            RequestUri = new Uri(baseAddress + actionName),
            Method = HttpMethod.Post
        };
        httpRequestMessage.Headers.Add("Accept", "application/json");

        // CreateHttpContent runs twice, and the second result is the content that is attached.
        if (request.CreateHttpContent() != null)
            httpRequestMessage.Content = request.CreateHttpContent();
            
        // Added without header validation, so an empty or null token still sends "Bearer ".
        httpRequestMessage.Headers.TryAddWithoutValidation("Authorization", "Bearer " + accessToken);

        var responseMessage = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(false);

        response = responseMessage;
            
        using var content = response.Content;
        var stringContent = await content.ReadAsStringAsync()
            .ConfigureAwait(false);
                
        var ioResult = DeserializeMessage<T>(stringContent);

        return ioResult;
    }

    public async Task<string> GetRequestTokenAsync(GetToken request, Uri baseAddress)
    {
        HttpResponseMessage response = null;

        var httpClient = SharedHttpClient;
           
        using var httpRequestMessage = new HttpRequestMessage
        {
            RequestUri = new Uri(baseAddress + request.ActionName),
            Method = HttpMethod.Post
        };
        httpRequestMessage.Headers.Add("Accept", "application/json");

        if (request.CreateHttpContent() != null)
            httpRequestMessage.Content = request.CreateHttpContent();
            
        var responseMessage = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(false);
            
        response = responseMessage;
            
        using var content = response.Content;
        var stringContent = await content.ReadAsStringAsync()
            .ConfigureAwait(false);

        // The body is parsed as a JSON string, so a plain unquoted token would not parse.
        var ioResult = DeserializeMessage<string>(stringContent);

        return ioResult;
    }
        
    protected T DeserializeMessage<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }
        
}
