/*
 * An attribute that checks an int duration property against a minimum and a maximum fixed where
 * the attribute is declared. The constructors store both bounds. They reject a bound whose
 * hour-and-minute split has a positive minute part together with a negative hour part. IsValid
 * reads the property by reflection and tests it with DalnoroMethods.IsInRange. On failure it calls
 * GenerateErrorMessage, which fills the base class's FormatedErrorMessage for GetErrorMessage. The
 * attribute instance keeps that text between calls, so read it right after IsValid returns false.
 */
using System;
using System.Globalization;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.CustomValidation
{
    public class HourMinuteDurationRangeValidatorAttribute : ObjectValidationAttribute
    {
        private readonly int _minValue;
        private readonly int _maxValue;

        /// <summary>
        /// This constructor loads the message template from a static resource property through the
        /// base constructor; its bound checks are the same as the other constructor's.
        /// </summary>
        public HourMinuteDurationRangeValidatorAttribute(int minValue, int maxValue, OperationResultStatus operationResultStatusName, Type errorResourceType, string errorResourceName)
            : base(errorResourceType, errorResourceName, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;

            int[] minDuration = TimeSpanMethods.SplitInMinuteAndHour(minValue);
            int[] maxDuration = TimeSpanMethods.SplitInMinuteAndHour(maxValue);

            // A bound is rejected only when both conditions hold, so a bound whose minute slot is
            // 0 passes whatever its hour slot holds.
            if (minDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] > 0)
            {
                if (minDuration[TimeSpanMethods.HOUR_VALUE_INDEX] < 0)
                {
                    throw new ArgumentException(ErrorMessages.minSaatValue, "minValue");
                }
            }
            if (maxDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] > 0 &&
                maxDuration[TimeSpanMethods.HOUR_VALUE_INDEX] < 0)
            {
                throw new ArgumentException(ErrorMessages.minSaatValue, "maxValue");
            }
        }

        /// <summary>
        /// This constructor takes the message template directly instead of from a resource.
        /// </summary>
        public HourMinuteDurationRangeValidatorAttribute(int minValue, int maxValue, OperationResultStatus operationResultStatusName, string errorMessage)
            : base(errorMessage, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;

            int[] minDuration = TimeSpanMethods.SplitInMinuteAndHour(minValue);
            int[] maxDuration = TimeSpanMethods.SplitInMinuteAndHour(maxValue);

            if (minDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] > 0)
            {
                if (minDuration[TimeSpanMethods.HOUR_VALUE_INDEX] < 0)
                {
                    throw new ArgumentException(ErrorMessages.minSaatValue, "minValue");
                }
            }
            if (maxDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] > 0 &&
                maxDuration[TimeSpanMethods.HOUR_VALUE_INDEX] < 0)
            {
                throw new ArgumentException(ErrorMessages.minSaatValue, "maxValue");
            }
        }

        /// <summary>
        /// A missing object or property throws through GetDataAccessObjectException instead of
        /// returning false.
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

            // The unboxing cast needs the property to hold an int or an int?; a value of any other
            // type, a long for example, throws InvalidCastException.
            int? value = (int?)propertyToValidate.GetValue(mainObject);

            // A null value skips the range test, so result stays true and an empty property always
            // passes.
            if (value.HasValue)
            {
                result = DalnoroMethods.IsInRange(value.Value, _minValue, _maxValue);
            }

            if (!result)
            {
                // value.Value cannot fail here, because result can only become false after
                // HasValue was true.
                GenerateErrorMessage(propertyToValidate.Name, value.Value);
            }

            return result;
        }

        /// <summary>
        /// Fills {0} with the property name and {1}, {2} and {3} with the minimum, the maximum and
        /// the actual value, each rendered by TimeSpanTimestampToString. When
        /// IsValidationResourceSetted rejects the template, FormatedErrorMessage keeps what it held
        /// before.
        /// </summary>
        private void GenerateErrorMessage(string displayName, int noteInByte)
        {
            if (DataAccessLayerAssetsMethods.IsValidationResourceSetted(ErrorMessage))
            {
                FormatedErrorMessage = string.Format(CultureInfo.CurrentUICulture,
                                             ErrorMessage,
                                             displayName,
                                             TimeSpanMethods.TimeSpanTimestampToString(_minValue),
                                             TimeSpanMethods.TimeSpanTimestampToString(_maxValue),
                                             TimeSpanMethods.TimeSpanTimestampToString(noteInByte));
            }
        }
    }
}
