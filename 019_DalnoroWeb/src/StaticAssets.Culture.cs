using System.Globalization;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>
        /// Culture of the site's resource strings; null uses the thread's UI culture.
        /// </summary>
        public static CultureInfo CurrentCultureInfo { get; set; }
    }
}
