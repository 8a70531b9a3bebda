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
            headers.Add(MessageHeader.CreateHeader(ServiceGlobalParameter.ParameterNameUserSerial, UserHeaderNamespace, parameter.UserSerial));
            headers.Add(MessageHeader.CreateHeader(ServiceGlobalParameter.ParameterNameUsername, UserHeaderNamespace, parameter.Username));
            headers.Add(MessageHeader.CreateHeader(ServiceGlobalParameter.ParameterNameClientIp, UserHeaderNamespace, parameter.ClientIp));

            // The application inspector looks the operation up by its name, the last part of the action.
            var action = headers.Action ?? string.Empty;
            headers.Add(MessageHeader.CreateHeader("Action", ApplicationHeaderNamespace, action.Substring(action.LastIndexOf('/') + 1)));
            headers.Add(MessageHeader.CreateHeader(ServiceGlobalParameter.ParameterNameApplicationType, ApplicationHeaderNamespace, parameter.ApplicationType));
            headers.Add(MessageHeader.CreateHeader(ServiceGlobalParameter.ParameterNameClientIp, ApplicationHeaderNamespace, parameter.ClientIp));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
