using System;
using System.Linq;
using System.Web;
using System.Collections.Concurrent;

namespace Dalnoro.Web.SignalR
{
    /// <summary>
    /// مدیریت نشست‌ها و ارتباطات فعال کاربران
    /// </summary>
    public static class SessionManager
    {
        // ذخیره اتصالات فعال بر اساس کلید نشست
        private static readonly ConcurrentDictionary<string, System.Collections.Generic.List<SessionInfo>> userSessions = new ConcurrentDictionary<string, System.Collections.Generic.List<SessionInfo>>();
        
        // تایمر برای پاکسازی خودکار اتصالات منقضی
        private static System.Threading.Timer _cleanupTimer;

        /// <summary>
        /// The first cleanup runs immediately on type initialization (due time zero), then every 60
        /// minutes, so an entry can outlive the 24-hour cutoff by up to an hour.
        /// </summary>
        static SessionManager()
        {
            // شروع تایمر پاکسازی هر 1 ساعت
            _cleanupTimer = new System.Threading.Timer(CleanupExpiredSessions, null, TimeSpan.Zero, TimeSpan.FromMinutes(60));
        }

        /// <summary>
        /// دریافت شناسه نشست از HttpContext
        /// </summary>
        private static string GetSessionId()
        {
            // استفاده از HttpContext برای دریافت نشست جاری
            return HttpContext.Current?.Session?.SessionID ?? "";
        }

        /// <summary>
        /// حذف یک اتصال خاص برای یک کاربر
        /// </summary>
        public static void RemoveConnection(string userId, string connectionId)
        {
            // بررسی وجود اتصالات کاربر
            if (userSessions.TryGetValue(userId, out var value))
            {
                // قفل روی لیست برای جلوگیری از تغییرات همزمان
                lock (value)
                {
                    // حذف اتصال با شناسه مورد نظر
                    int no = value.RemoveAll(x => x.ConnectionId == connectionId);
                    
                    // اگر لیست خالی شد، حذف کل کاربر
                    if ((value.Any() ? 1 : 0) == 0)
                    {
                        // TryRemove runs while the list lock is held, but an add that fetched this
                        // same list just before removal would write into a list no longer in the
                        // dictionary.
                        bool removed = userSessions.TryRemove(userId, out _);
                    }
                }
            }
        }

        /// <summary>
        /// دریافت اتصال نشست جاری برای یک کاربر
        /// </summary>
        /// <param name="userId">شناسه کاربر</param>
        /// <returns>شناسه اتصال نشست جاری یا خالی</returns>
        public static string GetConnectionByCurrentSessionId(string userId)
        {
            // دریافت شناسه نشست جاری
            string sessionId = GetSessionId();
            
            // بررسی وجود اتصالات کاربر
            if (userSessions.TryGetValue(userId, out var value))
            {
                // پیدا کردن اتصال با نشست برابر
                return value.FirstOrDefault(x => x.SessionId == sessionId)?.ConnectionId ?? "";
            }
            // An unknown user yields an empty string, never null, so callers must test for empty
            // rather than null.
            return "";
        }

        /// <summary>
        /// دریافت اتصال بر اساس شناسه نشست خاص
        /// </summary>
        public static string GetConnectionBySessionId(string userId, string sessionId)
        {
            // بررسی وجود اتصالات کاربر
            if (userSessions.TryGetValue(userId, out var value))
            {
                // پیدا کردن اتصال با نشست برابر
                return value.FirstOrDefault(x => x.SessionId == sessionId)?.ConnectionId ?? "";
            }
            // A null sessionId matches only entries whose SessionId is also null; an unknown user
            // yields an empty string.
            return "";
        }

        /// <summary>
        /// پاکسازی نشست‌های منقضی
        /// </summary>
        private static void CleanupExpiredSessions(object state)
        {
            // تنظیم زمان انقضا به 24 ساعت
            DateTime expirationTime = DateTime.UtcNow.AddHours(-24);

            // پیمایش کلیدهای نشست
            foreach (var userId in userSessions.Keys.ToList())
            {
                // دریافت لیست نشست‌های کاربر
                if (userSessions.TryGetValue(userId, out var value))
                {
                    // قفل روی لیست برای جلوگیری از تغییرات همزمان
                    lock (value)
                    {
                        // حذف نشست‌های منقضی
                        int no = value.RemoveAll(x => x.LastActivity < expirationTime);
                        
                        // اگر لیست خالی شد، حذف کل کاربر
                        if ((value.Any() ? 1 : 0) == 0)
                        {
                            // A user whose every connection is older than 24 hours loses the whole
                            // dictionary key, so later lookups for that user return an empty
                            // string or empty list.
                            bool removed = userSessions.TryRemove(userId, out _);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// دریافت تمام اتصالات فعال یک کاربر
        /// </summary>
        public static System.Collections.Generic.List<string> GetAllConnections(string userId)
        {
            // بررسی وجود اتصالات کاربر
            if (userSessions.TryGetValue(userId, out var value))
            {
                // استخراج شناسه‌های اتصال و تبدیل به لیست
                return value.Select(x => x.ConnectionId).ToList();
            }
            // An unknown user gets a new empty list, never null; the returned list is a separate
            // copy, so changing it does not touch the stored sessions.
            return new System.Collections.Generic.List<string>();
        }
    }
}
