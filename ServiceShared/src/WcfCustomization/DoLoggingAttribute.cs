using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WcfCustomization
{
    [AttributeUsage(AttributeTargets.Method)]
    public partial class DoLoggingAttribute : Attribute, IOperationBehavior
    {
        /// <summary>
        /// Master switch for logging on the marked operation; defaults to on.
        /// </summary>
        public bool EnableLogging { get; set; } = true;

        /// <summary>
        /// Every flag defaults to true, so an operation marked with no arguments gets full logging.
        /// </summary>
        public bool LogEverything { get; set; } = true;

        public bool LogRequest { get; set; } = true;

        public bool LogResponse { get; set; } = true;

        public bool LogExecutionTime { get; set; } = true;

        /// <summary>
        /// Left as Unspecified unless the operation sets it.
        /// </summary>
        public ActionTypeEnumeration ActionType { get; set; } = ActionTypeEnumeration.Unspecified;

        public EntityTypeEnumeration EntityType { get; set; } = EntityTypeEnumeration.Unspecified;

        #region IOperationBehavior

        /// <summary>
        /// These interface members are empty because this attribute has no binding, client or
        /// validation work to do.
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
            var inspectors = dispatchOperation.Parent.MessageInspectors;
            if (!inspectors.OfType<DoLoggingMessageInspector>().Any())
                inspectors.Add(new DoLoggingMessageInspector());
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        #endregion
    }
}
