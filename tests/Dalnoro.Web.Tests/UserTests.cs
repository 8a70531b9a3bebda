using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class UserTests
    {
        // The operation the logging settings read, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILoggingConfigurationService
        {
            [OperationContract]
            DtoDalnoroConfig ParamFileGetLoggingConfiguration();
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LoggingConfigurationService : ILoggingConfigurationService
        {
            public DtoDalnoroConfig ParamFileGetLoggingConfiguration()
            {
                return new DtoDalnoroConfig { Id = 3, SaveRealTimeData = true, MonitoringUrl = "http://localhost/monitor" };
            }
        }

        [Fact]
        public void TheLoggingSettingsPartShowsTheSettingsTheServiceHolds()
        {
            Routed.Hosting<ILoggingConfigurationService>(new LoggingConfigurationService(), "http://127.0.0.1:28563/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // The part reads only the parameter-file service, so no other is given.
                    var controller = Routed.OutsideRequest(() => new UserController(null, null, null, null, null, null, null, null, new ParamFileService(client, null), null, null), "GetLoggingConfiguration");

                    var part = Assert.IsType<PartialViewResult>(controller.GetLoggingConfiguration());
                    Assert.Equal("_LoggingConfigurationPartial", part.ViewName);
                    var config = Assert.IsType<DtoDalnoroConfig>(part.Model);
                    Assert.Equal(3, config.Id);
                    Assert.True(config.SaveRealTimeData);
                    Assert.Equal("http://localhost/monitor", config.MonitoringUrl);
                }
            });
        }
    }
}
