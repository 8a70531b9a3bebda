/*
 * Process-wide static settings; ActiveServices holds the flags that AuthorizeValidServiceAttribute
 * checks for each request.
 */
using Dalnoro.ExternalServices.Assets.Definitions;

namespace Dalnoro.ExternalServices.Assets
{
    public static class SettingAndConfigurationProvider
    {
        public static ServiceTypeEnumeration ActiveServices { get; set; }
        public static int SerialNumber { get; set; }
    }
}
