/*
 * Looks up localized message text by key in the current culture and falls back to the key itself
 * when no text is found; the one-argument form swaps the Emp_No and Pers_No keys when a cached
 * flag is set.
 */
using Dalnoro.SharedConcepts;
using System;
using System.Resources;
using System.Web;

namespace Dalnoro.Web
{
    /// <summary>
    /// کمک گر ترجمه کنترلر ها
    /// </summary>
    public static class ResourcesHelper
    {
        /// <summary>
        /// گرفتن پیام
        /// </summary>
        public static string GetMessageFromResource(string resourceId)
        {
            // An unset flag counts as false, so keys are swapped only when it is explicitly true.
            if (CachedParams.IsPersNoEqualsWithEmpNo.HasValue &&
                CachedParams.IsPersNoEqualsWithEmpNo.Value)
            {
                if (resourceId.Equals("Emp_No"))
                    return Properties.Resources.Pers_No;
                if (resourceId.Equals("Pers_No"))
                    return Properties.Resources.Emp_No;
            }

            var _value = Properties.Resources.ResourceManager.GetString(resourceId, StaticAssets.CurrentCultureInfo);

            // Empty text also falls back to the key.
            if (string.IsNullOrEmpty(_value))
                return resourceId;
            return _value;
        }

        public static string GetMessageFromResource(string resourceId, Type resourceType)
        {
            ResourceManager rm = new ResourceManager(resourceType);

            var _value = rm.GetString(resourceId, StaticAssets.CurrentCultureInfo);
            // Unlike the other overload, whitespace-only text also falls back to the key.
            if (string.IsNullOrWhiteSpace(_value))
                return resourceId;
            return _value;
        }

    }
}
