using System.Reflection;
using System.Web.Mvc;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// Selects the action only for requests sent by script (X-Requested-With: XMLHttpRequest);
    /// a plain browser request finds no action and gets 404.
    /// </summary>
    public class AjaxOnlyAttribute : ActionMethodSelectorAttribute
    {
        public override bool IsValidForRequest(ControllerContext controllerContext, MethodInfo methodInfo)
        {
            return controllerContext.HttpContext.Request.IsAjaxRequest();
        }
    }
}
