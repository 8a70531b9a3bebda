// Stand-in for the server-side helper classes of the Fine Uploader script (not served as a package):
// the posted file as an action parameter, and the JSON answer the uploader reads.
using System.IO;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;

/// <summary>The uploaded file: a multipart form file, or the raw body named by "qqfile".</summary>
[ModelBinder(typeof(FineUploadBinder))]
public class FineUpload
{
    public string Filename { get; set; }
    public Stream InputStream { get; set; }

    public class FineUploadBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var request = controllerContext.RequestContext.HttpContext.Request;
            var file = request.Files.Count > 0 ? request.Files[0] : null;
            return file != null
                ? new FineUpload { Filename = file.FileName, InputStream = file.InputStream }
                : new FineUpload { Filename = request["qqfile"], InputStream = request.InputStream };
        }
    }
}

/// <summary>Answers the uploader with {"success": ..., "error": ..., and the other data's members}.</summary>
public class FineUploaderResult : ActionResult
{
    private readonly bool _success;
    private readonly string _error;
    private readonly object _otherData;

    public FineUploaderResult(bool success, object otherData = null, string error = null)
    {
        _success = success;
        _otherData = otherData;
        _error = error;
    }

    public string BuildResponse()
    {
        var response = _otherData == null ? new JObject() : JObject.FromObject(_otherData);
        response["success"] = _success;
        if (!string.IsNullOrWhiteSpace(_error))
            response["error"] = _error;
        return response.ToString();
    }

    public override void ExecuteResult(ControllerContext context)
    {
        var response = context.HttpContext.Response;
        response.ContentType = "text/plain";
        response.Write(BuildResponse());
    }
}
