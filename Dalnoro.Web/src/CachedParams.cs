/*
 * Keeps cached data for an MVC web app. Values stored in the ASP.NET session through
 * HttpContext.Current belong to one user, while private static fields are shared by every request.
 * Most lookups follow one path: check the session key, otherwise get a service from
 * MyDependencyResolver, store its result and return it. The monthly parameter file is the hub:
 * GetParamFile caches it by year and month and records its key in a twelve-slot array, and the
 * access-window, date and password-policy members read it for the current Persian month. Many
 * setters ignore their value and only clear, and the Remove methods combine those clears; every
 * session-based member needs a live HttpContext with session state.
 */
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web
{
    public static partial class CachedParams
    {
        #region ParamFile

        /// <summary>
        /// این ساعات و شیفت کارها به یک دلیل عجیب کش شده اند تا به محض تغییر شیفت کاری وجود آخرین تردد
        /// بتواند به درستی محاسبه شود، و همچنین به این دلیل که در تغییر تقویم سال آماری این مقدارها را پاک سازیم
        /// </summary>
        public static List<HpShiftModel> AllHpShifts
        {
            // Any assignment, whatever value is passed, leaves hpShiftModels null, so assigning
            // only drops the shared cache.
            set
            {
                hpShiftModels = value;//cache cleanup
                hpShiftModels = null;
            }
        }

        /// <summary>
        /// Static, so one list is shared by every user and request, unlike the session entries
        /// below.
        /// </summary>
        private static List<HpShiftModel> hpShiftModels;

        private const string CurrentUserGroupsSessionName = "CurrentUserGroupsSessionName";

        public static List<DtoGroupSummaryInformation> CurrentUserGroups
        {
            // Write-only; the list goes into the current user's session under the constant key
            // above.
            set => HttpContext.Current.Session[CurrentUserGroupsSessionName] = value;
        }

        private const string ActivePersonnelSpecsSessionName = "ActivePersonnelSpecsSessionName";
        private const string SelectiveEmployeesReportColumnsSessionName = "SelectiveEmployeesReportColumnsSessionName";

        public static List<DtoSpecialGroup> ActivePersonnelSpecs
        {
            set
            {
                // Storing new specs also drops the cached report columns, so no columns cached for
                // the previous specs remain.
                HttpContext.Current.Session[ActivePersonnelSpecsSessionName] = value;
                HttpContext.Current.Session[SelectiveEmployeesReportColumnsSessionName] = null;
            }
        }

        public static List<NameValueModel> SelectiveEmployeesReportColumns
        {
            // The assigned value is ignored; any assignment removes the session entry.
            set => HttpContext.Current.Session[SelectiveEmployeesReportColumnsSessionName] = null;
        }

        private static List<KeyValuePair<int, string>> allEmpTypesKeyValuePairs;
        private static List<SelectListItem> empTypesSelectListItems;

        public static List<KeyValuePair<int, string>> AllEmpTypesKeyValuePairs
        {
            // Read from the service once and kept until an assignment clears it.
            get => allEmpTypesKeyValuePairs ?? (allEmpTypesKeyValuePairs = MyDependencyResolver.Get<EmpTypeService>().GetAllEmpTypes());
            set
            {
                // Both fields end null, so the next get calls EmpTypeService again, and the
                // select-list field is dropped in the same step.
                allEmpTypesKeyValuePairs = value;//cache cleanup
                allEmpTypesKeyValuePairs = null;
                empTypesSelectListItems = null;
            }
        }

        private static List<SelectListItem> allPositionsSelectListItems;

        public static List<SelectListItem> AllPositionsSelectListItems
        {
            set
            {
                // Same clear-only pattern: the field ends null regardless of the value passed.
                allPositionsSelectListItems = value;
                allPositionsSelectListItems = null;
            }
        }
        private static List<SelectListItem> allServicesSelectListItems;
        public static List<SelectListItem> AllServicesSelectListItems
        {
            set
            {
                // Clear-only, like the positions list above.
                allServicesSelectListItems = value;
                allServicesSelectListItems = null;
            }
        }

        private static List<SelectListItem> allGradesSelectListItems;

        public static List<SelectListItem> AllGradesSelectListItems
        {
            set
            {
                // Clear-only, like the positions list above.
                allGradesSelectListItems = value;
                allGradesSelectListItems = null;
            }
        }

        private static List<DtoMonthSpecTitle> _activePersonnelKarkardMonthlySpecs;

        public static List<DtoMonthSpecTitle> ActivePersonnelKarkardMonthlySpecs
        {
            set
            {
                // Clear-only; the field ends null whatever is assigned.
                _activePersonnelKarkardMonthlySpecs = value;
                _activePersonnelKarkardMonthlySpecs = null;
            }
        }
        #endregion ParamFile

        #region  Manitoring

        private const string ParamFileSessionNameListSessionName = "ParamFileSessionNameListSessionName";
        private const string ParamFileSessionNameGetLogoSessionName = "ParamFileSessionNameGetLogoSessionName";

        /// <summary>
        /// Names of the session entries written by GetParamFile, indexed by month minus one. When
        /// the session holds none, a fresh array of twelve nulls is returned, and it is not stored
        /// until the setter is used.
        /// </summary>
        private static string[] ParamFileSessionNameList
        {
            get
            {
                var paramFileSessionNameList = HttpContext.Current.Session[ParamFileSessionNameListSessionName] as string[];
                return paramFileSessionNameList ?? new string[12];
            }
            set => HttpContext.Current.Session[ParamFileSessionNameListSessionName] = value;
        }

        #endregion

        /// <summary>
        /// The parameter file of a year and month for the user's branch, read once per session;
        /// RemoveParamFiles clears what was read.
        /// </summary>
        public static DtoParamFile GetParamFile(int year, int month)
        {
            // One key per year and month; for example, year 1402 and month 7 give
            // "ParamFile_1402_7".
            var sessionName = string.Format("ParamFile_{0}_{1}", year, month);
            var paramFile = HttpContext.Current.Session[sessionName] as DtoParamFile;
            if (paramFile != null) return paramFile;
            // Without a signed-in user an empty branch list is passed; otherwise the list holds
            // only the user's BranchCode.
            var branchCodes = SecurityContext.CurrentUser == null ? new List<int>() : new List<int> { SecurityContext.CurrentUser.BranchCode };
            paramFile = MyDependencyResolver.Get<ParamFileService>().ParamFileForYearAndMonthWithNearestReplace(branchCodes, year, month);
            HttpContext.Current.Session[sessionName] = paramFile;
            // Read, modify, write back: the getter may hand out a new array, so the setter call is
            // what keeps the change. Month 7 goes to slot 6. A month outside 1 to 12 throws
            // IndexOutOfRangeException here, after the file is already stored. Slots are kept per
            // month only, so reading the same month of another year overwrites the remembered
            // name.
            var sessionNames = ParamFileSessionNameList;
            sessionNames[month - 1] = sessionName;
            ParamFileSessionNameList = sessionNames;
            return paramFile;
        }

        public static void RemoveParamFiles()
        {
            // Empty slots are skipped. Each remembered entry is nulled, then the name list, then
            // the cached logo, so the next reads go back to ParamFileService.
            foreach (var sessionName in ParamFileSessionNameList.Where(s => s != null))
                HttpContext.Current.Session[sessionName] = null;
            ParamFileSessionNameList = null;
            HttpContext.Current.Session[ParamFileSessionNameGetLogoSessionName] = null;
        }

        /// <summary>
        /// The branch logo of the signed-in user, read once per session; null when none is set.
        /// </summary>
        public static byte[] GetLogo()
        {
            var logo = HttpContext.Current.Session[ParamFileSessionNameGetLogoSessionName] as byte[];
            if (logo != null) return logo;
            // When the service returns null or a record without a logo, null is stored. The check
            // above treats null as absent, so the service is asked again on the next call.
            logo = MyDependencyResolver.Get<ParamFileService>().ParamFileGetLogo()?.Logo;
            HttpContext.Current.Session[ParamFileSessionNameGetLogoSessionName] = logo;
            return logo;
        }

        #region ActiveDirectory

        public static bool IsActiveDirectoryEnable
        {
            get
            {
                // Reads the flag from the parameter file of the current Persian year and month,
                // which is loaded into the session on first use.
                var persianDateTime = PersianDateTime.Now;
                DtoParamFile paramFile = GetParamFile(persianDateTime.Year, persianDateTime.Month);
                return paramFile.ActiveDirectory;
            }
        }

        public static PersianDateTime ManagerPrevMonthAccess
        {
            get
            {
                PersianDateTime now = PersianDateTime.Now;
                DtoParamFile Pf = GetParamFile(now.Year,now.Month);
                // Moves back from now by the configured number of months; a value of 2 in month 5
                // gives a date in month 3.
                return now.AddMonths(-Pf.ManagerPrevMonthAccess);
            }
        }

        public static bool PositionNeed
        {
            get
            {
                PersianDateTime now = PersianDateTime.Now;
                DtoParamFile Pf = GetParamFile(now.Year,now.Month);
                // Taken from the current month's parameter file, like the other flags here.
                return Pf.Pos_Need;
            }
        }
        public static PersianDateTime EmployeePrevMonthAccess
        {
            get
            {

                PersianDateTime now = PersianDateTime.Now;
                DtoParamFile Pf = GetParamFile(now.Year,now.Month);
                // Same pattern as ManagerPrevMonthAccess, but uses EmpPrevMonthAccess.
                return now.AddMonths(-Pf.EmpPrevMonthAccess);
            }
        }

        public static PersianDateTime InvalidMonthToEdit
        {
            get
            {
                PersianDateTime now = PersianDateTime.Now;
                DtoParamFile Pf = GetParamFile(now.Year,now.Month);
                // Same pattern again: now minus InvalidMonthToEdit months.
                return now.AddMonths(-Pf.InvalidMonthToEdit);
            }
        }

        #endregion ActiveDirectory

        #region TodayDateString

        public static PersianDateTime GetEndDateOfMonth(PersianDateTime persianDateTime)
        {
            // The file is chosen by the calendar year and month of the given date, and its
            // Start_Day is passed on, so the end date depends on the configured start day.
            DtoParamFile paramFile = GetParamFile(persianDateTime.Year, persianDateTime.Month);
            PersianDateTime persianDateOfEndMonth =
                DalnoroDateAndTimeMethods.GetDalnoroEndDateOfMonth(paramFile.Start_Day, persianDateTime);
            return persianDateOfEndMonth;
        }
        public static int[] GetCurrentYearMonth(PersianDateTime persianDateTime)
        {            
            DtoParamFile paramFile = GetParamFile(persianDateTime.Year, persianDateTime.Month);
            PersianDateTime persianDateOfEndMonth =
                DalnoroDateAndTimeMethods.GetDalnoroEndDateOfMonth(paramFile.Start_Day, persianDateTime);
            // Element 0 holds the end date's year and element 1 its month, and callers index the
            // array this way.
            int[] values = new int[2];
            values[0] = persianDateOfEndMonth.Year;
            values[1] = persianDateOfEndMonth.Month;
            return values;
        }

        #endregion TodayDateString

        #region Cards

        private const string AllBranchCardsCacheKey = "AllBranchCardsCacheKey";
        public static List<DtoBranchCard> AllBranchCards
        {
            get
            {
                // Read from the service once per session; assigning null clears it.
                var branchCards = HttpContext.Current.Session[AllBranchCardsCacheKey] as List<DtoBranchCard>;
                if (branchCards != null) return branchCards;
                var cardService = MyDependencyResolver.Get<CardService>();
                // Loaded through CardService. A null result is stored as null, which counts as
                // absent, so it would be loaded again on the next read.
                branchCards = cardService.BranchCardGetList(new ServicePredicateBuilder<DtoBranchCard> { Criteria = Criteria<DtoBranchCard>.True() });
                HttpContext.Current.Session[AllBranchCardsCacheKey] = branchCards;
                return branchCards;
            }
            // Unlike the clear-only setters, this stores the value given, so assigning null is how
            // it is cleared.
            set => HttpContext.Current.Session[AllBranchCardsCacheKey] = value;
        }
        private const string AllActiveDailyCardsSessionName = "AllActiveDailyCardsSessionName";
        public static List<CardNameValueModel> AllActiveDailyCards
        {
            set
            {
                // The entry ends null whatever is assigned.
                HttpContext.Current.Session[AllActiveDailyCardsSessionName] = value;
                HttpContext.Current.Session[AllActiveDailyCardsSessionName] = null;
            }
        }

        private static List<SelectListItem> allActiveDailyCardsSelectListItems;

        public static List<SelectListItem> AllActiveDailyCardsSelectListItems
        {
            set
            {
                allActiveDailyCardsSelectListItems = value;
                allActiveDailyCardsSelectListItems = null;
            }
        }
        private static List<SelectListItem> allDailyCardsSelectListItems;

        public static List<SelectListItem> AllDailyCardsSelectListItems
        {
            set
            {
                allDailyCardsSelectListItems = value;
                allDailyCardsSelectListItems = null;
            }
        }
        private const string AllActiveCardsNameValueSessionName = "AllActiveCardsNameValueSessionName";
        public static List<CardNameValueModel> AllActiveCardsNameValue
        {
            set
            {
                // Clear-only; the value passed is overwritten at once.
                HttpContext.Current.Session[AllActiveCardsNameValueSessionName] = value;
                HttpContext.Current.Session[AllActiveCardsNameValueSessionName] = null;
            }
        }
        private const string AllActiveCardsSessionName = "AllActiveCardsSessionName";

        public static List<BranchCardModel> AllActiveCards
        {
            get
            {
                var activeCards = HttpContext.Current.Session[AllActiveCardsSessionName] as List<BranchCardModel>;
                if (activeCards != null) return activeCards;
                var cardService = MyDependencyResolver.Get<CardService>();
                var mapper = MyDependencyResolver.Get<AutoMapper.IMapper>();
                // CardService results are mapped to BranchCardModel through the AutoMapper
                // IMapper, and the session keeps the mapped list.
                activeCards = mapper.Map<List<BranchCardModel>>(cardService.GetAllActiveCards());
                HttpContext.Current.Session[AllActiveCardsSessionName] = activeCards;
                return activeCards;
            }
            set
            {
                // Clears the entry whatever is assigned, so the getter reloads from CardService
                // next time.
                HttpContext.Current.Session[AllActiveCardsSessionName] = value;
                HttpContext.Current.Session[AllActiveCardsSessionName] = null;
            }
        }
        public static List<BranchCardModel> AllActiveTimerCards
        {
            get
            {                
                // Filters the cached active cards on each call and returns a new list, so changing
                // that list does not change the session copy.
                return AllActiveCards.Where(s => s.CardTimerOrCounter == CardTimerCounterEnumeration.Timer).ToList();
            }
        }
        public static List<BranchCardModel> AllActiveCounterCards
        {
            get
            {                
                // Counter counterpart of AllActiveTimerCards; it also builds a new list per call.
                return AllActiveCards.Where(s => s.CardTimerOrCounter == CardTimerCounterEnumeration.Counter).ToList();
            }
        }
        private static List<SelectListItem> allActiveCardsSelectListItems;

        public static List<SelectListItem> AllActiveCardsSelectListItems
        {
            set
            {
                // Clear-only; the field ends null.
                allActiveCardsSelectListItems = value;
                allActiveCardsSelectListItems = null;
            }
        }

        /// <summary>
        /// Clears the card caches held in the session and in static fields; RemoveAllCache calls
        /// it.
        /// </summary>
        public static void RemoveCardsCaches()
        {
            // The AllBranchCards setter stores its value, so null clears it. The other members
            // below clear no matter what is passed.
            AllBranchCards = null;
            AllActiveDailyCards = null;
            AllActiveDailyCardsSelectListItems = null;
            AllActiveCardsNameValue = null;
            allActiveCardsSelectListItems = null;
            AllActiveCards = null;
            AllActiveCardsSelectListItems = null;
            AllDailyCardsSelectListItems = null;
        }
        #endregion Cards

        #region  Gate

        private const string GetGatesCountSessionName = "GetGatesCountSessionName";

        public static int GetGatesCount
        {
            get
            {
                // Casting the stored object to int? gives null when the entry is absent. A count
                // of 0 is non-null, so it is cached like any other number.
                int? gatesCount = (int?)HttpContext.Current.Session[GetGatesCountSessionName];
                if (gatesCount != null) return gatesCount.Value;
                var gateService = MyDependencyResolver.Get<GateService>();
                gatesCount = gateService.GateGetAllCount();
                HttpContext.Current.Session[GetGatesCountSessionName] = gatesCount;
                return gatesCount.Value;
            }
            // Ignores the value; any assignment makes the next read ask GateService again.
            set => HttpContext.Current.Session[GetGatesCountSessionName] = null;
        }

        private const string AllGateSelectListItemsSessionName = "AllGateSelectListItemsSessionName";
        public static List<SelectListItem> AllGateSelectListItems
        {
            set
            {
                // Clear-only; the entry ends null.
                HttpContext.Current.Session[AllGateSelectListItemsSessionName] = value;
                HttpContext.Current.Session[AllGateSelectListItemsSessionName] = null;
            }
        }

        private const string AllDevicesSessionName = "AllDevicesSessionName";

        public static List<DeviceModel> AllDevices
        {
            set
            {
                // Clear-only; the entry ends null.
                HttpContext.Current.Session[AllDevicesSessionName] = value;
                HttpContext.Current.Session[AllDevicesSessionName] = null;
            }
        }

        private const string MonthsRangeSessionName = "MonthsRangeSessionName";

        public static List<string[]> MonthsRangeDropDownItems
        {
            set
            {
                // Clear-only; RemoveAllCache uses it to drop the months range.
                HttpContext.Current.Session[MonthsRangeSessionName] = value;
                HttpContext.Current.Session[MonthsRangeSessionName] = null;
            }
            
        }

        #endregion  Gate

        #region MazadMor MenuItem
        private const string MazadMorMenuItemStateSessionName = "MazadMorMenuItemStateSessionName";

        public static KeyValuePair<bool, string> MazadMorMenuItemState
        {
            get
            {
                // A missing entry gives a default pair with a null title, which fails the check
                // below and forces a recompute. A stored pair is returned only when its title is
                // non-blank.
                KeyValuePair<bool, string> retVal = HttpContext.Current.Session[MazadMorMenuItemStateSessionName] == null ? new KeyValuePair<bool, string>() : (KeyValuePair<bool, string>)HttpContext.Current.Session[MazadMorMenuItemStateSessionName];
                if(string.IsNullOrWhiteSpace(retVal.Value) == false) return retVal;
                
                var persianDateTimeNow = PersianDateTime.Now;
                // Because Day is at least 1, last is true in month 12 and in month 1, and false in
                // every other month.
                var last = persianDateTimeNow.Month == 12 && persianDateTimeNow.Day >= 01 || persianDateTimeNow.Month <= 01;
                
                // In month 12 after day 1 the title uses next year; on day 1 of month 12 and in
                // all other months it uses the current year. For example, month 12 day 10 of 1402
                // gives 1403.
                var endYear = persianDateTimeNow.Month > 12 || (persianDateTimeNow.Month == 12 && persianDateTimeNow.Day > 01) ? persianDateTimeNow.AddYears(1).Year : persianDateTimeNow.Year;
                // The resource text and the year are joined, then passed through
                // ToCurrentCultureNumber before being cached.
                var title = (Resources.Menu_121117 + " " + endYear).ToCurrentCultureNumber();
                retVal = new KeyValuePair<bool, string>(last, title);
                HttpContext.Current.Session[MazadMorMenuItemStateSessionName] = retVal;
                return retVal;
            }
        }
        #endregion MazadMor MenuItem

        #region EmployeeTitle

        /// <summary>
        /// Static auto-properties: one value is shared by every user, unlike the session-held
        /// titles that read them.
        /// </summary>
        public static bool? IsPersNoEqualsWithEmpNo { get; set; }


        public static bool? ConvertToPersNo { get; set; }

        private const string EmpNoTitleSessionName = "EmpNoTitleSessionName";

        public static string EmpNoTitle
        {
            get
            {
                // A stored non-blank title is returned as is, so changing the two flags later has
                // no effect in this session until the setter replaces or clears the title.
                string title = (string)HttpContext.Current.Session[EmpNoTitleSessionName];
                if (string.IsNullOrWhiteSpace(title) == false) return title;
                // Gives Pers_No when IsPersNoEqualsWithEmpNo is false, or when it is true and
                // ConvertToPersNo is false. Gives Emp_No when IsPersNoEqualsWithEmpNo is null, or
                // when it is true and ConvertToPersNo is true or null.
                if (IsPersNoEqualsWithEmpNo == true && ConvertToPersNo == false) 
                    title = Resources.Pers_No;
                else if (IsPersNoEqualsWithEmpNo == false)
                    title = Resources.Pers_No;
                else
                    title = Resources.Emp_No;
                HttpContext.Current.Session[EmpNoTitleSessionName] = title;
                return title;
            }
            set => HttpContext.Current.Session[EmpNoTitleSessionName] = value;
        }

        private const string PersNoTitleSessionName = "PersNoTitleSessionName";
        public static string PersNoTitle
        {
            get
            {
                string title = (string)HttpContext.Current.Session[PersNoTitleSessionName];
                if (string.IsNullOrWhiteSpace(title) == false) return title;
                // Mirrors EmpNoTitle: the same conditions pick the opposite resource, so the two
                // titles differ whenever both are computed here.
                if (IsPersNoEqualsWithEmpNo == true && ConvertToPersNo == false)
                    title = Resources.Emp_No;
                else if (IsPersNoEqualsWithEmpNo == false)
                    title = Resources.Emp_No;
                else
                    title = Resources.Pers_No;
                HttpContext.Current.Session[PersNoTitleSessionName] = title;
                return title;
            }
            set => HttpContext.Current.Session[PersNoTitleSessionName] = value;
        }
        #endregion EmployeeTitle

        #region EzReasons
        private const string AllEzReasonsCacheKey = "AllEzReasonsCacheKey";
        public static List<DtoEzReason> AllEzReasons
        {
            set
            {
                // Clear-only; the entry ends null whatever is assigned.
                HttpContext.Current.Session[AllEzReasonsCacheKey] = value;
                HttpContext.Current.Session[AllEzReasonsCacheKey] = null;
            }
        }

        #endregion EzReasons

        #region SelectiveReport

        private const string WFOverTimeReportRequestStatusSessionName = "WFOverTimeReportRequestStatusSessionName";
        public static List<NameValueModel> WFOverTimeReportRequestStatus
        {
            set => HttpContext.Current.Session[SelectiveEmployeesReportColumnsSessionName] = null;
        }

        #endregion SelectiveReport

        #region TodayStringForReqiestedDaily
        private const string TodayDateStringSessionName = "TodayDateStringSessionName";

        public static string GetTodayString
        {
            get {
                // A non-blank string stored under the key wins. Otherwise today's Persian date is
                // formatted and returned without being stored, so each such call formats it again.
                var persianDate = (string)HttpContext.Current.Session[TodayDateStringSessionName];
                if (string.IsNullOrWhiteSpace(persianDate) == false)
                    return persianDate;
                persianDate = PersianDateTime.Now.ToShortDateString();
                return persianDate;
            }
        }

        #endregion TodayStringForReqiestedDaily
        #region AllCache


        /// <summary>
        /// Clears the parameter files and logo, then the card caches, then the months-range entry.
        /// The static shift, employee-type and select-list fields and the personnel specs are left
        /// as they are.
        /// </summary>
        public static void RemoveAllCache()
        {
            RemoveParamFiles();
            RemoveCardsCaches();
            MonthsRangeDropDownItems = null;
        }

        #endregion AllCache

        #region PasswordPolicy

        public static bool IsComplexPasswordEnabled
        {
            get
            {
                PersianDateTime persianDateTime = PersianDateTime.Now;
                // Goes through GetParamFile on every access, so the value follows the
                // session-cached file of the current month.
                return GetParamFile(persianDateTime.Year, persianDateTime.Month).K_UPC;
            }
        }

        public static byte MinPasswordLength
        {
            get
            {
                PersianDateTime persianDateTime = PersianDateTime.Now;
                return GetParamFile(persianDateTime.Year, persianDateTime.Month).K_UPML;
            }
        }

        /// <summary>
        /// Groups the same two settings as the outer properties; each access resolves the file
        /// again for the current month.
        /// </summary>
        public static class PasswordPolicy
        {
            /// <summary>
            /// A property rather than a field: it is evaluated on each access, so a new month picks
            /// up that month's file.
            /// </summary>
            private static DtoParamFile _paramFile
            {
                get
                {
                    PersianDateTime persianDateTime = PersianDateTime.Now;
                    return GetParamFile(persianDateTime.Year, persianDateTime.Month);
                }
            }

            public static bool IsComplexPasswordEnabled => _paramFile.K_UPC;

            public static byte MinPasswordLength => _paramFile.K_UPML;
        }

        #endregion PasswordPolicy
    }
}
