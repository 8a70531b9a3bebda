using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ServiceShared.WcfCustomization
{
    /// <summary>
    /// Check if we do not have Null &amp; empty string in request body (only text based request body)
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public partial class PersianTextRequiredAttribute : Attribute, IOperationBehavior
    {
        #region IOperationBehavior
        /// <summary>
        /// A marker only: these members are empty, and the request inspector finds this attribute
        /// through reflection.
        /// </summary>
        public void AddBindingParameters(OperationDescription operationDescription,
            BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        #endregion
    }
}
