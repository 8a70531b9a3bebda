using System;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Service;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Tests;
using Xunit;

namespace Dalnoro.ServiceInstaller.Tests
{
    /// <summary>
    /// ResourceInformationService hosted as the service program hosts it, with the operations that
    /// build.
    /// </summary>
    public class ResourceInformationServiceTests
    {
        // A position list asked with no conditions is refused before any context is opened, and
        // the refusal reaches the caller as the contract's fault, with the status's text.
        [Fact]
        public void PositionsAskedWithoutConditionsAreRefused()
        {
            TestAppConfig.Use();
            var address = new EndpointAddress("http://127.0.0.1:28612/Dalnoro/ResourceInformationService/");
            var host = new DalnoroServiceHost(typeof(ResourceInformationService));
            host.AddServiceEndpoint(typeof(IResourceInformationService), new BasicHttpBinding(), address.Uri);
            host.Open();
            var factory = new ChannelFactory<IResourceInformationService>(new BasicHttpBinding(), address);
            try
            {
                factory.Endpoint.EndpointBehaviors.Add(new Dalnoro.SharedConcepts.WcfCustomization.IncludeClientData(new Dalnoro.SharedConcepts.WcfCustomization.ServiceGlobalParameter
                {
                    UserSerial = Guid.NewGuid(), Username = "admin", ClientIp = "127.0.0.1", ApplicationType = ApplicationEnum.WebWorkflow
                }));
                var fault = Assert.Throws<FaultException<OperationResultInformation>>(() => factory.CreateChannel().PositionGetList(null));
                Assert.Equal(new DalnoroException(OperationResultStatus.NullParameterNotAcceptable).Message, fault.Detail.ErrorMessage);
            }
            finally
            {
                factory.Abort();
                host.Close();
            }
        }

        // Each list asked with no conditions is refused with its own status before any context is
        // opened (employment types, grades, productivity, report subtitles).
        [Fact]
        public void ListsAskedWithoutConditionsAreRefusedWithTheirStatus()
        {
            var service = new ResourceInformationService();
            Assert.Equal(OperationResultStatus.MissingPredicateData, Assert.Throws<DalnoroException>(() => service.EmpTypeGetList(null)).OperationResult.GetErrors().Single());
            Assert.Equal(OperationResultStatus.InsufficientInformation, Assert.Throws<DalnoroException>(() => service.GradeGetList(null)).OperationResult.GetErrors().Single());
            Assert.Equal(OperationResultStatus.InputNullArgument, Assert.Throws<DalnoroException>(() => service.HospitalProductivityGetList(null)).OperationResult.GetErrors().Single());
            Assert.Equal(OperationResultStatus.RecieveEmptyMessage, Assert.Throws<FaultException<OperationResultStatus>>(() => service.ReportSubtitleGetList(null)).Detail);
        }
    }
}
