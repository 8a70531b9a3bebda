namespace ServiceShared.ServiceLayerShared
{
    using System;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// The invalid action exception.
    /// </summary>
    [Serializable]
    public class InvalidActionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidActionException"/> class.
        /// </summary>
        /// <param name="operationResult">
        /// The operation result.
        /// </param>
        private InvalidActionException(OperationResultInformation operationResult)
        {
            this.OperationResult = operationResult;
        }

        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="objectValidationResult">Operation result</param>
        public InvalidActionException(OperationResultStatus objectValidationResult)
            : this(objectValidationResult, string.Empty, string.Empty)
        {
        }

        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="objectValidationResult">Operation result</param>
        /// <param name="errorMessage">Error message</param>
        public InvalidActionException(OperationResultStatus objectValidationResult, string errorMessage)
            : this(objectValidationResult, errorMessage, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidActionException"/> class.
        /// </summary>
        /// <param name="objectValidationResult">
        /// The object validation result.
        /// </param>
        /// <param name="errorMessage">
        /// The error message.
        /// </param>
        /// <param name="objectTypeName">
        /// The object type name.
        /// </param>
        public InvalidActionException(
            OperationResultStatus objectValidationResult,
            string errorMessage,
            string objectTypeName)
        {
            // A single status is wrapped in a fresh result carrying the message and the object
            // name, the same shape the validation exception builds from its array.
            var newOrganizationResult = new OperationResultInformation();
            newOrganizationResult.AddError(objectValidationResult);
            newOrganizationResult.ErrorMessage = errorMessage;
            newOrganizationResult.ObjectTypeName = objectTypeName;

            // The public constructor never completes: it always throws an instance made by the
            // private constructor, so callers get an exception whose OperationResult is already
            // set.
            throw new InvalidActionException(newOrganizationResult);
        }

        /// <summary>
        ///     Gets specified operation result
        /// </summary>
        public OperationResultInformation OperationResult { get; private set; }
    }
}
