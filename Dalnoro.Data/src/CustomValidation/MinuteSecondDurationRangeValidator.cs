/*
 * Checks an int duration property against fixed bounds split into minute and second parts, on the
 * same pattern as the hour-and-minute validator. The constructors store the bounds and reject a
 * bound whose split has a positive second part and a negative minute part. IsValid reads the
 * property by reflection and tests it with DalnoroMethods.IsInRange. On failure it fills the base
 * class's FormatedErrorMessage, which stays on the instance until the next failure overwrites it.
 */
using System;
using System.Globalization;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.CustomValidation
{
    /// <summary>
    /// The class name has no Attribute suffix, so it must be written out in full when it is
    /// applied.
    /// </summary>
    public class MinuteSecondDurationRangeValidator : ObjectValidationAttribute
    {
        private readonly int _minValue;
        private readonly int _maxValue;

        /// <summary>
        /// This constructor reads the template from a static resource property through the base
        /// constructor.
        /// </summary>
        public MinuteSecondDurationRangeValidator(int minValue, int maxValue, OperationResultStatus operationResultStatusName, Type errorResourceType, string errorResourceName)
            : base(errorResourceType, errorResourceName, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;

            int[] minDuration = TimeSpanMethods.SplitInMinuteAndSecond(minValue);
            int[] maxDuration = TimeSpanMethods.SplitInMinuteAndSecond(maxValue);

            // SplitInMinuteAndSecond is read through its SECOND_VALUE_INDEX and MINUTE_VALUE_INDEX
            // slots. A bound with a second slot of 0 passes whatever its minute slot holds.
            if (minDuration[TimeSpanMethods.SECOND_VALUE_INDEX] > 0)
            {
                if (minDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] < 0)
                {
                    throw new ArgumentException(ErrorMessages.minSaatValue, "minValue");
                }
            }
            if (maxDuration[TimeSpanMethods.SECOND_VALUE_INDEX] > 0 &&
                maxDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] < 0)
            {
                throw new ArgumentException(ErrorMessages.minSaatValue, "maxValue");
            }
        }

        /// <summary>
        /// This constructor takes the template string directly; its bound checks match the resource
        /// constructor's.
        /// </summary>
        public MinuteSecondDurationRangeValidator(int minValue, int maxValue, OperationResultStatus operationResultStatusName, string errorMessage)
            : base(errorMessage, operationResultStatusName)
        {
            _minValue = minValue;
            _maxValue = maxValue;

            int[] minDuration = TimeSpanMethods.SplitInMinuteAndSecond(minValue);
            int[] maxDuration = TimeSpanMethods.SplitInMinuteAndSecond(maxValue);

            if (minDuration[TimeSpanMethods.SECOND_VALUE_INDEX] > 0)
            {
                if (minDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] < 0)
                {
                    throw new ArgumentException(ErrorMessages.minSaatValue, "minValue");
                }
            }
            if (maxDuration[TimeSpanMethods.SECOND_VALUE_INDEX] > 0 &&
                maxDuration[TimeSpanMethods.MINUTE_VALUE_INDEX] < 0)
            {
                throw new ArgumentException(ErrorMessages.minSaatValue, "maxValue");
            }
        }

        /// <summary>
        /// A null object or property throws a data-access exception instead of returning false.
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

            // Only a boxed int or a null unboxes to int?; any other property type throws
            // InvalidCastException here.
            int? value = (int?)propertyToValidate.GetValue(mainObject);

            // A null value is never range-checked, so it is always valid and produces no message.
            if (value.HasValue)
            {
                result = DalnoroMethods.IsInRange(value.Value, _minValue, _maxValue);
            }

            if (!result)
            {
                // value.Value is safe here, because result turns false only inside the HasValue
                // branch.
                GenerateErrorMessage(propertyToValidate.Name, value.Value);
            }

            return result;
        }

        /// <summary>
        /// The template receives {0} as the property name and {1} to {3} as the minimum, the
        /// maximum and the actual value, all through TimeSpanTimestampToString. A template that
        /// IsValidationResourceSetted rejects leaves the previous message in place.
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
