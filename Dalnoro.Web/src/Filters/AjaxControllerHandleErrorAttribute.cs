using System.Web.Mvc;
using Dalnoro.Common;

namespace Dalnoro.Web
{
    /// <summary>
    /// An error a script-called action does not catch is logged and answered as the JSON model
    /// error of its messages (WebExceptionHelper.GetModelErrorOfExceptionForJson), the answer such
    /// actions give when they catch it themselves; other requests are left to the next filter.
    /// </summary>
    public class AjaxControllerHandleErrorAttribute : FilterAttribute, IExceptionFilter
    {
        public void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled || !filterContext.HttpContext.Request.IsAjaxRequest())
                return;
            LoggingSystem.LogError(filterContext.Exception);
            filterContext.Result = new JsonResult
            {
                Data = WebExceptionHelper.GetModelErrorOfExceptionForJson(filterContext.Exception),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
            filterContext.ExceptionHandled = true;
        }
    }
}
