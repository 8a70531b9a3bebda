using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class ApplicationHeaderTests
    {
        private const string HeaderNamespace = "http://www.headers.example/";

        [ServiceContract]
        public interface IReportService
        {
            [OperationContract]
            void MakeReport();
        }

        public class ReportService : IReportService
        {
            [ApplicationRequired]
            public void MakeReport()
            {
            }
        }

        /// <summary>
        /// Runs the inspector inside an OperationContextScope, since
        /// CustomeOperationContext.Current needs one, and returns the application type it stored
        /// for the call.
        /// </summary>
        private static object Receive(ApplicationEnum application, bool actionHeader = true)
        {
            var factory = new ChannelFactory<IReportService>(new BasicHttpBinding(), new EndpointAddress("http://localhost/ReportService"));
            var channel = (IContextChannel)factory.CreateChannel();
            using (new OperationContextScope(new OperationContext(channel)))
            {
                var request = Message.CreateMessage(MessageVersion.Soap11, "http://tempuri.org/IReportService/MakeReport");
                if (actionHeader)
                    request.Headers.Add(MessageHeader.CreateHeader("Action", HeaderNamespace, "MakeReport"));
                // The header value is sent as a nullable ApplicationEnum.
                request.Headers.Add(MessageHeader.CreateHeader("ApplicationType", HeaderNamespace, (ApplicationEnum?)application));
                new ApplicationMessageInspector().AfterReceiveRequest(ref request, null, new InstanceContext(new ReportService()));
                return CustomeOperationContext.Current.Items["ApplicationType"];
            }
        }

        [Fact]
        public void OnlyTheApplicationsTheLicenceAllowsAreServed()
        {
            // ValidApplication is static and shared by all tests, so it is put back in the finally
            // block.
            var licensed = DalnoroSettingAndConfigurationManager.ValidApplication;
            try
            {
                DalnoroSettingAndConfigurationManager.ValidApplication = ApplicationEnum.WebAndWindowsDalnoro;
                // With a licence for WebAndWindowsDalnoro, WebDalnoro is served and WebWorkflow is
                // refused with a message naming the operation.
                Assert.Equal(ApplicationEnum.WebDalnoro, Receive(ApplicationEnum.WebDalnoro));
                var refusal = Assert.Throws<DalnoroException>(() => Receive(ApplicationEnum.WebWorkflow));
                Assert.Contains("MakeReport", refusal.Message);

                // A client that sends no Action header is checked on the operation its message calls.
                Assert.Equal(ApplicationEnum.WebDalnoro, Receive(ApplicationEnum.WebDalnoro, false));
                Assert.Throws<DalnoroException>(() => Receive(ApplicationEnum.WebWorkflow, false));
            }
            finally
            {
                DalnoroSettingAndConfigurationManager.ValidApplication = licensed;
            }
        }
    }
}
