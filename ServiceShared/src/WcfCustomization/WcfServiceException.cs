namespace ServiceShared.WcfCustomization
{
    using System.ServiceModel;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    ///     Service side fault that reaches the client as FaultException of OperationResultInformation,
    ///     the form WcfServiceClientHandleErrorAttribute reads
    /// </summary>
    public class WcfServiceException : FaultException<OperationResultInformation>
    {
        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="operationResultStatus">Operation result</param>
        public WcfServiceException(OperationResultStatus operationResultStatus)
            : this(operationResultStatus, string.Empty)
        {
        }

        /// <summary>
        ///     ctor to create new fault instance
        /// </summary>
        /// <param name="operationResultStatus">Operation result</param>
        /// <param name="errorMessage">Error message</param>
        public WcfServiceException(OperationResultStatus operationResultStatus, string errorMessage)
            : base(CreateOperationResult(operationResultStatus, errorMessage), operationResultStatus.ToString())
        {
        }

        private static OperationResultInformation CreateOperationResult(OperationResultStatus operationResultStatus, string errorMessage)
        {
            var operationResult = new OperationResultInformation();
            operationResult.AddError(operationResultStatus);
            operationResult.ErrorMessage = errorMessage;
            return operationResult;
        }
    }
}
