/*
 * Minimal request and context objects for building controllers outside a web server: the request
 * answers with its path, method and its header, query and form collections, and the context hands
 * it out along with an Items dictionary.
 */
using System.Collections.Specialized;
using System.Web;

namespace Dalnoro.Web.Tests
{
    /// <summary>A request for one app-relative path, with the headers a test gives.</summary>
    internal class FakeRequest : HttpRequestBase
    {
        private readonly string path;
        private readonly NameValueCollection headers = new NameValueCollection();

        public FakeRequest(string path, string method = "GET")
        {
            this.path = path;
            HttpMethodValue = method;
        }

        private string HttpMethodValue { get; }
        public override string AppRelativeCurrentExecutionFilePath => path;
        public override string PathInfo => "";
        public override string HttpMethod => HttpMethodValue;
        public override NameValueCollection Headers => headers;
        public override NameValueCollection QueryString { get; } = new NameValueCollection();
        public override NameValueCollection Form { get; } = new NameValueCollection();
        /// <summary>
        /// Looks in headers, then the query string, then the form, and returns the first non-null
        /// value.
        /// </summary>
        public override string this[string key] => headers[key] ?? QueryString[key] ?? Form[key];
    }

    internal class FakeHttpContext : HttpContextBase
    {
        private readonly HttpRequestBase request;

        public FakeHttpContext(HttpRequestBase request)
        {
            this.request = request;
        }

        public override HttpRequestBase Request => request;
        /// <summary>
        /// A Hashtable, so code that keeps per-request items can store them.
        /// </summary>
        public override System.Collections.IDictionary Items { get; } = new System.Collections.Hashtable();
    }
}
