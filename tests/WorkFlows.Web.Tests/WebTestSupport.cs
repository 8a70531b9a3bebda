using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace WorkFlows.Web.Tests
{
    /// <summary>A request context for a page or control, and access to the controls its markup declares.</summary>
    internal static class WebTestSupport
    {
        /// <summary>Sets the current request; pages are made before it (Mono reads a page's config from the current request's site, which a test has not).</summary>
        public static void Request(string path, string query = "")
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/" + path, query), new HttpResponse(new StringWriter()));
        }

        /// <summary>Hands the current request to a page as the host does when it processes one.</summary>
        public static void Bind(System.Web.UI.Page page)
        {
            var context = HttpContext.Current;
            foreach (var (name, value) in new (string, object)[] { ("_context", context), ("_request", context.Request), ("_response", context.Response) })
                typeof(System.Web.UI.Page).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(page, value);
        }

        public static T Field<T>(object owner, string name) where T : new()
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            var value = (T)field.GetValue(owner);
            if (value == null)
            {
                value = new T();
                field.SetValue(owner, value);
            }
            return value;
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }

    /// <summary>
    /// The site, hosted by ASP.NET in this process as a web server hosts it: its markup, Web.config
    /// and bin, copied with this assembly (the host's type) into a folder of their own.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        public static string Root()
        {
            var dir = Path.GetDirectoryName(typeof(SiteHost).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "WorkFlows.Web")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "WorkFlows.Web", "src");
        }

        // One copy of the site for all the tests, beside the test assembly. The last run's copy is deleted
        // when the next one starts: deleting it at exit, while the hosted site watches its files, made
        // the runner hang now and then.
        private static readonly Lazy<SiteHost> shared = new Lazy<SiteHost>(Create);

        public static SiteHost Start() => shared.Value;

        private static SiteHost Create()
        {
            var root = Root();
            var site = Path.Combine(Path.GetDirectoryName(typeof(SiteHost).Assembly.Location), "site");
            if (Directory.Exists(site))
                Directory.Delete(site, true);
            foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                var relative = file.Substring(root.Length + 1);
                if (relative.StartsWith("obj") || file.EndsWith(".cs"))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, relative)));
                File.Copy(file, Path.Combine(site, relative));
            }
            File.Copy(typeof(SiteHost).Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(typeof(SiteHost).Assembly.Location)));
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
        }

        /// <summary>Runs a static method of these tests in the site's domain, where paths map into the site.</summary>
        public string RunInSite(string type, string method, string arg)
        {
            return (string)typeof(SiteHost).Assembly.GetType(type).GetMethod(method).Invoke(null, new object[] { arg });
        }

        /// <summary>Requests a page (a post when a form is given) and returns what it answers.</summary>
        public string Run(string page, string form)
        {
            var answer = new StringWriter();
            HttpRuntime.ProcessRequest(new Request(page, form, answer));
            return answer.ToString();
        }

        private class Request : SimpleWorkerRequest
        {
            private readonly byte[] _body;

            public Request(string page, string form, TextWriter answer) : base(page, "", answer)
            {
                _body = form == null ? null : Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName() => _body == null ? "GET" : "POST";
            public override byte[] GetPreloadedEntityBody() => _body;
            public override bool IsEntireEntityBodyIsPreloaded() => true;

            public override string GetKnownRequestHeader(int index)
            {
                if (_body != null && index == HeaderContentType)
                    return "application/x-www-form-urlencoded";
                if (_body != null && index == HeaderContentLength)
                    return _body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}
