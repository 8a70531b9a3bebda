using System;
using System.ServiceModel;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WcfCustomization;
using Dalnoro.ServiceShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class SharedParamFileComponentTests
    {
        [ServiceContract]
        public interface IParamService
        {
            [OperationContract]
            void Get();
        }

        [Fact]
        public void TheComponentRefusesParametersOfAnotherApplicationThanTheCallsOrNone()
        {
            TestAppConfig.Use();
            Assert.Throws<ArgumentNullException>(() => new SharedParamFileComponent(null));

            var factory = new ChannelFactory<IParamService>(new BasicHttpBinding(), new EndpointAddress("http://localhost/ParamService"));
            using (new OperationContextScope(new OperationContext((IContextChannel)factory.CreateChannel())))
            {
                CustomeOperationContext.Current.Items["ApplicationType"] = ApplicationEnum.WebDalnoro;
                var error = Assert.Throws<InputParameterValidationException>(() =>
                    new SharedParamFileComponent(new SharedParameters { ApplicationType = ApplicationEnum.MobileApps }));
                Assert.Contains(OperationResultStatus.SharedParametersViolated, error.OperationResult.Errors);

                // The call's own application passes; the business object gets its connection.
                using (var component = new SharedParamFileComponent(new SharedParameters { ApplicationType = ApplicationEnum.WebDalnoro }))
                    Assert.Equal(DalnoroSettingAndConfigurationManager.CommandTimeout, component.CommandTimeoutNormal);
            }
        }
    }
}
