using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>
        /// Culture of the site's resource strings; null uses the thread's UI culture.
        /// </summary>
        public static CultureInfo CurrentCultureInfo { get; set; }

        /// <summary>
        /// The card types; Value is the type's number, Text its title from the site's resources
        /// (the member's WebExpositor resource id, else its name).
        /// </summary>
        public static List<SelectListItem> CardTypeSelectListItems
        {
            get { return ShortEnumSelectListItems<CardTypeEnumeration>(); }
        }

        /// <summary>
        /// The kardex increment and decrement types, given as CardTypeSelectListItems gives the card types.
        /// </summary>
        public static List<SelectListItem> IncTypesSelectListItems
        {
            get { return ShortEnumSelectListItems<IncTypeEnumeration>(); }
        }

        private static List<SelectListItem> ShortEnumSelectListItems<TEnum>() where TEnum : struct
        {
            return System.Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(member => new SelectListItem
                {
                    Value = System.Convert.ToInt16(member).ToString(),
                    Text = ResourcesHelper.GetMessageFromResource(
                        typeof(TEnum).GetField(member.ToString())
                            .GetCustomAttributes(typeof(WebExpositorAttribute), false).OfType<WebExpositorAttribute>()
                            .Select(attribute => attribute.ResourceId).FirstOrDefault() ?? member.ToString())
                })
                .ToList();
        }

        /// <summary>True for an absolute http or https address.</summary>
        public static bool IsValidUrl(string url)
        {
            return System.Uri.TryCreate(url, System.UriKind.Absolute, out var uri)
                && (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps);
        }

        /// <summary>Days 1 to 31 of a month; Value is the day number, Text the day in the current culture's digits.</summary>
        private static List<SelectListItem> MonthDaysSelectListItems
        {
            get
            {
                return Enumerable.Range(1, 31)
                    .Select(day => new SelectListItem { Value = day.ToString(), Text = day.ToCurrentCultureNumber() })
                    .ToList();
            }
        }
    }
}
