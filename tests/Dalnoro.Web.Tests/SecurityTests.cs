using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class SecurityTests
    {
        /// <summary>A request of the running site with an empty session, as HttpContext.Current.</summary>
        private static void StartRequest(string query = "")
        {
            // The query string is where the tests pass X-Requested-With, which is enough for the
            // request to count as a script request.
            var context = new HttpContext(new HttpRequest("", "http://localhost/Page/AccessDenied", query), new HttpResponse(TextWriter.Null));
            // A writable, empty, in-process session, since SignIn stores the user in it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // SecurityContext reads the current context, so each call replaces the request and
            // session of the one before.
            HttpContext.Current = context;
        }

        private static void SignIn(AccessDomainEnumeration domain, params UserFunctionModel[] functions)
        {
            // This session key must be the one SecurityContext reads the user from.
            HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel
            {
                AccessDomain = (short)domain,
                UserFunctions = new List<UserFunctionModel>(functions)
            };
            SecurityContext.IsUserAuthenticated = true;
        }

        [Fact]
        public void MenusHiddenOrOnlyViewedGiveNoWritingPermissionButAnAdminHoldsAll()
        {
            StartRequest();
            // With no user in the session, no permission is held.
            Assert.False(SecurityContext.HasAnyPermission(5));

            SignIn(AccessDomainEnumeration.OnlySelf,
                new UserFunctionModel { FunctionId = 5, AccessType = (int)UserFunctionAccessTypeEnumeration.View },
                new UserFunctionModel { FunctionId = 6, AccessType = (int)UserFunctionAccessTypeEnumeration.Hidden },
                new UserFunctionModel { FunctionId = 7, AccessType = (int)UserFunctionAccessTypeEnumeration.Edit });
            Assert.True(SecurityContext.IsOnlySelf);
            Assert.False(SecurityContext.IsAdmin);
            // Any one match is enough: 4 is unknown, but 5 can be viewed.
            Assert.True(SecurityContext.HasAnyPermission(4, 5));
            // A Hidden function counts as no permission at all.
            Assert.False(SecurityContext.HasAnyPermission(6));
            Assert.False(SecurityContext.HasAnyWritingPermission(5));
            // View alone gives no writing; Edit on 7 does.
            Assert.True(SecurityContext.HasAnyWritingPermission(5, 7));

            SignIn(AccessDomainEnumeration.Admin);
            Assert.True(SecurityContext.IsAdmin);
            Assert.False(SecurityContext.IsOnlySelf);
            // An admin has no listed functions yet still writes to function 6, which was hidden
            // before.
            Assert.True(SecurityContext.HasAnyWritingPermission(6));
        }

        [Fact]
        public void ServiceErrorsGoToModelStateForScriptsAndToTempDataForPages()
        {
            var error = new DalnoroWebException { ExceptionMessages = new List<string> { "first", "second" } };

            StartRequest("X-Requested-With=XMLHttpRequest");
            var modelState = new ModelStateDictionary();
            var tempData = new TempDataDictionary();
            WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(error, modelState, tempData);
            // For a script request the messages are joined with NewLine into one error under the
            // empty key.
            Assert.Equal("first" + System.Environment.NewLine + "second", Assert.Single(modelState[""].Errors).ErrorMessage);
            Assert.Null(tempData["ErrorMessage"]);

            StartRequest();
            modelState = new ModelStateDictionary();
            WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(error, modelState, tempData);
            Assert.True(modelState.IsValid);
            // For a page, model state is left alone and the messages are joined with "<br />". The
            // same tempData held nothing after the script run.
            Assert.Equal("first<br />second", tempData["ErrorMessage"]);
            // The JSON form uses "<br />" as well.
            Assert.Equal("first<br />second", WebExceptionHelper.GetModelErrorOfExceptionForJson(error).ErrorMessage);
        }
    }
}
