/*
 * Checks that requests to operations marked with ApplicationRequiredAttribute come from an active
 * application, and records that application and the caller's IP for the rest of the call. The
 * attribute, applied as an operation behavior, adds one ApplicationMessageInspector to the
 * endpoint's dispatch runtime. That inspector then sees every incoming message and uses reflection
 * to find the target method from the action. Messages for unmarked or unresolvable operations pass
 * unchecked. A missing ApplicationType header or an inactive application throws DalnoroException
 * before the operation runs.
 */
namespace ServiceShared.WcfCustomization
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Reflection;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class ApplicationMessageInspector : IDispatchMessageInspector
    {
        public ApplicationMessageInspector()
        {

        }

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request,
            System.ServiceModel.IClientChannel channel,
            System.ServiceModel.InstanceContext instanceContext)
        {
            // The operation is the one the message's own action dispatches to: the last part of
            // that action names it, as it does in the Action header the client copies from it.
            string action = request.Headers.Action;
            if (action != null)
                action = action.Substring(action.LastIndexOf('/') + 1);
            if (string.IsNullOrEmpty(action))
                return null;


            // Passing only a name makes GetMethod search public methods of the instance's concrete
            // type, and a null result leaves the message unchecked.
            var method = instanceContext.GetServiceInstance().GetType().GetMethod(action);

            if (method == null)
                return null;

            var attributes = method.GetCustomAttributes(true);

            foreach (var attribute in attributes)
            {
                if (!(attribute is ApplicationRequiredAttribute))
                    continue;

                int headerIndex = request.Headers.FindHeader("ApplicationType", "http://www.headers.example/");
                if (headerIndex < 0)
                    throw new DalnoroException(OperationResultStatus.BadRequest,
                        "Action address: " + method.GetType() + '/' + method.Name);

                var originApp = request.Headers.GetHeader<ApplicationEnum?>(headerIndex);
                // A header whose value is null counts as access denied, just like an application
                // that is not Active.
                if (!originApp.HasValue || ApplicationAccess.GetApplicationStatus(originApp.Value) != ApplicationStatus.Active)
                    throw new DalnoroException(OperationResultStatus.AccessDenied,
                        "Action address: " + method.GetType() + '/' + method.Name);

                // Stored under this key so that GetCurrentCallSharedParameter can copy it into
                // SharedParameters.ApplicationType later in the same call.
                CustomeOperationContext.Current.Items["ApplicationType"] = originApp.Value;

                // ClientIp is optional, so a missing or empty header just ends the loop without an
                // error.
                headerIndex = request.Headers.FindHeader("ClientIp", "http://www.headers.example/");

                if (headerIndex < 0)
                    break;

                var clientIp = request.Headers.GetHeader<string>(headerIndex);

                if (string.IsNullOrEmpty(clientIp))
                    break;

                // A ClientIp already stored for this call is kept rather than overwritten.
                if (!CustomeOperationContext.Current.Items.ContainsKey("ClientIp"))
                    CustomeOperationContext.Current.Items["ClientIp"] = clientIp;
            }
            // No correlation state is needed, so BeforeSendReply receives null and leaves the
            // reply untouched.
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {

        }
    }

    public partial class ApplicationRequiredAttribute : System.Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription,
            BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription,
            ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription,
            DispatchOperation dispatchOperation)
        {
            // Parent is the dispatch runtime shared by every operation on the endpoint, so this
            // check keeps a second inspector from being added when several operations carry the
            // attribute.
            var inspectors = dispatchOperation.Parent.MessageInspectors;
            if (!inspectors.OfType<ApplicationMessageInspector>().Any())
                inspectors.Add(new ApplicationMessageInspector());
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
