using System;

namespace ServiceShared.WcfCustomization
{
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// A service-level attribute that attaches one shared error handler to every channel dispatcher
    /// of the host.
    /// </summary>
    public class HandleServiceExceptionAttribute : Attribute, IServiceBehavior
    {

        public void AddBindingParameters(
            ServiceDescription description, 
            ServiceHostBase serviceHostBase, 
            Collection<ServiceEndpoint> endpoints, 
            BindingParameterCollection parameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase serviceHostBase)
        {
            var exceptionHandler = new HandleServiceExceptionExceptionHandler();
            // Only ChannelDispatcher instances have an ErrorHandlers collection, so other
            // dispatcher types are skipped.
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                var channelDispatcher = channelDispatcherBase as ChannelDispatcher;

                if (channelDispatcher == null)
                    continue;

                // One handler instance serves all dispatchers, so it must not keep per-request
                // state.
                channelDispatcher.ErrorHandlers.Add(exceptionHandler);
            }
        }

        public void Validate(ServiceDescription description, ServiceHostBase serviceHostBase)
        {
        }
    }
}
