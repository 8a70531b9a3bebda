using Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;

namespace Dalnoro.Web
{
    public static partial class MyHtmlHelpers
    {
        /// <summary>
        /// The unobtrusive validation attributes (data-val-*) of the expression's property, for
        /// inputs the helpers build themselves.
        /// </summary>
        private static Dictionary<string, object> GetValidationAttributes<TModel, TProperty>(Expression<Func<TModel, TProperty>> expression)
        {
            var attributes = new Dictionary<string, object>();
            // Only a plain member access such as m => m.Name gives a property. Any other body,
            // including a conversion wrapped around the member, yields no attributes.
            var member = expression.Body as MemberExpression;
            if (member == null)
                return attributes;
            // Metadata is looked up by declaring type and member name with no model instance, and
            // the validators get an empty ControllerContext.
            var metadata = ModelMetadataProviders.Current.GetMetadataForProperty(null, member.Member.DeclaringType, member.Member.Name);
            var rules = ModelValidatorProviders.Providers.GetValidators(metadata, new ControllerContext())
                .SelectMany(validator => validator.GetClientValidationRules());
            UnobtrusiveValidationAttributesGenerator.GetValidationAttributes(rules, attributes);
            return attributes;
        }

        private static void CallValidatorOnProperty<TModel, TProperty>(Expression<Func<TModel, TProperty>> expression, TagBuilder inputBuilder)
        {
            inputBuilder.MergeAttributes(GetValidationAttributes(expression));
        }

        private static void CallValidatorOnProperty<TModel, TProperty>(Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes)
        {
            // Attributes the caller already set take precedence over the generated ones.
            foreach (var attribute in GetValidationAttributes(expression))
                if (!htmlAttributes.ContainsKey(attribute.Key))
                    htmlAttributes.Add(attribute.Key, attribute.Value);
        }

        /// <summary>
        /// A field of a menu the user may only view is rendered disabled.
        /// </summary>
        private static void CheckTextBoxDisabling(HtmlHelper htmlHelper, IDictionary<string, object> htmlAttributes, object menuCode)
        {
            // Only an int menu code is checked; null or any other type leaves the field enabled.
            if (menuCode is int code && !SecurityContext.HasAnyWritingPermission(code))
                htmlAttributes["disabled"] = "disabled";
        }

        /// <summary>
        /// Read-only, and the client picker that the property's format asks for: a time, a
        /// duration or a Persian date, as the BootstrapTimeTextBox and BootstrapDateTextBox helpers
        /// set them.
        /// </summary>
        private static void BootstrapHtmlAttributes<TModel, TValue>(Expression<Func<TModel, TValue>> expression, bool readOnly, IDictionary<string, object> htmlAttributes)
        {
            if (readOnly)
                htmlAttributes["readonly"] = "readonly";
            var property = (expression.Body as MemberExpression)?.Member;
            if (property == null)
                return;
            // Only the first matching format attribute applies, tested in this order: time,
            // duration, Persian date.
            if (property.GetCustomAttribute<TimeValidationAttribute>() != null)
                htmlAttributes["data-timepicker"] = "true";
            else if (property.GetCustomAttribute<TimeSpanValidationAttribute>() != null)
                htmlAttributes["data-timedurationpicker"] = "true";
            else if (property.GetCustomAttribute<PersianDateValidationAttribute>() != null)
            {
                // Caps what can be typed into the date box at ten characters.
                htmlAttributes["maxlength"] = "10";
                htmlAttributes["data-datepicker"] = "true";
            }
        }
    }
}
