using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Dalnoro.Web;

namespace Support
{
    /// <summary>
    /// این کلاس که از کلاس StringLengthAttribute ارث بری می کند امکان ایجاد پیغام خطا سفارشی به وسیله فایل ریسورس را فراهم می کند
    /// </summary>
    internal class ClientStringLengthAttribute : StringLengthAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        /// <summary>
        /// Only the maximum goes to the base constructor, so MinimumLength is set right after it.
        /// Both bounds reach the server check and the browser rule.
        /// </summary>
        public ClientStringLengthAttribute(int minimumLength, int maximumLength) : base(maximumLength)
        {
            MinimumLength = minimumLength;
            // Named arguments such as ErrorMessageResourceId are applied after the constructor
            // finishes. The default resource message is set here, and the property setter replaces
            // it later.
            if (string.IsNullOrEmpty(ErrorMessageResourceId))
                ErrorMessage = Dalnoro.Web.Properties.Resources.StringLengthValidationErrorMessage;
            else
                ErrorMessage = ResourcesHelper.GetMessageFromResource(ErrorMessageResourceId);
        }
        /// <summary>
        /// شناسه منبع در فایل ریسورس
        /// </summary>
        public string ErrorMessageResourceId
        {
            get { return errorMessageResourceId; }
            set
            {
                errorMessageResourceId = value;
                // A null or empty id leaves the current message in place rather than clearing it.
                if (!string.IsNullOrEmpty(value))
                    ErrorMessage = ResourcesHelper.GetMessageFromResource(value);
            }
        }

        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            // The message is formatted with the display name so that browser and server show the
            // same text. For string length, {0} is the name, {1} the maximum and {2} the minimum.
            var message = FormatErrorMessage(metadata.GetDisplayName());
            var rule = new ModelClientValidationStringLengthRule(message, MinimumLength, MaximumLength);
            yield return rule;
        }
    }

    /// <summary>
    /// این کلاس که از کلاس RangeAttribute ارث بری می کند امکان ایجاد پیغام خطا سفارشی به وسیله فایل ریسورس را فراهم می کند
    /// </summary>
    internal class ClientRangeAttribute : RangeAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        public ClientRangeAttribute(double minimum, double maximum) : base(minimum, maximum)
        {
            // Named arguments are applied after this runs, so the setter below is what swaps in a
            // custom message.
            if (string.IsNullOrEmpty(ErrorMessageResourceId))
                ErrorMessage = Dalnoro.Web.Properties.Resources.RangeValidationErrorMessage;
            else
                ErrorMessage = ResourcesHelper.GetMessageFromResource(ErrorMessageResourceId);
        }
        /// <summary>
        /// شناسه منبع در فایل ریسورس
        /// </summary>
        public string ErrorMessageResourceId
        {
            get { return errorMessageResourceId; }
            set
            {
                errorMessageResourceId = value;
                if (!string.IsNullOrEmpty(value))
                    ErrorMessage = ResourcesHelper.GetMessageFromResource(value);
            }
        }

        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var message = FormatErrorMessage(metadata.GetDisplayName());
            // Minimum and Maximum are the doubles given to the constructor, passed on boxed as
            // objects.
            var rule = new ModelClientValidationRangeRule(message, Minimum, Maximum);
            yield return rule;
        }
    }

    /// <summary>
    /// این کلاس که از کلاس RegularExpressionAttribute ارث بری می کند امکان ایجاد پیغام خطا سفارشی به وسیله فایل ریسورس را فراهم می کند
    /// </summary>
    internal class ClientIntegerAttribute : RegularExpressionAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        /// <summary>
        /// The pattern accepts an empty string, or an optional minus followed by digits only. For
        /// example, "-12" and "0" pass, while "+3", "1.5" and " 7" fail.
        /// </summary>
        public ClientIntegerAttribute() : base("^$|^-?\\d+$")
        {
            // Named arguments are applied after this runs, so the setter below is what swaps in a
            // custom message.
            if (string.IsNullOrEmpty(ErrorMessageResourceId))
                ErrorMessage = Dalnoro.Web.Properties.Resources.NumberRequiredValidationErrorMessage;
            else
                ErrorMessage = ResourcesHelper.GetMessageFromResource(ErrorMessageResourceId);
        }
        /// <summary>
        /// شناسه منبع در فایل ریسورس
        /// </summary>
        public string ErrorMessageResourceId
        {
            get { return errorMessageResourceId; }
            set
            {
                errorMessageResourceId = value;
                if (!string.IsNullOrEmpty(value))
                    ErrorMessage = ResourcesHelper.GetMessageFromResource(value);
            }
        }

        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var message = FormatErrorMessage(metadata.GetDisplayName());
            // Pattern is sent unchanged, so the browser applies the same empty-or-integer rule.
            var rule = new ModelClientValidationRegexRule(message, Pattern);
            yield return rule;
        }
    }

    /// <summary>
    /// این کلاس برای تنظیم پیغام های کمکی و بصری هر مشخصه استفاده می شود
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal class SettingMetadataAttribute : Attribute
    {
        /// <summary>
        /// شناسه منبع در فایل ریسورس
        /// </summary>
        public string TitleResourceId { get; set; }

        /// <summary>
        /// شناسه منبع در فایل ریسورس
        /// </summary>
        public string DescriptionResourceId { get; set; }
        /// <summary>
        /// The default is kept as text, unlike the integer warning limits that follow.
        /// </summary>
        public string DefaultValue { get; set; }

        public int MinValueWarning { get; set; }
        public int MaxValueWarning { get; set; }
        public int ValueWarning { get; set; }
    }
}
