/*
 * Answers access questions about the signed-in user from values kept in the ASP.NET session, and
 * provides sign-out, cookie and request helpers around them. Each access check first reads the
 * session's authenticated flag, then the user's access domain (admin or only-self), then the
 * per-user flag bits or menu function entries on the stored UserModel. Workflow checks read a
 * separate session entry holding a DtoWFUser profile. ClearSecurityContextSession resets the
 * session, principal and workflow entries that these checks read. The static menu arrays, the
 * pre-sale flag and the lock dictionary are shared by every request in the application domain,
 * while user data lives per session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Threading;
using System.Web;
using System.Net;
using MD.PersianDateTime;
using System.Collections.Concurrent;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using DotNetCASClient;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Dalnoro.Web
{
    public partial class SecurityContext
    {
        /// <summary>
        /// Session keys: the authenticated flag is read by IsUserAuthenticated, the UserModel by
        /// CurrentUser, and the report user by GetCurrentUserForReport; renaming a key makes values
        /// stored under the old name unreachable for live sessions.
        /// </summary>
        private const string UserAuthenticateSessionName = "UserAuthenticateSessionName";
        private const string UserSecurityContextSessionName = "UserSecurityContextSessionName";
        private const string GetCurrentUserForReportSessionName = "GetCurrentUserForReportSessionName";
        /// <summary>
        /// Menu code lists assigned once by the static constructor.
        /// </summary>
        private static readonly int[] Menu4;
        private static readonly int[] Menu5;
        private static readonly int[] Menu6;
        
        /// <summary>
        /// Public negative menu codes assigned in the static constructor; readonly fixes only the
        /// array reference, not its elements.
        /// </summary>
        public static readonly int[] NotEditMenu;

        /// <summary>
        /// Shared across all requests and users; ConcurrentDictionary lets parallel requests add
        /// and read UserLockInfo entries without an explicit lock.
        /// </summary>
        public static ConcurrentDictionary<string, UserLockInfo> userLockDict = new ConcurrentDictionary<string, UserLockInfo>();

        /// <summary>
        /// Runs once, before the first use of any static member, so the menu arrays are filled
        /// before anything can read them.
        /// </summary>
        static SecurityContext()
        {
            Menu4 = new[] { 83, 3302, 93, 101, 102, 103, 105, 202, 3306, 3305, 94, 104, 6020, 5001, 5002, 84, 501, 205, 204, 707, 702, 502, 6023, 5002, 503, 3311, 85, 601, 6019, 5008, 5004, 206, 708, 214, 203, 301, 303, 304, 6018, 6014, 3304, 5006, 504, 5007, 701, 703, 704, 5005, 3303, 305,
                3307, 5003, 112, 109, 603, 506, 507, 602, 2101, 2102, 2104, 6001, 302, 505, 6010, 213, 212, 95, 2201, 5309, 2202, 3, 903, 904, 4, 5, 51, 52, 6001, 6002, 7002, 7001, 8003, 8001, 7, 53, 8, 9, 10, 100, 6003, 7003, 56, 7020, 7021, 9006 };
            Menu5 = new[] { 83, 82, 162, 3308, 3309, 3302, 93, 3006, 161, 9007, 101, 102, 103, 8021, 8018, 105, 202, 3315, 3316, 3306, 94, 6020, 5101, 84, 501, 3403, 3404, 3407, 3405, 3406, 3324, 3325, 3365, 3366, 6401, 6402, 3363, 3364, 3334, 3335, 3401, 3402, 3343, 3344, 3373, 3374,  3420, 3421, 3424, 3338, 3339, 3345, 3422, 3423, 3347, 3348,3349, 3413, 3414,3347, 3348, 3349, 3413, 3414,3347, 3348, 3349, 3413, 3414, 5114, 205, 204, 5507, 707, 702, 502, 6023, 8012, 8017, 8008, 8022, 3311, 7002, 9002, 9003, 85, 601, 5306, 5303, 214, 3305, 3353, 3354, 3426, 203, 301, 303, 304, 6018, 6014, 3304, 5106, 504, 5107, 701, 703, 704, 5007, 3303, 305, 3408, 5303, 112, 109, 603, 506, 507, 5301, 2102, 2104, 6001, 302, 505, 6010, 213, 212, 95, 3001, 3002 };
            Menu6 = new[] { 83,82,162,3308,3309,93,161,4006,101,102,103,4021,4018,105,3315,3316,94,6020,5201,84,501,3403,3404,3407,3405,3406,4024,4025,4065,4066,3363,3364,3334,3335,3401,3402,3343,3344,3373,3374,3420,3421,3424,4038,4039,3345,3422,3423,3347,3348,4049,4050,4047,4048,4049,4050,4047,4048,4049,4050,5214,205,204,5707,5706,7,502,6023,4012,4017,4008,4022,7002,4002,4003,85,601,4006,214,3305,3353,3354,3426,203,301,303,304,6018,6014,3304,5206,504,5207,701,703,704,5007,3303,305,3408,5303,112,109,603,506,507,5201,2102,2104,6001,302,505,6010,213,212,95,3001,3002};
            NotEditMenu = new[] { -1,-72,-71 };
        }

        public SecurityContext()
        {
        }

        /// <summary>
        /// Null outside a request or where session state is unavailable; also null when nothing was
        /// stored under the key, since casting null to a class yields null.
        /// </summary>
        public static UserModel CurrentUser
        {
            get
            {
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return null;
                else return (UserModel)HttpContext.Current.Session[UserSecurityContextSessionName];
            }
        }

        /// <summary>
        /// Guards writes to accessToPreSale, a static field that every request shares.
        /// </summary>
        private static readonly object locker = new object();
        private static bool accessToPreSale;
        public static bool AccessToPreSale
        {
            set
            {
                lock (locker)
                {
                    accessToPreSale = value;
                }
            }
        }

        private static readonly object lockerPoll = new object();
        /// <summary>
        /// True only for an authenticated admin; the nested ternary reduces to IsUserAuthenticated
        /// &amp;&amp; IsAdmin, and the lock makes concurrent callers evaluate it one at a time.
        /// </summary>
        public static bool AccessToPoll
        {
            get
            {
                lock (lockerPoll)
                {
                    return IsUserAuthenticated ?
                    IsAdmin ?
                    true :
                    false : false;
                }
            }
        }
        #region Access
        /// <summary>
        /// Granted to everyone, signed in or not.
        /// </summary>
        public static bool AccessToMealQuality
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Checks in order: not signed in gives false, admin or only-self gives true, otherwise the
        /// stored OnlyUda bits are cast to OnlyUdaEnumeration and must contain every bit of
        /// AccessToKarkardHistory.
        /// </summary>
        public static bool AccessToKarkardReport
        {
            get
            {
                return !IsUserAuthenticated ? false :
              IsAdmin ? true :
              IsOnlySelf ? true :
              ((OnlyUdaEnumeration)CurrentUser.OnlyUda).HasFlag(OnlyUdaEnumeration.AccessToKarkardHistory);
            }
        }

        /// <summary>
        /// Same order as AccessToKarkardReport, but the fallback tests the DailyReport bit.
        /// </summary>
        public static bool AccessToDailyPermits
        {
            get
            {
                return !IsUserAuthenticated ? false :
                    IsAdmin ? true :
                    IsOnlySelf ? true :
                    ((OnlyUdaEnumeration)CurrentUser.OnlyUda).HasFlag(OnlyUdaEnumeration.DailyReport);
            }
        }
        #endregion
        #region WorkFlow

        /// <summary>
        /// Kept apart from the main user entry so the workflow profile can be set and cleared on
        /// its own; ClearSecurityContextSession clears it through the setter.
        /// </summary>
        private const string WFCurrentUserSessionName = "WFCurrentUserSessionName";

        /// <summary>
        /// Both accessors do nothing without a request and session: the getter returns null and the
        /// setter silently drops the value.
        /// </summary>
        public static DtoWFUser WFCurrentUser
        {
            get
            {
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return null;
                return (DtoWFUser)HttpContext.Current.Session[WFCurrentUserSessionName];
            }
            set
            {
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return;
                HttpContext.Current.Session[WFCurrentUserSessionName] = value;
            }
        }


        /// <summary>
        /// This and the following workflow role checks share one pattern: false unless signed in
        /// with a stored workflow profile, then the matching flag of that profile is returned as
        /// is.
        /// </summary>
        public static bool IsAdminWorkFlow
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsManager;
            }
        }

        public static bool IsClerical
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsClerical;
            }
        }

        public static bool IsConferment
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsConferment;
            }
        }

        public static bool IsSpecialKrtabl
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsSpecialKrtabl;
            }
        }

        public static bool IsParallelKartabl
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsParallelKartabl;
            }
        }

        public static bool IsParallelSectionKartabl
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsParallelSectionKartabl;
            }
        }

        public static bool IsSentencePrinter
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsSentencePrinter;
            }
        }

        public static bool IsWarden
        {
            get
            {
                return !IsUserAuthenticated || WFCurrentUser == null ? false : WFCurrentUser.IsWarden;
            }
        }

        /// <summary>
        /// A static list shared by all requests; HasAnyWFPermission reads the per-session
        /// WFCurrentUser.WFAccessMenu instead.
        /// </summary>
        public static List<int> WFAccessMenu { get; set; }

        /// <summary>
        /// Unlike HasAnyPermission, admins get no automatic pass. Example: a profile with
        /// WFAccessMenu {10, 20} and codes (20, 30) gives true, while calling with no codes gives
        /// false because Contains on an empty array never matches.
        /// </summary>
        public static bool HasAnyWFPermission(params int[] menuCodes)
        {
            if (!IsUserAuthenticated || WFCurrentUser == null)
            {

                return false;
            }
            else if (StaticAssets.IsSoftwareHospitalVersion)
            {
                // In the hospital build every workflow permission check fails, whatever codes are
                // passed.
                return false;
            }
            else
            {
                return WFCurrentUser.WFAccessMenu.Any(c => menuCodes.Contains(c));
            }
        }
        #endregion
        /// <summary>
        /// Admins pass outright; others need ApplicationId, cast to ApplicationEnum, to pass
        /// DalnoroHelper.HasAllFlags against WebWorkflow.
        /// </summary>
        public static bool AccessToWorkflowSystem
        {
            get
            {
                return !IsUserAuthenticated ?
                    false :
                    IsAdmin ?
                    true :
                    DalnoroHelper.HasAllFlags((ApplicationEnum)CurrentUser.ApplicationId, ApplicationEnum.WebWorkflow);
            }
        }

        public static bool AccessToKardex
        {
            get
            {
                // || binds tighter than ?:, so the condition is (IsAdmin || IsOnlySelf); either
                // one grants access before the Kardex flag is consulted.
                return !IsUserAuthenticated ?
                    false :
                    IsAdmin ||
                    IsOnlySelf == true ?
                    true :
                    ((OnlyUdaEnumeration)CurrentUser.OnlyUda).HasFlag(OnlyUdaEnumeration.Kardex);
            }
        }

        /// <summary>
        /// Unlike the kardex check, only-self users get no automatic access here and need the
        /// AccessToTradModCard bit.
        /// </summary>
        public static bool AccessToTradodCard
        {
            get
            {
                return !IsUserAuthenticated ?
                    false :
                    IsAdmin ?
                    true :
                    ((OnlyUdaEnumeration)CurrentUser.OnlyUda).HasFlag(OnlyUdaEnumeration.AccessToTradModCard);
            }
        }

        /// <summary>
        /// Admins pass; everyone else needs the AccessToLogs bit in OnlyUda.
        /// </summary>
        public static bool AccessToLog
        {
            get
            {
                return !IsUserAuthenticated ?
                    false :
                    IsAdmin ?
                    true :
                    ((OnlyUdaEnumeration)CurrentUser.OnlyUda).HasFlag(OnlyUdaEnumeration.AccessToLogs);
            }
        }


        /// <summary>
        /// Hands the current request and response to the CAS client's validator, which performs the
        /// logout.
        /// </summary>
        public static void CasUOTLogOff()
        {
            var validator =
            new DotNetCASClientServiceValidate();
            validator.Logout(HttpContext.Current.Request, HttpContext.Current.Response);
        }

        /// <summary>
        /// Response.Redirect with only a URL ends the response, so code after a call to this method
        /// in the same request does not run.
        /// </summary>
        public static void CasSAMLLogOff()
        {
            HttpContext.Current.Response.Redirect(StaticAssets.CasLogoutUrl);
        }

        /// <summary>
        /// Needs a current request with session state, since Session is indexed directly and would
        /// throw otherwise. The stored user, both principals and the workflow profile are cleared
        /// before the authenticated flag is set to false.
        /// </summary>
        public static void ClearSecurityContextSession()
        {
            HttpContext.Current.Session[UserSecurityContextSessionName] = null;
            HttpContext.Current.User = null;
            Thread.CurrentPrincipal = null;
            WFCurrentUser = null;
            CancleImpersonation();
            IsUserAuthenticated = false;
            LoggingSystem.LogInfo("User has been cleared");
        }


        public static bool IsUserAuthenticated
        {
            get
            {
                // A missing request, a missing session or a flag that was never stored all count
                // as not signed in; the cast to bool? turns an absent entry into null rather than
                // throwing.
                if (HttpContext.Current == null) return false;
                if (HttpContext.Current.Session == null) return false;

                var result = (bool?)HttpContext.Current.Session[UserAuthenticateSessionName];
                if (result == null) return false;
                return result.Value;
            }
            set
            {
                // Unlike the getter, the setter assumes a request and session exist and throws
                // without them.
                HttpContext.Current.Session[UserAuthenticateSessionName] = value;
            }
        }

        /// <summary>
        /// A user whose access domain is only himself.
        /// </summary>
        public static bool IsOnlySelf
        {
            get
            {
                if (!IsUserAuthenticated || CurrentUser == null)
                    return false;
                // AccessDomain is a short, so the enum is cast to short for the comparison.
                return CurrentUser.AccessDomain == (short)AccessDomainEnumeration.OnlySelf;
            }
        }

        /// <summary>
        /// The signed-in user as the report engine takes it; set at sign-in with the current user.
        /// </summary>
        public static DtoUser GetCurrentUserForReport
        {
            get
            {
                // Returns null without a request or session, like CurrentUser.
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return null;
                return (DtoUser)HttpContext.Current.Session[GetCurrentUserForReportSessionName];
            }
        }

        /// <summary>
        /// True when the user holds any of the menu codes (an admin holds all of them).
        /// </summary>
        public static bool HasAnyPermission(params int[] menuCodes)
        {
            // Entries marked Hidden never count. Example: functions {101 Hidden, 202 View} give
            // false for (101) and true for (202); a null UserFunctions list gives false.
            if (!IsUserAuthenticated || CurrentUser == null)
                return false;
            if (IsAdmin)
                return true;
            return CurrentUser.UserFunctions != null &&
                   CurrentUser.UserFunctions.Any(e => e.AccessType != (int)UserFunctionAccessTypeEnumeration.Hidden && menuCodes.Contains(e.FunctionId));
        }

        /// <summary>
        /// Like HasAnyPermission, but a menu the user may only view does not count.
        /// </summary>
        public static bool HasAnyWritingPermission(params int[] menuCodes)
        {
            // Delegating first covers the sign-in and null-list cases, so the later Any can
            // dereference UserFunctions; the admin check is needed because admins pass
            // HasAnyPermission without holding any function entries.
            if (!HasAnyPermission(menuCodes))
                return false;
            if (IsAdmin)
                return true;
            return CurrentUser.UserFunctions.Any(e => e.AccessType == (int)UserFunctionAccessTypeEnumeration.Edit && menuCodes.Contains(e.FunctionId));
        }

        /// <summary>
        /// Nothing in this site starts an impersonation, so signing out has none to end.
        /// </summary>
        private static void CancleImpersonation()
        {
        }

        public static bool IsAdmin
        {
            get
            {
                if (!IsUserAuthenticated)
                    return false;
                // The null-conditional yields null when the session holds the flag but no user
                // object, and null compared with an int is false, so such a session is not treated
                // as admin.
                var domain = CurrentUser?.AccessDomain;
                int? accessDomain = domain;
                var domainCase = (int)AccessDomainEnumeration.Admin;
                return accessDomain == domainCase;
            }
        }

        /// <summary>
        /// Logs the workflow setting and then returns at once, writing no cookie, when
        /// HasSoftwareWorkFlow is true.
        /// </summary>
        private static void SetLoginCookies(string userTraceId, int useFor, bool isWF = false)
        {
            LoggingSystem.LogInfo($"{StaticAssets.HasSoftwareWorkFlow}", "HasSoftwareWorkFlow");

            if (StaticAssets.HasSoftwareWorkFlow == true)
                return;

            // A proxy header may list several addresses separated by commas; the first entry is
            // taken without trimming, and the raw connection address is used only when the header
            // is absent or blank.
            var clientIpAddress =
                HttpContext.Current.Request.Headers["X-Forwarded-For"];

            if (string.IsNullOrWhiteSpace(clientIpAddress))
                clientIpAddress = HttpContext.Current.Request.UserHostAddress;
            else
                clientIpAddress = clientIpAddress.Split(',').FirstOrDefault();

            // The plain text joins trace id, today's Persian date as a number, client address, 1
            // or 0 for the workflow flag, and useFor, separated by underscores, before TripleDes
            // encryption.
            var decen = TripleDes.Encrypt(string.Format("Dalnoro_{0}_{1}_{2}_{3}_{4}",
                userTraceId,
                PersianDateTime.Now.ToShortDateInt(),
                clientIpAddress,
                isWF == true ? 1 : 0,
                useFor));
            // The encrypted string's UTF-8 bytes are written as decimal numbers joined by
            // underscores, so "AB" becomes "65_66"; whatever reads the cookie must reverse both
            // steps.
            var x = System.Text.Encoding.UTF8.GetBytes(decen);
            var value = string.Join("_", x.Select(a => a.ToString()));
            HttpCookie cookie = new HttpCookie("WKF");
            cookie.Expires = DateTime.Now.AddDays(1);
            cookie.Value = value;
            HttpContext.Current.Response.Cookies.Add(cookie);
        }
        /// <summary>
        /// Keeps the chosen type for twelve months; a null type throws on the ToString call.
        /// </summary>
        public static void SetGetAttendancesCookies(string type)
        {
            HttpCookie cookie = new HttpCookie("LastSelectedType");
            cookie.Expires = DateTime.Now.AddMonths(12);
            cookie.Value = type.ToString();
            HttpContext.Current.Response.Cookies.Add(cookie);
        }
        /// <summary>
        /// Encodes trace id, Persian date, client address and password the same way as
        /// SetLoginCookies, but always writes the cookie, with no workflow-setting check.
        /// </summary>
        private static void SettokenCookies(string userTraceId, string password)
        {
            var clientIpAddress =
                HttpContext.Current.Request.Headers["X-Forwarded-For"];

            if (!string.IsNullOrWhiteSpace(clientIpAddress))
                clientIpAddress = clientIpAddress.Split(',').FirstOrDefault();
            else
                clientIpAddress = HttpContext.Current.Request.UserHostAddress;

            var decen = TripleDes.Encrypt(string.Format("Dalnoro_{0}_{1}_{2}_{3}",
                userTraceId,
                PersianDateTime.Now.ToShortDateInt(),
                clientIpAddress, password));
            var x = System.Text.Encoding.UTF8.GetBytes(decen);
            var value = string.Join("_", x.Select(a => a.ToString()));
            HttpCookie cookie = new HttpCookie("SKY");
            cookie.Expires = DateTime.Now.AddDays(1);
            cookie.Value = value;
            // HttpOnly keeps the cookie away from page scripts, and Secure is set only when the
            // current request arrived over HTTPS.
            cookie.HttpOnly = true;
            cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        public static string GetDomainFromUrl(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url) || !StaticAssets.IsValidUrl(url))
                {
                    LoggingSystem.LogWarning("SelfUIUrl is null or empty", "CookieAuth");
                    url = HttpContext.Current.Request.Url.ToString();
                }
                Uri uri = new Uri(url);
                var name = uri.Host;
                IPAddress parsed;
                if (IPAddress.TryParse(name, out parsed))
                {
                    return null;
                }
                var extra = name.
                    Split(new[] { '.' });
                if (extra.Length >= 2)
                {
                    return $"{extra[extra.Length - 2]}.{ extra[extra.Length - 1]}";
                }
                else
                {
                    return name;
                }
            }
            catch (UriFormatException exception)
            {
                // A URL that Uri cannot parse yields null instead of an exception.
                return null;
            }
        }

        public static string GetDomainOrIpFromUrl(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url) || !StaticAssets.IsValidUrl(url))
                {
                    LoggingSystem.LogWarning("SelfUIUrl is null or empty", "CookieAuth");
                    url = HttpContext.Current.Request.Url.ToString();
                }
                Uri uri = new Uri(url);
                var name = uri.Host;
                IPAddress parsed;
                if (IPAddress.TryParse(name, out parsed))
                {
                    return name;
                }
                var extra = name.
                    Split(new[] { '.' });
                if (extra.Length >= 2)
                {
                    return $"{extra[extra.Length - 2]}.{ extra[extra.Length - 1]}";
                }
                else
                {
                    return name;
                }
            }
            catch (UriFormatException exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the User-Agent header with UAParser's default rules and returns the browser
        /// family and major version separated by a space; a request without the header throws on
        /// ToString.
        /// </summary>
        public static string GetBrowserName(System.Web.HttpContext context)
        {
            var uaString = context.Request.Headers["User-Agent"].ToString();
            var uaParser = UAParser.Parser.GetDefault();
            var AttributesUA = uaParser.Parse(uaString);
            return $"{AttributesUA.UA.Family} {AttributesUA.UA.Major}";
        }

        /// <summary>
        /// Same parsing as GetBrowserName, returning the parsed operating system's ToString text.
        /// </summary>
        public static string GetOsName(System.Web.HttpContext context)
        {
            var uaString = context.Request.Headers["User-Agent"].ToString();
            var uaParser = UAParser.Parser.GetDefault();
            var AttributesUA = uaParser.Parse(uaString);
            return AttributesUA.OS.ToString();
        }
        /// <summary>
        /// Maps 1 to 12 to the Persian solar month names, so 1 gives "فروردین" and 12 gives
        /// "اسفند"; any other number, including 0 and 13, falls through and returns an empty
        /// string.
        /// </summary>
        public static string GetPersianMonth(int monthNumber)
        {
            string month = "";
            switch (monthNumber)
            {
                case 1:
                    month = "فروردین";
                    break;
                case 2:
                    month = "اردیبهشت";
                    break;
                case 3:
                    month = "خرداد";
                    break;
                case 4:
                    month = "تیر";
                    break;
                case 5:
                    month = "مرداد";
                    break;
                case 6:
                    month = "شهریور";
                    break;
                case 7:
                    month = "مهر";
                    break;
                case 8:
                    month = "آبان";
                    break;
                case 9:
                    month = "آذر";
                    break;
                case 10:
                    month = "دی";
                    break;
                case 11:
                    month = "بهمن";
                    break;
                case 12:
                    month = "اسفند";
                    break;
            }
            return month;
        }

        /// <summary>
        /// Function ids whose access type is View, in list order with repeats kept; unlike
        /// HasAnyPermission, this needs a non-null CurrentUser and UserFunctions.
        /// </summary>
        public static List<int> ReadOnlyMenus
        {
            get
            {
                return CurrentUser.UserFunctions.Where(e => e.AccessType == (int)UserFunctionAccessTypeEnumeration.View)
                    .Select(e => e.FunctionId)
                    .ToList();
            }
        }

        /// <summary>
        /// Mutable state held per key in userLockDict: a counter starting at zero and a start time
        /// that stays null until set.
        /// </summary>
        public class UserLockInfo
        {
            public int FailedAfterCaptcha { get; set; } = 0;
            public DateTime? LockStartTime { get; set; } = null;
        }
    }
}
