/*
 * Marks a value as required and reports the same rule to client-side validation. The message comes
 * from the named resource, or from the default required-field resource when the id is empty.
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
    internal class RequiredValidationAttribute : RequiredAttribute, IClientValidatable
    {
        public RequiredValidationAttribute(string errorMessageResourceId = "")
        {
            if (string.IsNullOrEmpty(errorMessageResourceId))
                this.ErrorMessage = Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage;
            else
                this.ErrorMessage = ResourcesHelper.GetMessageFromResource(errorMessageResourceId);
        }
        /// <summary>
        /// Fills the message's placeholder with the display name and emits a client required rule;
        /// null metadata throws ArgumentNullException.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");

            string displayName = metadata.GetDisplayName();
            string errorMessage = FormatErrorMessage(displayName);
            yield return new ModelClientValidationRequiredRule(errorMessage);
        }
    }
}
