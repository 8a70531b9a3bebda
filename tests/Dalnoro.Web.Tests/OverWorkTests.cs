using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class OverWorkTests
    {
        private static OverWorkController OverWork(string action) => Routed.Controller(() => new OverWorkController(null, null, null, null, null), action);

        [Fact]
        public void OvertimeLimitsThatFailValidationAreAnsweredWithTheirErrorsAndNotSaved()
        {
            var controller = OverWork("OversLimitationEmployees");
            controller.ModelState.AddModelError("EmployeeOversLimitationForAll.MaxDayOverFormatted", "The duration is not valid.");

            var result = controller.OversLimitationEmployees(new OversLimitationEmployeesManagementModel
            {
                EmployeeOversLimitationForAll = new EmployeeOversLimitationModel(),
                ChangedDataInJsonFormat = "[{\"EmpNo\":7,\"MaxDayOverFormatted\":\"02:30\"}]"
            }, null).Result;

            var error = Assert.Single(Assert.IsType<List<ModelError>>(Assert.IsType<JsonResult>(result).Data));
            Assert.Equal("The duration is not valid.", error.ErrorMessage);
        }
    }
}
