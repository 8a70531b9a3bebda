using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The title shown for each software type on the review page.
    /// </summary>
    public static class SoftwareTypeKeyPairValue
    {
        public static string GetTitle(SoftwareTypeEnumeration softwareType)
        {
            switch (softwareType)
            {
                case SoftwareTypeEnumeration.Base:
                    return SetupSharedResource.SoftwareTypeBase;
                case SoftwareTypeEnumeration.Factory:
                    return SetupSharedResource.SoftwareTypeFactory;
                case SoftwareTypeEnumeration.Hospital:
                    return SetupSharedResource.SoftwareTypeHostpital;
                case SoftwareTypeEnumeration.HospitalProductivity:
                    return "نسخه بیمارستانی بهره ور";
                default:
                    return SetupSharedResource.Unknown;
            }
        }
    }

    /// <summary>
    /// The title shown for the short message software type on the review page. Both flags may be
    /// set, and then both titles are shown.
    /// </summary>
    public static class ShortMessageSoftwareTypeKeyPairValue
    {
        public static string GetTitle(ShortMessageSoftwareTypeEnumeration softwareType)
        {
            var independent = softwareType.HasFlag(ShortMessageSoftwareTypeEnumeration.Independent) ? SetupSharedResource.ShortMessageSoftwareTypeIndependent : null;
            var customerSite = softwareType.HasFlag(ShortMessageSoftwareTypeEnumeration.CustomerSite) ? SetupSharedResource.ShortMessageSoftwareTypeCustomerSite : null;
            if (independent != null && customerSite != null)
                return independent + "، " + customerSite;
            return independent ?? customerSite ?? SetupSharedResource.Unknown;
        }
    }
}
