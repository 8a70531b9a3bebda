/*
 * Checks, before a WCF operation runs, that callers of protected operations sent the user SOAP
 * headers, and stores those headers for the operation. It takes the method name from the end of
 * the message action, looks it up on the service implementation type and inspects its attributes.
 * UserSerial and Username must be present and non-empty, or a WcfServiceException stops the call;
 * ClientIp is optional. Found values go into CustomeOperationContext.Current.Items for the
 * operation code to read.
 */
using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WcfCustomization
{
    public class UserMessageInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            // Keeps the text after the last slash, so an action ending in "/IService/GetUser"
            // gives "GetUser"; an action with no slash is used whole, since LastIndexOf returns
            // -1.
            string action = request.Headers.Action.Substring(request.Headers.Action.LastIndexOf('/') + 1);
            if (string.IsNullOrEmpty(action)) return null;

            // The lookup runs on the implementation class, not the contract interface, so the
            // attributes must sit on the class's methods; a name with no matching public method
            // skips every check.
            var operation = instanceContext.Host.Description.ServiceType.GetMethod(action);
            if (null == operation) return null;

            // An operation with no attribute is open to all; one with any attribute needs the user
            // headers unless it is marked AnnonymousOperation.
            var methods = operation.GetCustomAttributes(false);
            var anonymous = operation.GetCustomAttributes(typeof(AnnonymousOperationAttribute), false);
            {
                if (methods.Length > 0 && anonymous.Length == 0)
                {
                    string username;
                    int indexExtUserSerial = request.Headers.FindHeader("UserSerial", "http://www.soapheaders.example/");
                    // The serial is checked before the username, so a request lacking both reports
                    // the serial status.
                    if (indexExtUserSerial < 0) throw new WcfServiceException(OperationResultStatus.SecurityUserSerialIsNotNull, "Action address: " + operation.DeclaringType.Name + "/" + operation.Name);
                    var extUserSerial = request.Headers.GetHeader<Nullable<Guid>>(indexExtUserSerial);
                    if (!extUserSerial.HasValue) throw new WcfServiceException(OperationResultStatus.SecurityUserSerialIsNotNull, "Action address: " + operation.DeclaringType.Name + "/" + operation.Name);
                    CustomeOperationContext.Current.Items["UserSerial"] = extUserSerial;

                    int indexExtUsername = request.Headers.FindHeader("Username", "http://www.soapheaders.example/");
                    if (indexExtUsername < 0) throw new WcfServiceException(OperationResultStatus.SecurityUsernameIsNull, "Action address: " + operation.DeclaringType.Name + "/" + operation.Name);
                    username = request.Headers.GetHeader<string>(indexExtUsername);
                    if (string.IsNullOrEmpty(username)) throw new WcfServiceException(OperationResultStatus.SecurityUsernameIsNull, "Action address: " + operation.DeclaringType.Name + "/" + operation.Name);
                    CustomeOperationContext.Current.Items["Username"] = username;

                    int indexExtClientIp = request.Headers.FindHeader("ClientIp", "http://www.soapheaders.example/");
                    // ClientIp is optional: when it is missing or empty the call goes on, and
                    // because it is the last header, returning here skips nothing else.
                    if (indexExtClientIp < 0) return null;
                    string clientIp = request.Headers.GetHeader<string>(indexExtClientIp);
                    if (string.IsNullOrEmpty(clientIp)) return null;

                    // An IP already in the context is kept rather than overwritten.
                    if ((CustomeOperationContext.Current.Items.ContainsKey("ClientIp")) == false)
                        CustomeOperationContext.Current.Items["ClientIp"] = clientIp;
                }
            }
            // No correlation state is passed, since BeforeSendReply does nothing with it.
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        { }
    }
}
