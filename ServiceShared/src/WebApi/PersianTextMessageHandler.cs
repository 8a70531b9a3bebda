/*
 * Rewrites Web API requests that carry a query string, and their responses, so that text passes
 * through as UTF-8. For GET and DELETE it unescapes each query value and re-escapes it as UTF-8.
 * It moves an optional LoggingRequestDataSize header into the query for the rest of the pipeline,
 * then strips it from the request URI seen on the response. It also re-wraps the request and
 * response bodies as UTF-8 strings and puts back the response's original content headers; requests
 * without '?' pass straight to the inner handler.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ServiceShared.WebApi
{
    public class PersianTextMessageHandler : DelegatingHandler
    {
        protected async override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if ((!string.IsNullOrEmpty(request.RequestUri.AbsoluteUri)) && (request.RequestUri.AbsoluteUri.Contains("?")))
            {
                //============================   Fix Persian text encoding error: Begin   =============================
                if (((request.Method == HttpMethod.Get) || (request.Method == HttpMethod.Delete)) && (request.RequestUri.Query.Length > 1))
                {
                    // Example: "?a=1&b=&&c" gives a→"1", b→"", c→"": empty segments are dropped,
                    // and a name with no value maps to an empty string.
                    var parameters = request.RequestUri.Query.Substring(1) //To omit the first question-mark character
                        .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(segment => segment.Split(new[] { '=' },StringSplitOptions.RemoveEmptyEntries))
                        .ToDictionary(
                            pair => pair[0], 
                            pair => (pair.LongLength < 2)?string.Empty:Uri.UnescapeDataString(pair[1]));

                    var nameValueCollection = new NameValueCollection();
                    foreach (var key in parameters.Keys)
                    {
                        nameValueCollection[key] = parameters[key];
                    }

                    // UriBuilder keeps the scheme, host, path and fragment, and only the query is
                    // replaced; the example above becomes "a=1&b=&c=".
                    var newUri = new UriBuilder(request.RequestUri);
                    // The values go back escaped as UTF-8; NameValueCollection.ToString() gives only its type name.
                    newUri.Query = string.Join("&", nameValueCollection.AllKeys.Select(key => Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(nameValueCollection[key])));

                    request.RequestUri = newUri.Uri;
                }
                //============================   Fix Persian text encoding error: End   ===============================

                //============================   Custome Logging Level: Begin   =============================
                var LoggingRequestHeader = request.Headers.FirstOrDefault(l => l.Key == "LoggingRequestDataSize");
                var LoggingRequestHeaderValue = "";
                // A missing header yields the default pair, which is what this compares against.
                if (!LoggingRequestHeader.Equals(default(KeyValuePair<String, IEnumerable<String>>)))
                {
                    // Only the header's first value is used.
                    LoggingRequestHeaderValue = LoggingRequestHeader.Value.First();
                    request.Headers.Remove(LoggingRequestHeader.Key);
                    // The value is appended with '&' because this branch already has a query, and
                    // it comes after the rebuild, so it is not escaped a second time.
                    request.RequestUri = new Uri(request.RequestUri.AbsoluteUri + "&LoggingRequestDataSize=" + LoggingRequestHeaderValue);
                }
                //============================   Custome Logging Level: End   =============================


                //============================   Persian UTF8 Encodng Request: Begin   =============================
                var readRequestTask = request.Content.ReadAsStringAsync();
                await readRequestTask;
                var requestText = readRequestTask.Result;
                // The body is read as text and resent as UTF-8 with a text/html content type,
                // whatever type it arrived with.
                request.Content = new StringContent(requestText, System.Text.Encoding.UTF8, "text/html");
                //============================   Persian UTF8 Encodng Request: End   =============================

                var resp = await base.SendAsync(request, cancellationToken);


                //============================   Persian UTF8 Encodng Response: Begin   =============================
                if (resp.Content != null)
                {
                    //==================   Copy Header: Begin   ==================
                    var savedHeaders = new StringContent("");
                    // Replacing resp.Content discards its headers, so they are first copied into a
                    // scratch StringContent.
                    CopyHeaders(savedHeaders.Headers, resp.Content.Headers);
                    //==================   Copy Header: End   ==================

                    string responseText = resp.Content.ReadAsStringAsync().Result;
                    resp.Content = new StringContent(responseText, System.Text.Encoding.UTF8, "text/html");

                    // In both branches, the saved headers replace the text/html ones that
                    // StringContent set.
                    if (!resp.Content.Headers.ContentType.MediaType.Contains("json"))
                    {
                        CopyHeaders(resp.Content.Headers, savedHeaders.Headers);
                    }
                    else
                    {
                        CopyHeaders(resp.Content.Headers, savedHeaders.Headers);
                    }
                }
                //============================   Persian UTF8 Encodng Response: End   ===============================

                if (!string.IsNullOrEmpty(LoggingRequestHeaderValue))
                {
                    LoggingRequestHeaderValue = "&LoggingRequestDataSize=" + LoggingRequestHeaderValue;
                    // This removes the segment added above, so the URI seen on the response no
                    // longer carries it; Replace drops every occurrence.
                    resp.RequestMessage.RequestUri = new Uri(resp.RequestMessage.RequestUri.AbsoluteUri.Replace(LoggingRequestHeaderValue, ""));
                }

                return resp;
            }
            else
            {
                return await base.SendAsync(request, cancellationToken);
            }
        }
        static void CopyHeaders(HttpContentHeaders destination, HttpContentHeaders source)
        {
            // Clearing first leaves the destination with exactly the source's headers and none of
            // its own defaults.
            destination.Clear();
            foreach (var header in source)
                destination.Add(header.Key, header.Value);
        }
    }
}
