/*
 * A JSON result that also sets the HTTP response status code, fixed when the result is
 * constructed.
 */
using System.Net;
using System.Web.Mvc;
namespace Dalnoro.Web
{
    public class JsonHttpStatusResult : JsonResult
    {
        private readonly HttpStatusCode _httpStatus;
        public JsonHttpStatusResult(object data, HttpStatusCode httpStatus)
        {
            Data = data;
            _httpStatus = httpStatus;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            // The status is set before the base class writes the JSON body, so it goes out with
            // that response.
            context.RequestContext.HttpContext.Response.StatusCode = (int)_httpStatus;
            base.ExecuteResult(context);
        }
    }
}
