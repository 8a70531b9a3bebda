using System.IO.Compression;
using System.Web.Mvc;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// Compresses the response with gzip or deflate when the browser accepts one of them.
    /// </summary>
    public class ZipHtmlAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var request = filterContext.HttpContext.Request;
            var response = filterContext.HttpContext.Response;
            string acceptEncoding = (request.Headers["Accept-Encoding"] ?? "").ToLowerInvariant();
            // Child actions render into the parent action's response, so wrapping the stream here
            // as well would compress that output twice. A null Filter leaves nothing to wrap.
            if (response.Filter == null || filterContext.IsChildAction)
                return;

            // Gzip wins when the header lists both encodings.
            if (acceptEncoding.Contains("gzip"))
            {
                response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "gzip");
            }
            else if (acceptEncoding.Contains("deflate"))
            {
                response.Filter = new DeflateStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "deflate");
            }
        }
    }
}
