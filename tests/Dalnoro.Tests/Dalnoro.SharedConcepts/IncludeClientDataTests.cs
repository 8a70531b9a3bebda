using System;
using System.ServiceModel.Channels;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WcfCustomization;
using Xunit;

namespace Dalnoro.Tests.SharedConcepts
{
    public class IncludeClientDataTests
    {
        [Fact]
        public void RequestCarriesTheHeadersTheServiceInspectorsRead()
        {
            var serial = Guid.NewGuid();
            var behavior = new IncludeClientData(new ServiceGlobalParameter
            {
                UserSerial = serial, Username = "admin", ClientIp = "10.0.0.7", ApplicationType = ApplicationEnum.WebWorkflow
            });
            // The Action header is taken from the last segment of this SOAP action.
            var request = Message.CreateMessage(MessageVersion.Soap11, "http://www.contracts.example/IWorkFlowService/RequestsGetList");

            // No channel is passed, since the headers come from the parameter and the message
            // alone.
            behavior.BeforeSendRequest(ref request, null);

            // User headers and application headers sit in different namespaces. FindHeader must
            // get the matching one or it returns -1.
            const string user = "http://www.soapheaders.example/", app = "http://www.headers.example/";
            Assert.Equal(serial, request.Headers.GetHeader<Guid?>(request.Headers.FindHeader("UserSerial", user)));
            Assert.Equal("admin", request.Headers.GetHeader<string>(request.Headers.FindHeader("Username", user)));
            Assert.Equal("RequestsGetList", request.Headers.GetHeader<string>(request.Headers.FindHeader("Action", app)));
            Assert.Equal(ApplicationEnum.WebWorkflow, request.Headers.GetHeader<ApplicationEnum?>(request.Headers.FindHeader("ApplicationType", app)));
        }

        // Before anyone signs in (the sign-in page's own calls) there is no user to send: the
        // request still goes out, without the user's headers, which the service reads as missing.
        [Fact]
        public void RequestWithNoSignedInUserGoesOutWithoutTheUserHeaders()
        {
            var behavior = new IncludeClientData(new ServiceGlobalParameter { ApplicationType = ApplicationEnum.WebWorkflow });
            var request = Message.CreateMessage(MessageVersion.Soap11, "http://www.contracts.example/IWorkFlowService/ParamFileForYearAndMonthWithNearestReplace");

            behavior.BeforeSendRequest(ref request, null);

            // FindHeader returns -1 when no such header exists.
            Assert.Equal(-1, request.Headers.FindHeader("UserSerial", "http://www.soapheaders.example/"));
            Assert.Equal("ParamFileForYearAndMonthWithNearestReplace", request.Headers.GetHeader<string>(request.Headers.FindHeader("Action", "http://www.headers.example/")));
        }
    }
}
