/*
 * Checks a duration string in hours:minutes form with a regular expression and gives the same
 * pattern, with a formatted message, to client-side validation. The message comes from the time
 * resource unless ErrorMessageResourceId is set, and its setter then replaces it.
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
    internal class TimeSpanValidationAttribute : RegularExpressionAttribute, IClientValidatable
    {
        private string errorMessageResourceId;

        /// <summary>
        /// Allows an empty value, or an optional sign, two to five hour digits (Latin or Persian)
        /// or three underscores, a colon, and minutes 00 to 59 or two underscores, with spaces
        /// around each part; "+120:30" passes, while "7:30" fails because it has one hour digit.
        /// </summary>
        public TimeSpanValidationAttribute() : base(@"^$|[-+]?(\s*[0-9۰-۹][0-9۰-۹][0-9۰-۹]?[0-9۰-۹]?[0-9۰-۹]?\s*|_{3}):(\s*[0-5۰-۵][0-9۰-۹]\s*|_{2})")
        {

            if (string.IsNullOrEmpty(this.ErrorMessageResourceId))
                this.ErrorMessage = Dalnoro.Web.Properties.Resources.TimeValidationErrorMessage;
            else
                this.ErrorMessage = ResourcesHelper.GetMessageFromResource(this.ErrorMessageResourceId);
        }
        /// <summary>
        /// It is used for messages of Time character field, number of digit is limited
        /// </summary>
        public int DigitNumber { get; set; }
        public bool RemoveLeftZeroes { get; set; }
        /// <summary>
        /// Is Negative integer allowed in delta time format
        /// </summary>
        public bool NegativeAbility { get; set; }
        public bool ConvertToCurrentCulture { get; set; }
        public bool IsTotalMinutes { get; set; }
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
        /// Null metadata throws ArgumentNullException; the display name fills the placeholder of
        /// the current ErrorMessage, which may come from the resource id.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }

            string displayName = metadata.GetDisplayName();
            string errorMessage = FormatErrorMessage(displayName);
            yield return new ModelClientValidationRegexRule(errorMessage, Pattern);
        }

    }
}
