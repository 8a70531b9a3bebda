/*
 * Validates a clock time with one regular expression on the server, and through the same Pattern
 * on the client. The message comes from the time resource, or from a resource id given as a named
 * attribute argument.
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
    internal class TimeValidationAttribute : RegularExpressionAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        /// <summary>
        /// Accepts an empty value, an optional leading minus, hours 00 to 23 or two underscores, a
        /// colon with optional spaces, and minutes 00 to 59 or underscores, in Latin or Persian
        /// digits; 24:00 passes only as its own alternative, so 24:30 fails.
        /// </summary>
        public TimeValidationAttribute() : base(@"^$|-?(\s*([۰0](?=[0-9۰-۹])[0-9۰-۹]|[۱1](?=[0-9۰-۹])[0-9۰-۹]|[۲2](?=[0-3۰-۳])[0-3۰-۳]|0{2}|_{2})\s*:\s*([0-5۰-۵][0-9۰-۹]|_{2})\s*)|(24:00)")
        {
            if (string.IsNullOrEmpty(this.ErrorMessageResourceId))
                this.ErrorMessage = Dalnoro.Web.Properties.Resources.TimeValidationErrorMessage;
            else
                this.ErrorMessage = ResourcesHelper.GetMessageFromResource(this.ErrorMessageResourceId);
        }

        public string SourcePropertyName { get; set; }
        public string ErrorMessageResourceId
        {
            get { return errorMessageResourceId; }
            set
            {
                errorMessageResourceId = value;
                if (!string.IsNullOrEmpty(value))
                    this.ErrorMessage = ResourcesHelper.GetMessageFromResource(value);
            }
        }
        /// <summary>
        /// Is Negative integer allowed in delta time format
        /// </summary>
        public bool NegativeAbility { get; set; }
        public bool ConvertToCurrentCulture { get; set; }
        public bool RemoveLeftZeroes { get; set; }
        /// <summary>
        /// Formats the message with the display name before emitting the regex rule; null metadata
        /// throws ArgumentNullException.
        /// </summary>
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
