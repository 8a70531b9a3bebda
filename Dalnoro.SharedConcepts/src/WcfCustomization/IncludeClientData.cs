using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Dalnoro.SharedConcepts.WcfCustomization
{
    /// <summary>
    /// Client endpoint behaviour that hands the caller's ServiceGlobalParameter to the services:
    /// every request carries the headers the services' inspectors read (UserMessageInspector:
    /// UserSerial, Username, ClientIp; ApplicationMessageInspector: Action, ApplicationType, ClientIp).
    /// </summary>
    public class IncludeClientData : IEndpointBehavior, IClientMessageInspector
    {
        private const string UserHeaderNamespace = "http://www.soapheaders.example/";
        private const string ApplicationHeaderNamespace = "http://www.headers.example/";

        public IncludeClientData(ServiceGlobalParameter parameter)
        {
            CurrentParameter = parameter;
        }

        public ServiceGlobalParameter CurrentParameter { get; private set; }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var parameter = CurrentParameter;
            if (parameter == null)
                return null;

            var headers = request.Headers;
            Add(headers, ServiceGlobalParameter.ParameterNameUserSerial, UserHeaderNamespace, parameter.UserSerial);
            Add(headers, ServiceGlobalParameter.ParameterNameUsername, UserHeaderNamespace, parameter.Username);
            Add(headers, ServiceGlobalParameter.ParameterNameClientIp, UserHeaderNamespace, parameter.ClientIp);

            // The application inspector looks the operation up by its name, the last part of the action.
            var action = headers.Action ?? string.Empty;
            Add(headers, "Action", ApplicationHeaderNamespace, action.Substring(action.LastIndexOf('/') + 1));
            Add(headers, ServiceGlobalParameter.ParameterNameApplicationType, ApplicationHeaderNamespace, parameter.ApplicationType);
            Add(headers, ServiceGlobalParameter.ParameterNameClientIp, ApplicationHeaderNamespace, parameter.ClientIp);
            return null;
        }

        // Mono's CreateHeader fails on a null value; the service's inspectors read a header that is
        // left out as they read a null one.
        private static void Add(MessageHeaders headers, string name, string ns, object value)
        {
            if (value != null)
                headers.Add(MessageHeader.CreateHeader(name, ns, value));
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
