/*
 * Tests two DeviceController behaviours: that no device list gives an empty employee list, and
 * that six actions refuse a caller who has not signed in. Every constructor argument is null.
 */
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
            // Both null and an empty list are checked; Result blocks on the async action.
            foreach (var devices in new[] { null, new List<int>() })
            {
                var result = Device("DeviceGetAllEmployeeSummaryInfoWithTemplateState")
                    .DeviceGetAllEmployeeSummaryInfoWithTemplateState(devices).Result;
                Assert.Empty(Assert.IsAssignableFrom<IEnumerable<int>>(result.Data));
            }
        }

        [Fact]
        public void DeviceStatisticsAndChangesSendACallerWhoHasNotSignedInToTheLoginPage()
        {
            foreach (var action in new[] { "DeviceGetStatisticsByNumber", "DeviceGetStatistics", "DeleteDevice", "DownloadAndSaveUser", "DeleteUser", "ClearAllUsers" })
            {
                var controller = Routed.Controller(() => new DeviceController(null, null, null, null, null, null), action, "POST");
                // The action's descriptor is found by reflection and each authorization filter on
                // it is run by hand, as MVC would before the action; nobody is signed in here, so
                // the filter's result redirects to the login page.
                var descriptor = new System.Web.Mvc.Async.ReflectedAsyncControllerDescriptor(typeof(DeviceController)).FindAction(controller.ControllerContext, action);
                var context = new AuthorizationContext(controller.ControllerContext, descriptor);
                foreach (var filter in new FilterAttributeFilterProvider().GetFilters(controller.ControllerContext, descriptor))
                    (filter.Instance as IAuthorizationFilter)?.OnAuthorization(context);
                Assert.Equal("~/Account/Login", Assert.IsType<RedirectResult>(context.Result).Url);
            }
        }
    }
}
