using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Web.Http;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WebApi;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class CacheableHttpActionResultTests
    {
        private static HttpRequestMessage Request()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/payroll");
            // The result builds its response from the request, which needs a configuration
            // attached.
            request.SetConfiguration(new HttpConfiguration());
            return request;
        }

        [Fact]
        public void SuccessIsCachedAndFailureCarriesItsCodesInTheHeader()
        {
            var reply = new CacheableHttpActionResult<string>(Request(), "report", 60).ExecuteAsync(CancellationToken.None).Result;
            Assert.Equal(HttpStatusCode.OK, reply.StatusCode);
            // The third argument is the cache max-age in seconds.
            Assert.Equal(60, reply.Headers.CacheControl.MaxAge.Value.TotalSeconds);

            // ExecuteAsync throws at once rather than returning a faulted task.
            var failed = new CacheableHttpActionResult<string>(Request(), new[] { OperationResultStatus.GeneralAccessDenied });
            HttpResponseException failure = null;
            try
            {
                failed.ExecuteAsync(CancellationToken.None);
            }
            catch (HttpResponseException exception)
            {
                failure = exception;
            }

            Assert.NotNull(failure);
            // A failure is 204 No Content, with each status given by code and name in the
            // ErrorMessage header. GeneralAccessDenied is 17.
            Assert.Equal(HttpStatusCode.NoContent, failure.Response.StatusCode);
            Assert.Equal("Error Code=17, Error Message =GeneralAccessDenied", failure.Response.Headers.GetValues("ErrorMessage").Single());
        }
    }
}
