namespace ServiceShared.ServiceLayerShared
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.WcfCustomization;

    /// <summary>
    ///     Fault raised by the service layer with the status of the refused operation
    /// </summary>
    public class ServiceLayerException : WcfServiceException
    {
        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="operationResultStatus">Operation result</param>
        public ServiceLayerException(OperationResultStatus operationResultStatus)
            : base(operationResultStatus)
        {
        }
    }
}
