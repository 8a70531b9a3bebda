using System.ServiceModel;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WcfCustomization;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class SharedParamFileComponentTests
    {
        /// <summary>
        /// The contract exists only so a channel can be created; its operation is never called.
        /// </summary>
        [ServiceContract]
        public interface IParamService
        {
            [OperationContract]
            void Get();
        }

        [Fact]
        public void TheComponentRefusesParametersOfAnotherApplicationThanTheCalls()
        {
            TestAppConfig.Use();

            var factory = new ChannelFactory<IParamService>(new BasicHttpBinding(), new EndpointAddress("http://localhost/ParamService"));
            // The scope makes this context current for the block, which is where the call's
            // application type is set before the component reads it.
            using (new OperationContextScope(new OperationContext((IContextChannel)factory.CreateChannel())))
            {
                CustomeOperationContext.Current.Items["ApplicationType"] = ApplicationEnum.WebDalnoro;
                // MobileApps differs from the call's WebDalnoro, so the constructor throws with
                // the SharedParametersViolated status.
                var error = Assert.Throws<InputParameterValidationException>(() =>
                    new SharedParamFileComponent(new SharedParameters { ApplicationType = ApplicationEnum.MobileApps }));
                Assert.Contains(OperationResultStatus.SharedParametersViolated, error.OperationResult.Errors);

                // The call's own application passes.
                new SharedParamFileComponent(new SharedParameters { ApplicationType = ApplicationEnum.WebDalnoro }).Dispose();
            }
        }
    }
}
