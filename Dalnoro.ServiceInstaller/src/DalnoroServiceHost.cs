using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Dalnoro.ServiceInstaller
{
    /// <summary>
    /// The host of one service class. Its description carries the service behaviours that the class
    /// names by attribute (such as HandleServiceException, which turns an operation's failure into
    /// the OperationResultInformation fault its callers read): Mono's ServiceHost takes only the
    /// class's ServiceBehavior attribute and leaves the others out.
    /// </summary>
    public class DalnoroServiceHost : ServiceHost
    {
        public DalnoroServiceHost(Type serviceType)
            : base(serviceType)
        {
        }

        protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts)
        {
            var description = base.CreateDescription(out implementedContracts);
            foreach (IServiceBehavior behavior in description.ServiceType.GetCustomAttributes(typeof(IServiceBehavior), true))
            {
                if (!description.Behaviors.Contains(behavior.GetType()))
                    description.Behaviors.Add(behavior);
            }
            return description;
        }
    }
}
