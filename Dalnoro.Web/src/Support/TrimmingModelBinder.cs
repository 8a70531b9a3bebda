/*
 * Binds models with the default binder, but first trims leading and trailing whitespace from each
 * string property; other properties are passed through unchanged.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;

namespace Support
{
    class TrimmingModelBinder : DefaultModelBinder
    {
        protected override void SetProperty(ControllerContext controllerContext, ModelBindingContext bindingContext, PropertyDescriptor propertyDescriptor, object value)
        {
            if (typeof(string) == propertyDescriptor.PropertyType)
            {
                // Convert.ToString turns a null object into an empty string, so a null string
                // value binds as empty.
                string stringValue = (Convert.ToString(value));
                if (string.IsNullOrEmpty(stringValue) == false)
                {
                    stringValue = stringValue.Trim(); // also remove usual space characters.
                }

                value = stringValue;
            }
            base.SetProperty(controllerContext, bindingContext, propertyDescriptor, value);
        }
    }
}
