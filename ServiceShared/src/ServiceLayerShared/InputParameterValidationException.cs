namespace ServiceShared.ServiceLayerShared
{
    using System;

    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    ///     Input parameter validation exception
    /// </summary>
    [Serializable]
    public class InputParameterValidationException : Exception
    {
        /// <summary>
        ///     ctor to create new exception instance
        /// </summary>
        /// <param name="operationResult">Operation Result</param>
        private InputParameterValidationException(OperationResultInformation operationResult)
        {
            this.OperationResult = operationResult;
        }

        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="objectValidationResults">Operation result</param>
        public InputParameterValidationException(params OperationResultStatus[] objectValidationResults)
            : this(objectValidationResults, string.Empty, string.Empty)
        {
        }

        /// <summary>
        ///     ctor wrapper for a single status and its message
        /// </summary>
        public InputParameterValidationException(OperationResultStatus objectValidationResult, string errorMessage)
            : this(new[] { objectValidationResult }, errorMessage, string.Empty)
        {
        }

        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="objectValidationResults">Operation result</param>
        /// <param name="errorMessage">Error message</param>
        public InputParameterValidationException(
            OperationResultStatus[] objectValidationResults, 
            string errorMessage)
            : this(objectValidationResults, errorMessage, string.Empty)
        {
        }

        /// <summary>
        ///     ctor wrapper
        /// </summary>
        /// <param name="objectValidationResult">Operation result</param>
        /// <param name="errorMessage">Error message</param>
        /// <param name="objectTypeName">Object type</param>
        public InputParameterValidationException(
            OperationResultStatus[] objectValidationResult, 
            string errorMessage, 
            string objectTypeName)
        {
            // Check required input parameters

            if (CollectionHelper.IsCollectionNullOrEmpty(objectValidationResult))
            {
                // With a null or empty array nothing is thrown; the object built here is left with
                // a null OperationResult, and Message, StatusMessage, ErrorMessage and ToString
                // would then dereference null.
                return;
            }

            // Every status in the array is copied into one fresh result, so the thrown exception
            // reports all validation failures together, not just the first.
            var newOrganizationResult = new OperationResultInformation();

            foreach (var orginalOperationResultStatus in objectValidationResult)
            {
                newOrganizationResult.AddError(orginalOperationResultStatus);
            }

            newOrganizationResult.ErrorMessage = errorMessage;
            newOrganizationResult.ObjectTypeName = objectTypeName;

            // The public constructor throws a second instance built through the private
            // constructor, so no public constructor ever completes; it exists to raise the
            // exception that carries the combined result.
            var exc = new InputParameterValidationException(newOrganizationResult);
            // Debug.WriteLine(message, category) takes the category second, so "Error handler" is
            // the written text and the status message is the category.
            System.Diagnostics.Debug.WriteLine("Error handler", newOrganizationResult.GetStatusMessage());
            throw exc;
        }

        /// <summary>
        ///     Gets specified operation result
        /// </summary>
        public OperationResultInformation OperationResult { get; private set; }

        /// <summary>
        ///     Error Message
        /// </summary>
        public string ErrorMessage
        {
            // ErrorMessage is the text passed as errorMessage; the other message members all
            // return the status text.
            get { return this.OperationResult.ErrorMessage; }
        }

        /// <summary>
        ///     Status Message
        /// </summary>
        public string StatusMessage
        {
            get { return this.OperationResult.GetStatusMessage(); }
        }

        /// <summary>
        ///     Full Message
        /// </summary>
        public string FullMessage
        {
            // FullMessage currently returns the same status text as StatusMessage and Message.
            get { return this.OperationResult.GetStatusMessage(); }
        }

        /// <summary>
        ///     The error message
        /// </summary>
        public override string Message
        {
            get { return this.OperationResult.GetStatusMessage(); }
        }

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            return this.OperationResult.GetStatusMessage();
        }
    }
}
