using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class KarkardTests
    {
        [Fact]
        public void AManualWorkEntryThatFailsValidationIsAnsweredWithItsErrorsAndNotSaved()
        {
            // No karkard service is given: a save would fail on it.
            var controller = Routed.Controller(() => new KarkardController(null, null, null, null, null, null), "Manual");
            // A direct call runs no model binding, so the error is added by hand. Saving is never
            // reached.
            controller.ModelState.AddModelError("Handwork.Emp_No", "The employee is required.");

            var result = controller.Manual(new KarkardManualViewModel { Handwork = new HandworkModel() }).Result;

            // The errors are returned as the JSON data, not as a view.
            var error = Assert.Single(Assert.IsType<List<ModelError>>(Assert.IsType<JsonResult>(result).Data));
            Assert.Equal("The employee is required.", error.ErrorMessage);
        }
    }
}
