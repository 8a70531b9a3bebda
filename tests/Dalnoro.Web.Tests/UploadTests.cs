using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Autofac.Integration.Mvc;
using Dalnoro.Web.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Dalnoro.Web.Tests
{
    /// <summary>
    /// Each test builds its own UploadContext, so every upload gets a temp root of its own.
    /// </summary>
    public class UploadTests
    {
        private class SiteServer : HttpServerUtilityBase
        {
            /// <summary>
            /// A fresh GUID per instance keeps the files of separate uploads out of each other's
            /// folders.
            /// </summary>
            public readonly string Root = Path.Combine(Path.GetTempPath(), "dalnoro-upload-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// The leading "~" and "/" are trimmed because Path.Combine returns a rooted second
            /// argument unchanged. Without the trim, "~/Temp/a.png" would map outside Root instead
            /// of to Root\Temp\a.png.
            /// </summary>
            public override string MapPath(string path) => Path.Combine(Root, path.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar));
        }

        private class UploadRequest : FakeRequest
        {
            public UploadRequest() : base("~/Upload/UploadFile", "POST") { }
            /// <summary>
            /// A root application path makes routing and URL building treat the site as hosted at
            /// "/".
            /// </summary>
            public override string ApplicationPath => "/";
            public override System.Collections.Specialized.NameValueCollection ServerVariables { get; } = new System.Collections.Specialized.NameValueCollection();
        }

        private class UploadContext : FakeHttpContext
        {
            public readonly SiteServer SiteServer = new SiteServer();
            public UploadContext() : base(new UploadRequest()) { }
            public override HttpServerUtilityBase Server => SiteServer;
            public override System.Collections.IDictionary Items { get; } = new System.Collections.Hashtable();
            public override object GetService(Type serviceType) => null;
            public override HttpResponseBase Response { get; } = new UploadResponse();
        }

        private class UploadResponse : HttpResponseBase
        {
            /// <summary>
            /// The base HttpResponseBase members throw NotImplementedException, and URL generation
            /// calls this one, so it hands the path back unchanged.
            /// </summary>
            public override string ApplyAppPathModifier(string virtualPath) => virtualPath;
        }

        /// <summary>The upload posted to ~/Upload/UploadFile, handed to the controller the site resolves.</summary>
        private static JObject Upload(UploadContext httpContext, string fileName, byte[] content)
        {
            // The site's own route table is used, so a route change that stops
            // "~/Upload/UploadFile" reaching the Upload controller fails here.
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("Upload", requestContext.RouteData.GetRequiredString("controller"));

            // A real HttpContext with an in-process session is set as HttpContext.Current, apart
            // from the fake context the controller is routed with. It stays set on this thread
            // after the upload returns.
            var current = new HttpContext(new HttpRequest("", "http://localhost/Upload/UploadFile", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // Resolving from the site's own container checks that the controller's dependencies
            // are registered. The resolver is process-wide and is replaced on every upload.
            DependencyResolver.SetResolver(new AutofacDependencyResolver(MvcApplication.BuildContainer(typeof(MvcApplication).Assembly)));
            var controller = Assert.IsType<UploadController>(DependencyResolver.Current.GetService(typeof(UploadController)));
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            controller.Url = new UrlHelper(requestContext, routes);

            var result = controller.UploadFile(new FineUpload { Filename = fileName, InputStream = new MemoryStream(content) });
            // The response is JSON text, parsed so the tests read fields by name.
            return JObject.Parse(result.BuildResponse());
        }

        [Fact]
        public void AnUploadedImageIsKeptInTempUnderANewNameAndItsPathAnswered()
        {
            var httpContext = new UploadContext();
            var answer = Upload(httpContext, "Photo.PNG", new byte[] { 1, 2, 3 });

            Assert.True((bool)answer["success"]);
            var path = (string)answer["uploadedFilePath"];
            Assert.StartsWith("/Temp/", path);
            Assert.EndsWith(".png", path);
            // The answer is under /Temp with the extension lowercased, and the stored name is not
            // the uploaded one.
            Assert.NotEqual("/Temp/Photo.png", path);
            // "~" plus the answered path maps back through the same root, proving the bytes were
            // written unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(httpContext.SiteServer.MapPath("~" + path)));
            // Removes the whole per-context root, including the Temp folder the upload created.
            Directory.Delete(httpContext.SiteServer.Root, true);
        }

        [Fact]
        public void FilesOfOtherKindsOrWithoutExtensionAreRefusedWithTheReason()
        {
            var refused = Upload(new UploadContext(), "setup.exe", new byte[] { 1 });
            Assert.False((bool)refused["success"]);
            // The reason is matched as a substring of the message text, so rewording the message
            // breaks this.
            Assert.Contains("پسوند فایل مجاز نمی‌باشد", (string)refused["error"]);

            var noExtension = Upload(new UploadContext(), "README", new byte[] { 1 });
            Assert.False((bool)noExtension["success"]);
            Assert.Contains("فایل فاقد پسوند می‌باشد", (string)noExtension["error"]);
        }
    }
}
