/*
 * An attribute that fails a numeric property whose value, taken as a long, lies outside bounds
 * fixed at declaration, and formats the message that the base class returns. Unlike the duration
 * validators, its constructors do not check the bounds, and the message shows them as plain
 * numbers.
 */
using System;
using System.Globalization;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.CustomValidation
{
    public class NumberRangeValidatorAttribute : ObjectValidationAttribute
    {
        private readonly long _minValue;
        private readonly long _maxValue;

        public NumberRangeValidatorAttribute(long minValue, long maxValue, OperationResultStatus operationResultStatusName, Type errorResourceType, string errorResourceName)
            : base(errorResourceType, errorResourceName, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;
        }


        public NumberRangeValidatorAttribute(long minValue, long maxValue, OperationResultStatus operationResultStatusName, string errorMessage)
            : base(errorMessage, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;
        }

        /// <summary>
        /// A null object or property throws instead of returning false.
        /// </summary>
        public override bool IsValid(object mainObject, PropertyInfo propertyToValidate)
        {
            bool result = true;
            if (mainObject == null)
            {
                throw DataAccessLayerAssetsMethods.GetDataAccessObjectException(OperationResultStatus.ObjectValidationNULL);
            }

            if (propertyToValidate == null)
            {
                throw DataAccessLayerAssetsMethods.GetDataAccessObjectException(OperationResultStatus.ValidationAttributeNotApplicable);
            }

            // NumericMethods.ToNullable<long> yields a long?, so a null property value stays null
            // rather than failing.
            long? value = NumericMethods.ToNullable<long>(propertyToValidate.GetValue(mainObject));

            // Both bounds are inclusive: with bounds 1 and 10, the values 1 and 10 pass, 12 fails
            // because 12 > 10, and null passes.
            if (value.HasValue && (value < _minValue || value > _maxValue))
            {
                result = false;
            }

            if (!result)
            {
                // value.Value is safe here, because result becomes false only when HasValue was
                // true.
                GenerateErrorMessage(propertyToValidate.Name, value.Value);
            }

            return result;
        }

        /// <summary>
        /// For a failing 12 with bounds 1 and 10, the template gets {0} = the property name, {1} =
        /// 1, {2} = 10 and {3} = 12, formatted with the current UI culture. Nothing is set when
        /// IsValidationResourceSetted rejects the template.
        /// </summary>
        private void GenerateErrorMessage(string displayName, long dateNumber)
        {
            if (DataAccessLayerAssetsMethods.IsValidationResourceSetted(ErrorMessage))
            {
                FormatedErrorMessage = string.Format(CultureInfo.CurrentUICulture,
                                             ErrorMessage,
                                             displayName,
                                             _minValue,
                                             _maxValue,
                                             dateNumber);
            }
        }
    }
}
