using System;
using System.Resources;
using System.Text;
using System.Threading;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Resources
{
    /// <summary>
    /// کلاسی امظظاظی که برای کار کردن با منابع 
    /// در کارکردهای نمایشی استفاده می شود
    /// </summary>
    public static partial class CalculationProcessFlagsReosurceHelper
    {
        private static Type resourceType;

        private static ResourceManager resourceManager;

        private static Type ResourceType
        {
            get
            {
                if (resourceType != null)
                    return resourceType;
                resourceType = typeof(CalculationProcessFlagsResource);
                return resourceType;
            }
        }

        private static ResourceManager ResourceManager
        {
            get { return resourceManager ?? (resourceManager = new ResourceManager(ResourceType)); }
        }

        /// <summary>
        /// گرفتن متن پیام از منبع
        /// </summary>
        /// <param name="resourceId">
        /// کلید منبع
        /// </param>
        /// <returns>
        /// پیام در منبع یا ورودی در صورت ناموفق
        /// بودن
        /// </returns>
        public static string GetMessageFromResource(string resourceId)
        {
            var ret = ResourceManager.GetString(resourceId, Thread.CurrentThread.CurrentUICulture);
            return string.IsNullOrWhiteSpace(ret) ? resourceId : ret;
        }

        /// <summary>
        /// گرفتن متن پیام از منبع
        /// </summary>
        /// <param name="status">
        /// پرچم های سیست عامل داده کاری مطابق
        /// با DalnoroDefinitions.cs
        /// </param>
        /// <returns>
        /// پیام در منبع یا ورودی در صورت ناموفق
        /// بودن
        /// </returns>
        public static string GetMessageFromResource(CalculationProcessFlags status)
        {
            var ret = ResourceManager.GetString(status.ToString(), Thread.CurrentThread.CurrentUICulture);
            return string.IsNullOrWhiteSpace(ret) ? status.ToString() : ret;
        }
    }
}
