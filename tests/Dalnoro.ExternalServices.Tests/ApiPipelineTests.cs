using System.Net;
using System.Net.Http;
using System.Web.Http;
using Autofac.Integration.WebApi;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// Requests go through the routes, message handler and filters that WebApiConfig and
    /// WebApiFilterConfig register, to a controller guarded like the API's own.
    /// </summary>
    [Collection("ActiveServices")]
    public class ApiPipelineTests
    {
        /// <summary>
        /// Public and nested so that RegisterApiControllers on the test assembly finds it. The
        /// class carries the password check and the action carries the active-service check, so
        /// each guard can fail on its own.
        /// </summary>
        [PasswordAuthorize]
        public class ProbeController : ApiController
        {
            [HttpGet]
            [AuthorizeValidService(ServiceTypeEnumeration.CollectService)]
            public IHttpActionResult Echo(string text)
            {
                // The first test expects 7 here, the branch that BackEnd.Client maps to the
                // password "secret".
                return Ok(text + "|" + ((GlobalResources)Request.GetDependencyScope().GetService(typeof(GlobalResources))).BranchCode);
            }
        }

        private static HttpResponseMessage Get(string password)
        {
            // The web host hands every request a body, an empty one for a GET.
            var request = new HttpRequestMessage(HttpMethod.Get, "api/Probe/Echo?text=%D8%B3%D9%84%D8%A7%D9%85") { Content = new StringContent(string.Empty) };
            // Null leaves the header off entirely, which is the missing-password case.
            if (password != null)
                request.Headers.Add(PasswordAuthorizeAttribute.HeaderName, password);
            return BackEnd.Client(builder => builder.RegisterApiControllers(typeof(ApiPipelineTests).Assembly)).SendAsync(request).Result;
        }

        [Fact]
        public void ActiveServiceWithItsBranchPasswordReachesTheActionWithPersianText()
        {
            // ActiveServices is static. Collection("ActiveServices") stops xUnit from running the
            // classes that set it in parallel.
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.CollectService | ServiceTypeEnumeration.Payroll;
            var response = Get("secret");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("\"سلام|7\"", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void MissingOrWrongPasswordAndInactiveServiceAreRefused()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.CollectService;
            Assert.Equal(HttpStatusCode.Unauthorized, Get(null).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Get("guess").StatusCode);
            // The password is right, but CollectService is no longer active, so only the service
            // guard can refuse this call.
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.Payroll;
            Assert.Equal(HttpStatusCode.Unauthorized, Get("secret").StatusCode);
        }
    }
}
