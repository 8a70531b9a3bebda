using System.Web.Mvc;
using Dalnoro.Common;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// Writes each request to the action it marks to the incoming-request log: the controller and
    /// action as the title, the method and address as the message.
    /// </summary>
    public class LogAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var request = filterContext.HttpContext.Request;
            LoggingSystem.LogIncommingRequest(request.HttpMethod + " " + request.RawUrl,
                filterContext.ActionDescriptor.ControllerDescriptor.ControllerName + "." + filterContext.ActionDescriptor.ActionName);
        }
    }
}
