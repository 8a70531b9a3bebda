namespace ServiceShared.EntityFrameworkBase
{
    using System;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.ServiceLayerShared;

    /// <summary>
    /// Shared helpers of the business objects
    /// </summary>
    public static class UtilityMethods
    {
        /// <summary>
        /// The exception that reports a refused operation with the given status.
        /// </summary>
        public static Exception CreateOperationResultException(OperationResultStatus status)
        {
            return new InvalidActionException(status);
        }
    }
}
