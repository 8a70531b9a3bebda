using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class DeviceTests
    {
        private static DeviceController Device(string action) => Routed.Controller(() => new DeviceController(null, null, null, null, null, null), action, "GET");

        [Fact]
        public void WithNoDeviceChosenTheEmployeesWithTemplatesAreAnEmptyList()
        {
            // The controller has no services, so both null and an empty list must return before
            // any call.
            foreach (var devices in new[] { null, new List<int>() })
            {
                var result = Device("DeviceGetAllEmployeeSummaryInfoWithTemplateState")
                    .DeviceGetAllEmployeeSummaryInfoWithTemplateState(devices).Result;
                Assert.Empty(Assert.IsAssignableFrom<IEnumerable<int>>(result.Data));
            }
        }
    }
}
