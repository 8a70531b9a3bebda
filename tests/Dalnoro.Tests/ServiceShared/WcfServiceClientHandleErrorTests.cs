using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WebApi;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class WcfServiceClientHandleErrorTests
    {
        /// <summary>
        /// The attribute answers by throwing HttpResponseException, and this returns it.
        /// </summary>
        private static HttpResponseException Filter(Exception exception)
        {
            var context = new HttpActionExecutedContext(new HttpActionContext(), exception);
            return Assert.Throws<HttpResponseException>(() => new WcfServiceClientHandleErrorAttribute().OnException(context));
        }

        [Fact]
        public void ServiceFaultBecomesOneErrorDescriptionPerStatus()
        {
            var detail = new OperationResultInformation { ErrorMessage = "rejected" };
            detail.AddError(OperationResultStatus.GeneralAccessDenied);
            detail.AddError(OperationResultStatus.GeneralObjectIsNull);

            var response = Filter(new FaultException<OperationResultInformation>(detail)).Response;

            // A service fault becomes 400 with a JSON list holding one entry per status, in the
            // order added: 17 for GeneralAccessDenied, then 8 for GeneralObjectIsNull.
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var errors = JsonConvert.DeserializeObject<List<ErrorDesciption>>(response.Content.ReadAsStringAsync().Result);
            Assert.Equal(new[] { 17, 8 }, errors.ConvertAll(e => e.ErrorCode));
            // Each entry names its status in AdditionalInfo and carries the fault's ErrorMessage.
            Assert.Equal("GeneralAccessDenied", errors[0].AdditionalInfo);
            Assert.Equal("rejected", errors[1].ErrorMessage);
        }

        [Fact]
        public void OtherFailuresReportTheirStatusAndCancelledCallsPassThrough()
        {
            var validation = Assert.Throws<InputParameterValidationException>(() => new InputParameterValidationException(OperationResultStatus.GeneralObjectIsNull, "no employee"));
            // Any other failure yields a single entry, not a list.
            var error = JsonConvert.DeserializeObject<ErrorDesciption>(Filter(validation).Response.Content.ReadAsStringAsync().Result);
            Assert.Equal((int)OperationResultStatus.GeneralObjectIsNull, error.ErrorCode);

            var unknown = JsonConvert.DeserializeObject<ErrorDesciption>(Filter(new InvalidOperationException("disk full")).Response.Content.ReadAsStringAsync().Result);
            // An unknown exception maps to UnknownError with its own message.
            Assert.Equal((int)OperationResultStatus.UnknownError, unknown.ErrorCode);
            Assert.Equal("disk full", unknown.ErrorMessage);

            // A cancelled call throws nothing here, and the test fails if it does.
            new WcfServiceClientHandleErrorAttribute().OnException(new HttpActionExecutedContext(new HttpActionContext(), new TaskCanceledException()));
        }
    }
}
