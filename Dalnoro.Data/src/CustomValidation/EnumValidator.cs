/*
 * Validation attribute that passes when a property's value is null or a defined member of the
 * given enum type. Failures are also written to the validation log when a logger key is set.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Reflection;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Data.CustomValidation
{
    public class EnumValidator : ObjectValidationAttribute
    {
        private readonly Type _typeOfEnum;

        /// <summary>
        /// Reads the message from a resource type and name; the other constructor takes literal
        /// text.
        /// </summary>
        public EnumValidator(Type typeOfEnum, OperationResultStatus operationResultStatusName, Type errorResourceType,
            string errorResourceName)
            : base(errorResourceType, errorResourceName, operationResultStatusName)
        {
            _typeOfEnum = typeOfEnum;
        }

        public EnumValidator(Type typeOfEnum, OperationResultStatus operationResultStatusName, string errorMessage)
            : base(errorMessage, operationResultStatusName)
        {
            _typeOfEnum = typeOfEnum;
        }

        public override bool IsValid(object mainObject, PropertyInfo propertyToValidate)
        {
            var isValid = true;

            if (mainObject == null) throw new InputParameterValidationException(OperationResultStatus.FailedSystemError);

            if (propertyToValidate == null) throw new InputParameterValidationException(OperationResultStatus.FailedSystemError);

            var currentValue = propertyToValidate.GetValue(mainObject);

            // Null counts as valid. Enum.IsDefined accepts the enum itself, its underlying integer
            // or a name string, so for members 1 and 2 an int 3 fails; other value types throw
            // ArgumentException.
            if (currentValue != null)
            {
                isValid = Enum.IsDefined(_typeOfEnum, propertyToValidate.GetValue(mainObject));
            }


            if (!isValid)
            {
                AssignValidationLoggerInfo(propertyToValidate.Name, currentValue);
            }
            return isValid;
        }

        /// <summary>
        /// Acts only when ValidationLogger is set, using it as the message key with the property
        /// name and failing value as the two parameters.
        /// </summary>
        private void AssignValidationLoggerInfo(string propertyName, Object propertyValue)
        {
            if (ValidationLogger != null)
            {
                var culture = CustomValidators.GetValidationLoggerCulture;
                var key = ValidationLogger;
                var parameters = new object[2];
                parameters[0] = propertyName;
                parameters[1] = propertyValue;

                LogValidationMessage(CustomValidators.GetValidationLogMessage(culture, key, parameters));
            }
        }
    }
}
