/*
 * Holds process-wide settings and helpers for the web layer in a static partial class. Settings
 * read from the application configuration are captured in static fields before the class is first
 * used. Values that come from SoftwareInformationService, such as the serial, software type and
 * active service, are fetched on first read and kept in private backing fields for the rest of the
 * process. The workflow and self address properties join the configured protocol with host and
 * port fields on every read. The rest are paging and Bootstrap constants, status-text helpers, a
 * menu-width calculation and access checks that ask the service on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using System.Configuration;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using System.Text.RegularExpressions;
using System.Web.Routing;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Controllers;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>
        /// Public mutable statics with built-in defaults; WorkFlowSoftwareUrl and
        /// WorkFlowSoftwareIsIp read them on every access, so reassigning them at runtime changes
        /// those results at once.
        /// </summary>
        public static string WorkFlowSoftwareIpOrDomain = "localhost";

        public static string WorkFlowSoftwarePort = "7076";

        public static string PreSaleSoftwareIpOrDomain = "localhost";

        /// <summary>
        /// These configuration values are read once, during static initialization, so changing the
        /// config file needs an application restart to take effect here.
        /// </summary>
        public static string SelfSoftwarePort = ConfigurationManager.AppSettings["SelfPort"];

        public static string SelfUIUrl = ConfigurationManager.AppSettings["SelfUIUrl"];

        public static string HttpPorotocol = ConfigurationManager.AppSettings["HttpPorotocol"];

        /// <summary>
        /// ToLower is called directly on the setting, so a missing casLogin or SCSFOS key throws
        /// while the class initializes, and every later use of StaticAssets fails.
        /// </summary>
        public static bool IsCasLogin = ConfigurationManager.AppSettings["casLogin"].ToLower() == "true";

        public static bool IsChangShiftForWall = ConfigurationManager.AppSettings["SCSFOS"].ToLower() == "true";

        public static int CasType = ConfigurationManager.AppSettings["casType"].ToInt32();

        /// <summary>
        /// Reading this triggers the lazy SoftwareInformation lookup, so the first call may go to
        /// SoftwareInformationService.
        /// </summary>
        public static bool IsSoftwareHospitalVersion => SoftwareInformation == SoftwareTypeEnumeration.Hostpital;

        /// <summary>
        /// Both CAS modes need casLogin to be true; casType 1 selects this one and 2 selects the
        /// SAML one, and any other number enables neither.
        /// </summary>
        public static bool IsUOTCas => IsCasLogin && CasType == 1;

        public static bool IsSAMLCas => IsCasLogin && CasType == 2;

        public static string CasLogoutUrl = ConfigurationManager.AppSettings["casLogoutURL"];

        public static string CasSAMLPublicKey = ConfigurationManager.AppSettings["casSPK"];

       /// <summary>
       /// The comparison ignores case, so "TRUE" or "True" both turn logging on; a missing key
       /// throws during initialization.
       /// </summary>
       public static bool LogInfo= ConfigurationManager.AppSettings["LogInfo"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase);
        public static string WorkFlowSoftwareUrl
        {
            get
            {
                var fullPath = HttpPorotocol + "://" + WorkFlowSoftwareIpOrDomain;
                if (string.IsNullOrWhiteSpace(WorkFlowSoftwarePort))
                    return $"{fullPath}/";
                return $"{fullPath}:{WorkFlowSoftwarePort}/";
            }
        }
        

        public static bool WorkFlowSoftwareIsIp
        {
            get
            {
                if (string.IsNullOrWhiteSpace(WorkFlowSoftwareIpOrDomain))
                    return false;
                return Regex.IsMatch(WorkFlowSoftwareIpOrDomain, @"[^\d.]") == false;
            }
        }

        /// <summary>
        /// Same shape as WorkFlowSoftwareUrl, but it uses PreSaleSoftwareIpOrDomain with the
        /// configured SelfPort.
        /// </summary>
        public static string SelfSoftwareUrl
        {
            get
            {
                var fullPath = HttpPorotocol + "://" + PreSaleSoftwareIpOrDomain;
                return string.IsNullOrWhiteSpace(SelfSoftwarePort) ? $"{fullPath}/" : $"{fullPath}:{SelfSoftwarePort}/";
            }
        }

        /// <summary>
        /// Same digits-and-dots test as WorkFlowSoftwareIsIp, applied to PreSaleSoftwareIpOrDomain;
        /// a blank host gives false.
        /// </summary>
        public static bool SelfSoftwareIsIp
        {
            get
            {
                if (string.IsNullOrWhiteSpace(PreSaleSoftwareIpOrDomain))
                    return false;
                return !Regex.IsMatch(PreSaleSoftwareIpOrDomain, @"[^\d.]");
            }
        }

        /// <summary>
        /// Nullable, so null means no lookup has run yet; the first read of SoftwareSerial fills
        /// it.
        /// </summary>
        public static bool? HasSoftwareWorkFlow { get; set; }

        public static bool HasAutoCollectSystem { get; set; }

        public static string OrganizationName { get; set; }

        private static string _softwareSerial;

        /// <summary>
        /// Cached after the first non-empty result. The first read also sets HasSoftwareWorkFlow,
        /// then appends four non-breaking spaces and the first letter of the software type name, or
        /// "N" when that text is empty. For example, serial "X1" with type Hostpital becomes
        /// "X1&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;H".
        /// </summary>
        public static string SoftwareSerial
        {
            get
            {
                if (!string.IsNullOrEmpty(_softwareSerial))
                    return _softwareSerial;
                var service = MyDependencyResolver.Get<SoftwareInformationService>();
                HasSoftwareWorkFlow = service.HasWorkFlow();
                _softwareSerial = service.GetSerialNumber();
                var type = service.GetSoftwareType().ToString();
                _softwareSerial = string.Format("{0}&nbsp;&nbsp;&nbsp;&nbsp;{1}", _softwareSerial, !string.IsNullOrEmpty(type) ? type.Substring(0, 1) : "N");
                return _softwareSerial;
            }
        }
        /// <summary>
        /// Queries the service on every read and returns the bare serial with no type suffix,
        /// storing it in the same field that SoftwareSerial uses as its cache.
        /// </summary>
        public static string SoftwareSerialForCheck
        {
            get
            {
                var service = MyDependencyResolver.Get<SoftwareInformationService>();
                _softwareSerial = service.GetSerialNumber();
                return _softwareSerial;
            }
        }

        public static string SoftwearSerialNumber { get; set; }

        private static string _footerDescription;
        /// <summary>
        /// Cached from the resource text on first read; if the resource is empty, the check fails
        /// each time and the resource is read again.
        /// </summary>
        public static string FooterDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(_footerDescription))
                    return _footerDescription;
                _footerDescription = Resources.CopyRightText;
                return _footerDescription;
            }
        }

        /// <summary>
        /// None serves as the "not loaded" marker, so a service answer of None is never kept and is
        /// requested again on the next read.
        /// </summary>
        private static AdditionalServiceEnumeration _activeService;

        public static AdditionalServiceEnumeration ActiveService
        {
            get
            {
                if (_activeService == AdditionalServiceEnumeration.None)
                {
                    var service = MyDependencyResolver.Get<SoftwareInformationService>();
                    _activeService = service.GetActiveService();
                }
                return _activeService;
            }
        }

        private static string _versionOfSoftware;

        private static CultureInfo _currentCulture;

        private static string _currentCultureName;

        public static string VersionOfSoftware
        {
            get
            {
                if (!string.IsNullOrEmpty(_versionOfSoftware))
                    return _versionOfSoftware;
                _versionOfSoftware =
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().ToCurrentCultureNumber();
                return _versionOfSoftware;
            }
        }

        /// <summary>
        /// Re-read from configuration on each access and compared exactly, so only lowercase "true"
        /// enables cloud mode, unlike the case-folded flags above.
        /// </summary>
        public static bool IsCloud
        {
            get
            {
                return ConfigurationManager.AppSettings["ICD"] == "true";
            }
        }


        public static string CloudId
        {
            get; set;
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 when the key is missing and throws FormatException when the
        /// value is not a number.
        /// </summary>
        public static int CaptchacCount
        {
            get
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["CaptchacCount"]);
            }
        }
        public const string ImageDirectoryRelativePath = "~/Temp/";

        public const int ItemsPerPage10 = 10;

        public const int ItemsPerPage12 = 12;

        public const int ItemsPerPage15 = 15;

        public const int ItemsPerPage20 = 20;

        public const int ItemsPerPage22 = 22;

        public const int ItemsPerPage25 = 25;

        public const int ItemsPerPage100 = 100;

        public const int ItemsPerPage200 = 200;

        /// <summary>
        /// برای حالتی که لیست صفحه دار مد نظر نیست و همگی با هم باید نمایش داده شوند
        /// </summary>
        public const int ItemsPerPageInfinite = int.MaxValue;

        /// <summary>
        /// Splits finalWidth evenly across all groups, then counts only the visible ones (Key
        /// true). It returns the Bootstrap column span (12 divided by the visible count) and the
        /// total pixel width of the visible groups. For example, 1200 px with 4 groups, 3 of them
        /// visible, gives 300 px each and the result (4, "900px"). Both divisions are integer
        /// divisions, so 5 visible groups give a span of 2. An empty list or no visible group
        /// throws DivideByZeroException.
        /// </summary>
        public static KeyValuePair<int, string> GetMenuWidth(int finalWidth, List<KeyValuePair<bool, int[]>> menuCodeGroups)
        {
            var menuWidth = finalWidth / menuCodeGroups.Count;
            var visibleMenuLenght = menuCodeGroups.Count(m => m.Key);
            var widthMenuPxForColumns = visibleMenuLenght * menuWidth;

            return new KeyValuePair<int, string>(12 / visibleMenuLenght, string.Format("{0}px", widthMenuPxForColumns));
        }
        /// <summary>
        /// برای استفاده به عنوان  BootStrap className برای عدم نمایش عنصر
        /// </summary>
        public const string BootstrapDisabledCssClassName = "disabled";

        /// <summary>
        /// برای استفاده به عنوان  BootStrap className برای عدم نمایش عنصر
        /// </summary>
        public const string BootstrapHiddenCollapseCssClassName = "collapse";

        /// <summary>
        /// برای استفاده به عنوان  BootStrap className برای  نمایش عنصر
        /// </summary>
        public const string BootstrapVisibleCollapseCssClassName = "collapse in";

        /// <summary>
        /// برای استفاده به عنوان  BootStrap className برای عدم نمایش عنصر
        /// </summary>
        public const string BootstrapHiddenCssClassName = "hidden";

        /// <summary>
        /// برای استفاده به عنوان  BootStrap className برای نمایش عنصر
        /// </summary>
        public const string BootstrapVisibleCssClassName = "";

        private static SoftwareTypeEnumeration? softwareInformation;

        /// <summary>
        /// There is no locking, so concurrent first reads may each call the service; all of them
        /// then store the same kind of value.
        /// </summary>
        public static SoftwareTypeEnumeration SoftwareInformation
        {
            get
            {
                // Read from the service on first use, then kept for the process.
                if (softwareInformation == null)
                {
                    var service = MyDependencyResolver.Get<SoftwareInformationService>();
                    softwareInformation = service.GetSoftwareType();
                }
                return softwareInformation.Value;
            }
        }

        /// <summary>
        /// Each item's Value is parsed as an int, which throws on non-numeric text; items above
        /// maxDay are dropped, so maxDay 30 removes an item whose value is 31.
        /// </summary>
        public static List<SelectListItem> GetMonthDays(int maxDay)
        {
            return MonthDaysSelectListItems.Where(c => int.Parse(c.Value) <= maxDay).ToList();
        }

        /// <summary>
        /// Static, so any list stored in these fields is shared by every request and user of the
        /// application.
        /// </summary>
        private static List<SelectListItem> _filterList0;
        private static List<SelectListItem> _yearsSelectListItems;
        private static List<SelectListItem> _filterList1;
        private static List<SelectListItem> _monthDaysSelectListItems;
        private static List<SelectListItem> _accessDomainSelectListItems;
        private static List<SelectListItem> _accessDomainWithoutAdminSelectListItems;
        private static List<SelectListItem> _accessDomainWithoutAdminAndCompanySelectListItems;
        private static List<SelectListItem> _accessDomainWithoutOrgdminAndCompanySelectListItems;
        private static List<SelectListItem> _nationalCodeTypeSelectListItems;
        private static List<SelectListItem> _gendersSelectListItems;
        private static List<SelectListItem> _nationalSelectListItems;
        private static List<SelectListItem> _nationalSelectListItemsAgent;
        private static List<SelectListItem> _purses;
        private static List<SelectListItem> _purses2;
        private static List<SelectListItem> _closeReasons;
        private static List<SelectListItem> _entityHalls;
        private static List<SelectListItem> _messageTemplates;
        private static List<SelectListItem> serviceTypes;
        private static List<SelectListItem> red;
        private static List<SelectListItem> yellow;
        private static List<SelectListItem> OldServicesCategories;
        private static List<SelectListItem> servicesCategories;
        private static List<SelectListItem> GroupItemsAll;
        private static List<SelectListItem> massTypeItems;
        private static List<SelectListItem> doctorsCategoriesListItems;
        private static List<SelectListItem> entitiesWithoutWorkFlowusCategoriesListItems;
        private static List<SelectListItem> customerTypeListItems;
        private static List<SelectListItem> periodListItems;
        private static List<SelectListItem> streetListItems;
        private static List<SelectListItem> cityListItems;
        private static List<SelectListItem> villageListItems;
        private static List<SelectListItem> avenueListItems;
        private static List<SelectListItem> alleyListItems;
        private static List<SelectListItem> villaListItems;
        private static List<SelectListItem> neighborhoodListItems;
        private static List<SelectListItem> districtListItems;
        private static List<SelectListItem> provinceListItems;
        private static List<SelectListItem> serviceTypeListItems;
        private static List<SelectListItem> servicesCategoryListItems;
        private static List<SelectListItem> servicesCategoryListItemsForService;
        private static List<SelectListItem> requestServicesCategoryListItemsForService;
        private static List<SelectListItem> serviceListItems;
        private static List<SelectListItem> requestServiceListItems;
        private static List<SelectListItem> requestServicePackageListItems;
        private static List<SelectListItem> entitiesCategoryListItems;
        private static List<SelectListItem> EntityCode;

        public static bool Local = false;
        private static List<SelectListItem> doctorDisplayNames;
        private static List<SelectListItem> gradeMenu;
        private static List<SelectListItem> sampleTypePersonYearsCodeMenu;
        private static List<SelectListItem> performancePersonBehaviorMenu;
        private static List<SelectListItem> performanceWorkBehaviorMenu;

        private static List<SelectListItem> turnRequestPackagesListItems;

        private static List<SelectListItem> turnRequestGroupItemsListItems;

        private static List<SelectListItem> receptionItemsListItems;
        private static List<SelectListItem> languageCodeMenu;
        private static List<SelectListItem> MotivCodeMenu;
        private static List<SelectListItem> customerTypeCodeMenu;
        private static List<SelectListItem> customerYearsPersonCodeMenu;
        private static List<SelectListItem> messageCategoryTypeCodeMenu;
        private static List<SelectListItem> academicGradeCodeMenu;
        private static List<SelectListItem> maritalStatusCodeMenu;
        private static List<SelectListItem> militaryServiceSystemCodeMenu;
        private static List<SelectListItem> academicOccupationCodeMenu;
        private static List<SelectListItem> estekhdamCategoryCodeMenu;
        private static List<SelectListItem> militaryServiceTypeCodeMenu;
        private static List<SelectListItem> storeMenu;
        private static List<SelectListItem> commissionTypeMenu;
        private static List<SelectListItem> commisiionAssetTypeMenu;
        private static List<SelectListItem> fileTemplateMenu;
        private static List<SelectListItem> dotStatusLocation;
        private static List<SelectListItem> bookCodNos;
        private static List<SelectListItem> histFileCodNos;
        private static List<SelectListItem> amalCodes;
        private static List<SelectListItem> sTypeNumCodes;

        private static string _webServicePath;

        /// <summary>
        /// Loaded lazily from the SelfUrlService setting; if the key is missing, the field stays
        /// null and the setting is looked up again on the next read.
        /// </summary>
        public static string WebServicePath
        {
            get
            {
                if (_webServicePath == null)
                    _webServicePath = ConfigurationManager.AppSettings["SelfUrlService"];
                return _webServicePath;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on three status names returns fixed display text; any other
        /// input, including "approved", is returned unchanged.
        /// </summary>
        public static string GetMessageFromResource1(string enumValue)
        {
            switch (enumValue)
            {
                case "Reject":
                    return "رد شده";
                case "Approved":
                    return "تایید شده";
                case "InProgress":
                    return "در حال بررسی";
                default:
                    return enumValue;
            }
        }

       
        /// <summary>
        /// Each value of enumType is cast to FinalApprovedEnum and paired with its ToString name.
        /// Dictionary.Add throws if two names share one value, and Enum.GetValues throws if
        /// enumType is not an enum.
        /// </summary>
        public static Dictionary<FinalApprovedEnum, string> GetEnumItemsValues1(Type enumType)
        {
            var result = new Dictionary<FinalApprovedEnum, string>();

            foreach (var enumValue in Enum.GetValues(enumType))
            {
                result.Add((FinalApprovedEnum) enumValue, enumValue.ToString());
            }

            return result;
        }

        public static void CreateActionResult(Exception ex, string controller, string action)
        {
            var hInfo = new HandleErrorInfo(ex, controller, action);
            var result = new ViewResult()
            {
                ViewName = "~/Views/Error/Index.cshtml",
                ViewData = new ViewDataDictionary<HandleErrorInfo>(hInfo)
            };
        }

        /// <summary>
        /// The service is resolved and asked on every call; the result is not cached here, unlike
        /// the lazy properties above.
        /// </summary>
        public static bool HasAccessReceptionService()
        {
            var service = MyDependencyResolver.Get<SoftwareInformationService>();
            return service.HasAccessReceptionService();
        }

        public static bool HasAccessSmsService()
        {
            var service = MyDependencyResolver.Get<SoftwareInformationService>();
            return service.HasAccessSmsService();
        }

        /// <summary>
        /// Uses the cached parameter file for the given year and month. It returns true only when
        /// the SMTP address, sender email and password are all non-blank and the port has a value
        /// other than 0. A missing file, a null port or port 0 gives false.
        /// </summary>
        public static bool HasEmailServer(int year, int month)
        {

            var paramFile = CachedParams.GetParamFile(year, month);
            if (paramFile == null)
                return false;

            if (!string.IsNullOrWhiteSpace(paramFile.SmtpAddress) && !string.IsNullOrWhiteSpace(paramFile.SmtpEmail) &&
                paramFile.SmtpPort.HasValue && paramFile.SmtpPort.Value != 0 && !string.IsNullOrWhiteSpace(paramFile.SmtpEmailPassword))
                return true;

            return false;
        }

        /// <summary>
        /// Like the other access checks, this resolves the service again on each call and returns
        /// its answer directly.
        /// </summary>
        public static bool HasAccessLocationService()
        {
            var service = MyDependencyResolver.Get<SoftwareInformationService>();
            return service.HasAccessLocationService();
        }
    }
}
