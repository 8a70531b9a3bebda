using System.IO;
using System.Reflection;
using System.Web;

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
}
