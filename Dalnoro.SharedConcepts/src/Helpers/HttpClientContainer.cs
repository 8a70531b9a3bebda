/*
 * Groups two settable HttpClient references in one object, with no logic of its own.
 */
using System.Net.Http;

namespace Dalnoro.SharedConcepts.Helpers
{
    public class HttpClientContainer
    {
        public HttpClient WebMobileHttpClient { get; set; }
        public HttpClient SelfHttpClient { get; set; }
    }
}
