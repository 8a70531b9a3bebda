/*
 * The abstract base for the validation attributes. It resolves the error-message template and the
 * OperationResultStatus to report, and gives subclasses FormatedErrorMessage to fill when IsValid
 * fails. A caller runs IsValid with the owning object and the property, then reads GetErrorMessage
 * and GetOperationResultStatus from the same instance.
 */
using System;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.CustomValidation
{
    /// <summary>
    /// AllowMultiple lets several rules sit on one member, and each instance keeps its own template
    /// and formatted message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public abstract class ObjectValidationAttribute : Attribute
    {
        public abstract bool IsValid(object mainObject, PropertyInfo propertyToValidate);

        protected ObjectValidationAttribute(Type errorResourceType, string errorResourceName, OperationResultStatus operationResultStatusName)
        {
            // The status is set before the early return, so every path records it.
            ErrorResultValue = operationResultStatusName;
            // Without a resource type or name, the template becomes an empty string; a name that
            // matches no public property leaves ErrorMessage null.
            if (errorResourceType == null || string.IsNullOrEmpty(errorResourceName))
            {
                ErrorMessage = string.Empty;
                return;
            }

            PropertyInfo resourcePropertyInfo = errorResourceType.GetProperty(errorResourceName);
            if (resourcePropertyInfo != null)
            {
                // GetValue with a null target works only for a static property; an instance
                // property throws, and a non-string value fails the cast.
                ErrorMessage = (string)resourcePropertyInfo.GetValue(null, null);
            }
        }

        protected ObjectValidationAttribute(string errorMessage, OperationResultStatus operationResultStatusName)
        {
            ErrorMessage = errorMessage;
            ErrorResultValue = operationResultStatusName;
        }

        protected string FormatedErrorMessage
        {
            get;
            set;
        }

        public string ErrorMessage
        {
            get;
            protected set;
        }

        public OperationResultStatus ErrorResultValue
        {
            get;
            protected set;
        }

        public string GetErrorMessage()
        {
            return FormatedErrorMessage;
        }

        public OperationResultStatus GetOperationResultStatus()
        {
            return ErrorResultValue;
        }

        /// <summary>
        /// Key of the message logged when a rule fails; null (the default) logs nothing. Set as a
        /// named argument of the attribute.
        /// </summary>
        public string ValidationLogger { get; set; }

        /// <summary>
        /// Passes the name of the concrete subclass, not of this base class, as the second
        /// argument.
        /// </summary>
        protected void LogValidationMessage(string message)
        {
            LoggingSystem.LogWarning(message, GetType().Name);
        }
    }
}
