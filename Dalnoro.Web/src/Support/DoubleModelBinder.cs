/*
 * A model binder that parses the named request value as a double under the invariant culture, with
 * commas and slashes read as decimal points.
 */
using System;
using System.Globalization;
using System.Web.Mvc;

namespace Support
{
    internal class DoubleModelBinder : IModelBinder
    {
        public DoubleModelBinder()
        {
        }

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var value = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

            // Missing or empty input binds as double zero, so callers get 0.0
            // boxed.
            if (string.IsNullOrEmpty(value?.AttemptedValue))
            {
                return 0d;
            }
            ModelState modelState = new ModelState { Value = value };
            object actualValue = null;
            try
            {
                // For example, "3,5" and "3/5" both become 3.5, but "1,234.5" becomes "1.234.5"
                // and fails.
                actualValue = Convert.ToDouble(value.AttemptedValue.Replace(",", ".").Replace("/", "."), CultureInfo.InvariantCulture);
            }
            catch (FormatException e)
            {
                // On a format error, the exception is recorded in model state and null is
                // returned.
                modelState.Errors.Add(e);
            }


            bindingContext.ModelState.Add(bindingContext.ModelName, modelState);
            return actualValue;
        }
    }
}
