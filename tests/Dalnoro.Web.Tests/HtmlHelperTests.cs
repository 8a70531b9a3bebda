using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class HtmlHelperTests
    {
        [Fact]
        public void DateFieldsGetTheDatePickerAndViewOnlyMenusRenderThemDisabled()
        {
            // MVC's metadata cache reads its settings at first use; on Mono that read fails while a
            // request without a web root is current, so it is made before the request starts.
            HttpContext.Current = null;
            ModelMetadataProviders.Current.GetMetadataForType(null, typeof(DeviceReadoutModel));

            var context = new HttpContext(new HttpRequest("", "http://localhost/Device/Readout", ""), new HttpResponse(TextWriter.Null));
            // The helper is given a user through the session, so the context needs an in-process
            // session. Its timeout is 20 minutes.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            // Function 5 may only be viewed and 7 may be edited. MenuCode in the view data selects
            // which one the helper checks.
            context.Session["UserSecurityContextSessionName"] = new UserModel
            {
                AccessDomain = (short)AccessDomainEnumeration.OnlySelf,
                UserFunctions = new System.Collections.Generic.List<UserFunctionModel>
                {
                    new UserFunctionModel { FunctionId = 5, AccessType = (int)UserFunctionAccessTypeEnumeration.View },
                    new UserFunctionModel { FunctionId = 7, AccessType = (int)UserFunctionAccessTypeEnumeration.Edit }
                }
            };
            SecurityContext.IsUserAuthenticated = true;

            var viewData = new ViewDataDictionary<DeviceReadoutModel>(new DeviceReadoutModel { StartDate = "1402/07/01" });
            var viewContext = new ViewContext(new ControllerContext(new HttpContextWrapper(context), new RouteData(), new FakeController()),
                new FakeView(), viewData, new TempDataDictionary(), TextWriter.Null);
            var html = new HtmlHelper<DeviceReadoutModel>(viewContext, new ViewDataContainer { ViewData = viewData });

            // With edit access, the box gets the date picker and keeps the model's Persian date
            // text.
            viewData["MenuCode"] = 7;
            var editable = html.BootstrapTextBoxFor(m => m.StartDate).ToHtmlString();
            Assert.Contains("data-datepicker=\"true\"", editable);
            Assert.Contains("value=\"1402/07/01\"", editable);
            Assert.DoesNotContain("disabled", editable);

            // With the menu switched to a view-only function, the same field renders disabled.
            viewData["MenuCode"] = 5;
            Assert.Contains("disabled=\"disabled\"", html.BootstrapTextBoxFor(m => m.StartDate, true).ToHtmlString());
        }

        /// <summary>
        /// ViewContext requires a controller and a view. These do nothing else.
        /// </summary>
        private class FakeController : Controller { }

        private class ViewDataContainer : IViewDataContainer
        {
            public ViewDataDictionary ViewData { get; set; }
        }

        private class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer) { }
        }
    }
}
