using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using ServiceShared.WebApi;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class PersianTextMessageHandlerTests
    {
        /// <summary>
        /// Plays the service: it keeps the request and its query as they arrive and answers with
        /// Persian text.
        /// </summary>
        private sealed class ServiceEnd : HttpMessageHandler
        {
            public HttpRequestMessage Received;
            public string ReceivedQuery;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Received = request;
                // The query is copied at once, because the handler changes the request URI again
                // before the reply returns.
                ReceivedQuery = request.RequestUri.Query;
                return Task.FromResult(new HttpResponseMessage { Content = new StringContent("سلام"), RequestMessage = request });
            }
        }

        private static HttpResponseMessage Send(ServiceEnd service, HttpRequestMessage request)
        {
            // Every request gets an empty body, GET included.
            request.Content = new StringContent(string.Empty);
            var invoker = new HttpMessageInvoker(new PersianTextMessageHandler { InnerHandler = service });
            return invoker.SendAsync(request, CancellationToken.None).Result;
        }

        [Fact]
        public void PersianQueryValuesReachTheServiceReadable()
        {
            var service = new ServiceEnd();
            var response = Send(service, new HttpRequestMessage(HttpMethod.Get,
                "http://localhost/api/employee?name=" + Uri.EscapeDataString("علی رضایی") + "&code=12"));

            // Values are unescaped before comparing, so the test holds however the handler escapes
            // them.
            var query = service.ReceivedQuery.TrimStart('?').Split('&')
                .Select(pair => pair.Split('='))
                .ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]));
            Assert.Equal("علی رضایی", query["name"]);
            Assert.Equal("12", query["code"]);
            Assert.Equal("سلام", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void LoggingSizeHeaderTravelsInTheQueryAndLeavesTheReplyUri()
        {
            var service = new ServiceEnd();
            var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/employee?code=12");
            request.Headers.Add("LoggingRequestDataSize", "200");

            var response = Send(service, request);

            // The logging size header is moved into the query for the service and is gone from the
            // request URI the reply carries.
            Assert.False(service.Received.Headers.Contains("LoggingRequestDataSize"));
            Assert.Contains("LoggingRequestDataSize=200", service.ReceivedQuery);
            Assert.DoesNotContain("LoggingRequestDataSize", response.RequestMessage.RequestUri.AbsoluteUri);
        }
    }
}
