using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class GroupsTests
    {
        /// <summary>
        /// Every service is null, so the invalid model has to be answered before any service is
        /// used.
        /// </summary>
        private static GroupsController Groups(string action) => Routed.Controller(() => new GroupsController(null, null, null, null, null, null), action);

        [Fact]
        public void AGroupWhosePostedFieldsFailValidationIsAnsweredWithTheirErrorsAndNotSaved()
        {
            var controller = Groups("Save");
            // Calling Save directly runs no model binding, so the failing field is added by hand.
            controller.ModelState.AddModelError("Group.Title", "The title is required.");

            var result = controller.Save(new GroupsManagementModel { Group = new GroupModel { IsNewForm = true, Grp_No = 5 } }).Result;

            var error = Assert.Single(Assert.IsType<List<ModelError>>(result.Data));
            Assert.Equal("The title is required.", error.ErrorMessage);
        }
    }
}
