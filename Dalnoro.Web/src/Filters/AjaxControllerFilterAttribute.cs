using System.Web.Mvc;

namespace Dalnoro.Web
{
    /// <summary>
    /// Lets an action run only for a request sent by script (X-Requested-With: XMLHttpRequest); a
    /// plain browser request gets 404, as with AjaxOnly.
    /// </summary>
    public class AjaxControllerFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (!filterContext.HttpContext.Request.IsAjaxRequest())
                filterContext.Result = new HttpNotFoundResult();
        }
    }
}
