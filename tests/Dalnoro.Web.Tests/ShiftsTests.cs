using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class ShiftsTests
    {
        /// <summary>The controller the site routes ~/Shifts/{action} to, in the routed request.</summary>
        private static ShiftsController Shifts(string action)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/Shifts/" + action, "POST"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("Shifts", requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/Shifts/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // The action asked here reads no service, so none is given.
            var controller = new ShiftsController(null, null, null, null, null, null, null);
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        [Fact]
        public void ANewShiftPartComesWithItsSliderOfTenMinuteStepsAndTheTimeBetweenItsEnds()
        {
            var result = Shifts("GetNewShiftPartModel").GetNewShiftPartModel("08:00", "17:00", 0).Result;
            var part = Assert.IsType<ShiftPartModel>(result.Data);

            var steps = part.RangeSliderModel.Values.Split(',');
            Assert.Equal(steps.Length - 1, part.RangeSliderModel.Max);
            Assert.Equal(part.RangeSliderModel.Max, part.RangeSliderModel.To);
            Assert.True(steps.Length > 1);
            for (var i = 1; i < steps.Length; i++)
                Assert.Equal(10, (System.TimeSpan.Parse(steps[i]) - System.TimeSpan.Parse(steps[i - 1])).TotalMinutes);
            Assert.Equal("double", part.RangeSliderModel.TypeValue);

            var length = System.TimeSpan.Parse(part.EndTimeFormatted) - System.TimeSpan.Parse(part.StartTimeFormatted);
            Assert.Equal(string.Format("{0:000}:{1:00}", (int)length.TotalHours, length.Minutes), part.ShiftPartTime);
        }
    }
}
