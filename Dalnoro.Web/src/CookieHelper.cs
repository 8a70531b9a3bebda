/*
 * Reads and writes cookies through the current HttpContext. Set stores any value as URL-encoded
 * JSON, expiring 30 days from local now and marked HttpOnly. GetCookieValue returns the
 * URL-decoded text, which is still JSON for values written by Set. Delete takes several names and
 * handles them in turn.
 */
using Dalnoro.Common;
using Newtonsoft.Json;
using System;
using System.Web;

namespace Dalnoro.Web {
    public partial class CookieHelper {
        /// <summary>
        /// Logs each name, then hands it on to Delete one at a time, in the order given.
        /// </summary>
        public static void Delete(params string[] cookieNames) {
            foreach (var cookieName in cookieNames) {
                LoggingSystem.LogInfo("cookie: " + cookieName);
                Delete(cookieName);
            }
        }


        public static string GetCookieValue(string cookieName) {
            var cookie = HttpContext.Current.Request.Cookies[cookieName];

            if (cookie == null)
                return "";

            return HttpUtility.UrlDecode(cookie.Value);
        }

        public static void Set<T>(string cookieName, T cookieData) {
            // isNew becomes true only when the incoming request already carries this cookie; that
            // request cookie object is then changed and sent back.
            var isNew = false;
            var cookie = HttpContext.Current.Request.Cookies[cookieName];

            if (cookie == null) {
                cookie = new HttpCookie(cookieName);
            }
            else {
                isNew = true;
            }

            // The stored value is always the URL-encoded JSON form of cookieData, whatever T is.
            cookie.Value = HttpUtility.UrlEncode(JsonConvert.SerializeObject(cookieData));

            cookie.Expires = DateTime.Now.AddDays(30);
            cookie.HttpOnly = true;


            // A cookie already in the request is written with Set, which replaces any response
            // cookie of that name; a new one is appended with Add.
            if (isNew)
                HttpContext.Current.Response.Cookies.Set(cookie);
            else
                HttpContext.Current.Response.Cookies.Add(cookie);
        }
    }
}
