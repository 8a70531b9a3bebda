using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class UserHeadersFlowTests
    {
        /// <summary>
        /// User headers use a different namespace from the application headers.
        /// </summary>
        private const string HeaderNamespace = "http://www.soapheaders.example/";

        [ServiceContract]
        public interface IEmployeeService
        {
            [OperationContract]
            void SaveEmployee();
        }

        public class EmployeeService : IEmployeeService
        {
            [ApplicationAndUserInformationRequired]
            public void SaveEmployee()
            {
            }
        }

        /// <summary>
        /// Runs the call inside an OperationContextScope so CustomeOperationContext.Current exists,
        /// with an InstanceContext over a ServiceHost of EmployeeService.
        /// </summary>
        private static void InCall(Action<InstanceContext> call)
        {
            var factory = new ChannelFactory<IEmployeeService>(new BasicHttpBinding(), new EndpointAddress("http://localhost/EmployeeService"));
            var channel = (IContextChannel)factory.CreateChannel();
            using (new OperationContextScope(new OperationContext(channel)))
                call(new InstanceContext(new ServiceHost(typeof(EmployeeService))));
        }

        private static Message Request(params MessageHeader[] headers)
        {
            var request = Message.CreateMessage(MessageVersion.Soap11, "http://tempuri.org/IEmployeeService/SaveEmployee");
            foreach (var header in headers)
                request.Headers.Add(header);
            return request;
        }

        [Fact]
        public void UserHeadersReachTheCallSharedParameters()
        {
            var userSerial = Guid.NewGuid();
            SharedParameters parameters = null;
            InCall(instanceContext =>
            {
                // The serial is sent as a nullable Guid.
                var request = Request(
                    MessageHeader.CreateHeader("UserSerial", HeaderNamespace, (Guid?)userSerial),
                    MessageHeader.CreateHeader("Username", HeaderNamespace, "admin"),
                    MessageHeader.CreateHeader("ClientIp", HeaderNamespace, "10.0.0.7"));
                new UserMessageInspector().AfterReceiveRequest(ref request, null, instanceContext);
                // No application inspector runs here, so the application type is set by hand.
                // MobileApps makes IsCurrentRequestFromMobile true.
                CustomeOperationContext.Current.Items["ApplicationType"] = ApplicationEnum.MobileApps;
                parameters = CustomeOperationContext.Current.GetCurrentCallSharedParameter();
            });

            Assert.Equal(userSerial, parameters.UserSerial);
            Assert.Equal("admin", parameters.Username);
            Assert.Equal("10.0.0.7", parameters.ClientIp);
            Assert.True(parameters.IsCurrentRequestFromMobile);
            // A new SharedParameters throws on IsCurrentRequestFromMobile instead of answering
            // false.
            Assert.Throws<global::ServiceShared.WebApi.WelraLorServiceFaultCustomException>(() => new SharedParameters().IsCurrentRequestFromMobile);
        }

        [Fact]
        public void MissingUserSerialIsRefusedWithItsStatus()
        {
            WcfServiceException refusal = null;
            InCall(instanceContext =>
            {
                // Username is sent but UserSerial is not.
                var request = Request(MessageHeader.CreateHeader("Username", HeaderNamespace, "admin"));
                refusal = Assert.Throws<WcfServiceException>(() => new UserMessageInspector().AfterReceiveRequest(ref request, null, instanceContext));
            });

            Message fault = null;
            // Passed through the fault handler, the refusal keeps its single status
            // SecurityUserSerialIsNotNull.
            new HandleServiceExceptionExceptionHandler().ProvideFault(refusal, MessageVersion.Soap11, ref fault);
            var detail = MessageFault.CreateFault(fault, int.MaxValue).GetDetail<OperationResultInformation>();
            Assert.Equal(new[] { OperationResultStatus.SecurityUserSerialIsNotNull }, detail.GetErrors());
        }
    }
}
