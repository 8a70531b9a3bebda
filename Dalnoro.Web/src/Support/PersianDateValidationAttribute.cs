/*
 * Validates a Persian calendar date string, with an optional time, against one regular expression.
 * The same Pattern is sent to client-side validation. The error message comes from the default
 * resource or from a resource id, and the client rule fills it with the property's display name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.Web;
using Dalnoro.Web.Models;

namespace Support
{
    internal class PersianDateValidationAttribute : RegularExpressionAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        /// <summary>
        /// Accepts an empty value, or a 13xx/14xx year, month and day in Latin or Persian digits,
        /// with underscores standing for blank positions, such as "1402/07/15 08:30:00"; the time
        /// part is optional.
        /// </summary>
        public PersianDateValidationAttribute() : base(@"^$|\s*([۱1][34۳۴][0-9۰-۹]{2}|_{4})/([۰0][0-9۰-۹]|[۱1][012۰۱۲]|_{2})/([01۰۱][0-9۰-۹]|[12۱۲][0-9۰-۹]|[3۳][01۰۱]|_{2})(\s+([01۰۱][0-9۰-۹]|[2۲][0-4۰-۴]|_{2}):([0-5۰-۵][0-9۰-۹]|_{2}):([0-5۰-۵][0-9۰-۹]|_{2}))?\s*")
        {
            if (string.IsNullOrEmpty(this.ErrorMessageResourceId))
                this.ErrorMessage = Dalnoro.Web.Properties.Resources.PersianDateValidationErrorMessage;
            else
                this.ErrorMessage = ResourcesHelper.GetMessageFromResource(this.ErrorMessageResourceId);
        }
        public string SourcePropertyName { get; set; }
        public string ErrorMessageResourceId
        {
            get { return errorMessageResourceId; }
            // Named attribute arguments are assigned after the constructor runs, so this setter is
            // where a configured resource id replaces the default message.
            set
            {
                errorMessageResourceId = value;
                if (!string.IsNullOrEmpty(value))
                    this.ErrorMessage = ResourcesHelper.GetMessageFromResource(value);
            }
        }
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");

            string displayName = metadata.GetDisplayName();
            string errorMessage = FormatErrorMessage(displayName);
            yield return new ModelClientValidationRegexRule(errorMessage, Pattern);
        }
    }
}
