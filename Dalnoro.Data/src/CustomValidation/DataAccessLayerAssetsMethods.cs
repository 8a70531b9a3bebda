using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Data.CustomValidation
{
    public static class DataAccessLayerAssetsMethods
    {
        /// <summary>
        /// The exception a validator throws when it is used wrongly (no object, no property).
        /// </summary>
        public static Exception GetDataAccessObjectException(OperationResultStatus status)
        {
            return new InputParameterValidationException(status);
        }

        /// <summary>
        /// A rule formats its message only when it was given one.
        /// </summary>
        public static bool IsValidationResourceSetted(string errorMessage)
        {
            return !string.IsNullOrEmpty(errorMessage);
        }
    }
}
