using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The argument checks the components call on what their callers hand them.
    /// </summary>
    internal static class ExceptionsHelper
    {
        /// <summary>
        /// Refuses a missing argument (a search with no builder) as UtilityComponent.ValidatePredicate does.
        /// </summary>
        public static void CheckNullObject(this object value)
        {
            if (value == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidRequestParameters);
        }

        public static void ThrowIfNull(string parameterName, object value)
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }
    }
}
