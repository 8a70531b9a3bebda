using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ServiceShared.WcfCustomization
{
    /// <summary>
    /// Marks an operation whose request must carry the calling application and user headers
    /// (ApplicationType, UserSerial, Username, ClientIp). The readers of those headers are
    /// ApplicationMessageInspector (for ApplicationRequired operations) and UserMessageInspector
    /// (for every operation not marked anonymous), which this mark adds to the dispatcher.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ApplicationAndUserInformationRequiredAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription,
            BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            var inspectors = dispatchOperation.Parent.MessageInspectors;
            if (!inspectors.OfType<UserMessageInspector>().Any())
                inspectors.Add(new UserMessageInspector());
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
