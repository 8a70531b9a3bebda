/*
 * An HTTP module that rewrites every value in the request's Params and Form collections at the
 * start of each request. In each value it replaces U+064A with U+06CC and U+0643 with U+06A9. It
 * does this by using reflection to flip NameValueCollection's non-public IsReadOnly flag, and then
 * assigns the rewritten value back under each key.
 */
using System;
using System.Text;
using System.Web;
using System.Collections.Specialized;
using System.Web.Security;
using System.Reflection;

namespace Dalnoro.Web
{
    public partial class PersianCharsModule : IHttpModule
    {
        /// <summary>
        /// This is looked up once by the static constructor and shared by every instance. Each
        /// request uses it to unlock a collection before writing to it.
        /// </summary>
        protected static PropertyInfo IsReadOnly;

        public PersianCharsModule()
        {
        }

        static PersianCharsModule()
        {
            IsReadOnly = typeof(System.Collections.Specialized.NameValueCollection).GetProperty("IsReadOnly", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        }

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            // Hooking BeginRequest makes the rewrite run before later pipeline stages read the
            // values.
            context.BeginRequest += new EventHandler(ContextBeginRequest);
        }

        protected void ContextBeginRequest(object sender, EventArgs e)
        {
            HttpRequest request = HttpContext.Current.Request;
            IsReadOnly.SetValue(request.Params, false, null); // NameValueCollection is ReadOnly by default. This line makes it writable
            String[] keys = request.Params.AllKeys;

            for (int i = 0; i < keys.Length; i++)
            {
                string currentKey = keys[i];
                // Keys come from the AllKeys snapshot, so replacing values during the loop does
                // not disturb the iteration.
                request.Params[currentKey] = FixChars(request.Params[currentKey]);
            }

            // Form is unlocked and rewritten separately, rather than relying on the writes to
            // Params.
            FixCharsInNameValueCollection(request.Form);
        }

        private static void FixCharsInNameValueCollection(NameValueCollection collection)
        {
            // Same rewrite as for Params above, on a collection of its own (the posted form).
            IsReadOnly.SetValue(collection, false, null);
            foreach (string key in collection.AllKeys)
                collection[key] = FixChars(collection[key]);
        }


        private static string FixChars(string evilString)
        {
            // Null, empty and whitespace-only values are returned as they are, with nothing
            // rebuilt.
            if (string.IsNullOrWhiteSpace(evilString)) return evilString;
            StringBuilder fixedString = new StringBuilder();
            foreach (var character in evilString)
            {
                // For example, a value containing U+064A then U+0643 comes back with U+06CC then
                // U+06A9 in the same positions. All other characters are copied unchanged.
                switch (character)
                {
                    case '\u064A':
                        fixedString.Append('\u06cc');
                        break;
                    case '\u0643':
                        fixedString.Append('\u06a9');
                        break;
                    default:
                        fixedString.Append(character);
                        break;
                }
            }

            return fixedString.ToString();
        }
    }
}
