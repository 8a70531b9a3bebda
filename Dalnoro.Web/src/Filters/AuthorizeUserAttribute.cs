using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// Lets an action run only for a signed-in user. When Permissions are given the user must hold
    /// one of those functions (an admin holds all). A function held for viewing only allows GET
    /// requests unless ViewAndEditAreEquals is set, and never a script request when
    /// NeedAjaxWrittenPermission is set. SkipAuthorizeValidation checks sign-in alone.
    /// </summary>
    public class AuthorizeUserAttribute : AuthorizeAttribute
    {
        public int[] Permissions { get; set; }

        public bool ViewAndEditAreEquals { get; set; }

        public bool SkipAuthorizeValidation { get; set; }

        public bool NeedAjaxWrittenPermission { get; set; }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            if (!SecurityContext.IsUserAuthenticated)
                return false;
            if (SkipAuthorizeValidation || Permissions == null || Permissions.Length == 0 || SecurityContext.IsAdmin)
                return true;

            var functions = (SecurityContext.CurrentUser.UserFunctions ?? new System.Collections.Generic.List<Models.UserFunctionModel>())
                .Where(f => Permissions.Contains(f.FunctionId) && f.AccessType != (int)UserFunctionAccessTypeEnumeration.Hidden)
                .ToList();
            if (!functions.Any())
                return false;
            bool needsEdit = (NeedAjaxWrittenPermission && httpContext.Request.IsAjaxRequest())
                || (!ViewAndEditAreEquals && httpContext.Request.HttpMethod != "GET");
            if (!needsEdit)
                return true;
            return functions.Any(f => f.AccessType == (int)UserFunctionAccessTypeEnumeration.Edit);
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            var request = filterContext.HttpContext.Request;
            if (request.IsAjaxRequest())
            {
                filterContext.Result = new JsonHttpStatusResult(new { Message = "خطای دسترسی !", Error = true },
                    SecurityContext.IsUserAuthenticated ? System.Net.HttpStatusCode.Forbidden : System.Net.HttpStatusCode.Unauthorized)
                {
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            else if (!SecurityContext.IsUserAuthenticated)
                filterContext.Result = new RedirectResult("~/Account/Login");
            else
                filterContext.Result = new RedirectResult("~/Page/AccessDenied");
        }
    }
}
