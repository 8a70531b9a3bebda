namespace ServiceShared.WebApi
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.WcfCustomization;

    /// <summary>
    ///     Service fault raised when a call's shared parameters lack a required value
    /// </summary>
    public class WelraLorServiceFaultCustomException : WcfServiceException
    {
        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="operationResultStatus">Operation result</param>
        public WelraLorServiceFaultCustomException(OperationResultStatus operationResultStatus)
            : base(operationResultStatus)
        {
        }
    }
}
