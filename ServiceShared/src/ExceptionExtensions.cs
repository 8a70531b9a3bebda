namespace ServiceShared
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using ServiceShared.ServiceLayerShared;

    public static class ExceptionExtensions
    {
        /// <summary>
        /// The status an exception stands for: the first one that a service-layer exception or a
        /// service fault carries; any other exception is an UnknownError.
        /// </summary>
        public static OperationResultStatus ToOperationResultStatus(this Exception exception)
        {
            var result = (exception as InputParameterValidationException)?.OperationResult
                ?? (exception as InvalidActionException)?.OperationResult
                ?? (exception as FaultException<OperationResultInformation>)?.Detail;

            return result != null && result.Errors.Any() ? result.Errors.First() : OperationResultStatus.UnknownError;
        }
    }
}
