/*
 * Exposes localized message texts as static string properties. Each property fetches one entry by
 * key from ResourceManager, using the culture held in resourceCulture; both are members of this
 * partial class. Nothing is computed or cached in these getters, so every read performs a fresh
 * lookup, and a change to resourceCulture between two reads changes the language of the next text
 * returned. The properties share no state beyond those two members and need no particular order of
 * calls. Most keys name a parameter-file setting followed by IsNotValid, and a few report monthly
 * or yearly parameter files that already exist or cannot be found or accessed.
 */
namespace Dalnoro.SharedConcepts.Resources
{
    public partial class OperationResultStatusResource
    {
        /// <summary>
        /// Every getter in this class passes its own property name as the literal key. The name and
        /// the literal must therefore be kept equal by hand: renaming only the property leaves the
        /// lookup on the old key, and editing only the literal points it at an entry that may not
        /// exist.
        /// </summary>
        public static string ParamFileStatusLunch_EIsNotValid
        {
            // Each property has only a getter, so a text cannot be replaced through this class at
            // run time; wording changes belong in the resource entries for each culture.
            get
            {
                // The culture argument is the shared resourceCulture, not a value chosen per call.
                // With the standard .NET ResourceManager, a null culture means the current
                // thread's UI culture, missing entries fall back through parent cultures to the
                // neutral resources, and a key found in no table yields null rather than an
                // exception, so callers can receive null here.
                return ResourceManager.GetString("ParamFileStatusLunch_EIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// The Lunch keys (_S, _E and Time) are three separate entries, so each returns only its
        /// own text, and a wording change meant for all three has to be made in three places.
        /// </summary>
        public static string ParamFileStatusLunch_SIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusLunch_SIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusLunch_TimeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusLunch_TimeIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup matches the key as written, so the literal must be copied character for
        /// character, including each underscore in M_M_Date_MainYear.
        /// </summary>
        public static string ParamFileStatusM_M_Date_MainYearIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusM_M_Date_MainYearIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most of its neighbours, this key does not end in IsNotValid. It is looked up the
        /// same way, and its meaning lives entirely in the resource text.
        /// </summary>
        public static string ParamFileStatusManagerPrevMonthAccess
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusManagerPrevMonthAccess", resourceCulture);
            }
        }

        /// <summary>
        /// Max_Ezafe1 and Max_Ezafe differ only by one digit. If one is used in place of the other,
        /// the code still compiles and simply returns the other entry's text, with no error at any
        /// point.
        /// </summary>
        public static string ParamFileStatusMax_Ezafe1IsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMax_Ezafe1IsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMax_EzafeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMax_EzafeIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMax_Mo_ShaIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMax_Mo_ShaIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// MaxHolidayW and MaxHolidOver use different stems. Each literal matches only its own
        /// property, so search for the exact text when locating the resource entry.
        /// </summary>
        public static string ParamFileStatusMaxHolidayWIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMaxHolidayWIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMaxHolidOverIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMaxHolidOverIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// MaxMonthlyEste and MaxYearlyEste are separate keys that share the same suffix, so each
        /// period has its own message entry.
        /// </summary>
        public static string ParamFileStatusMaxMonthlyEsteIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMaxMonthlyEsteIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMaxShabkarIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMaxShabkarIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMaxYearlyEsteIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMaxYearlyEsteIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Min_Abs2R and Min_AbsR, like Min_Mor2R and Min_MorR below, are pairs whose keys differ
        /// only by a "2". A lookup of either returns only its own entry.
        /// </summary>
        public static string ParamFileStatusMin_Abs2RIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_Abs2RIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMin_AbsRIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_AbsRIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMin_Ezafe1IsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_Ezafe1IsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMin_EzafeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_EzafeIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// The Min_ entries are independent lookups, so an entry missing for one culture affects
        /// only the property that reads it.
        /// </summary>
        public static string ParamFileStatusMin_Mor2RIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_Mor2RIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMin_MorRIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_MorRIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMin_Nbt_ShIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMin_Nbt_ShIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// MinHolidOver and MinShabkar have Max counterparts earlier in the class; each minimum and
        /// each maximum is its own resource entry.
        /// </summary>
        public static string ParamFileStatusMinHolidOverIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMinHolidOverIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMinShabkarIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMinShabkarIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// MissionWork is a single lookup like the rest, with no formatting step, so the resource
        /// text is returned exactly as stored.
        /// </summary>
        public static string ParamFileStatusMissionWorkIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMissionWorkIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthAbsJobranTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthAbsJobranTypeIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// From MonthAbsRounding through MonthShabKariRounding, most keys end in
        /// RoundingIsNotValid. MonthIsNotValid sits among them but carries no Rounding part, so do
        /// not group it with the rounding entries.
        /// </summary>
        public static string ParamFileStatusMonthAbsRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthAbsRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthDelayRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthDelayRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthEzRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthEzRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthHolidayWorkingRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthHolidayWorkingRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthMamRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthMamRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthMorRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthMorRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMonthShabKariRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMonthShabKariRoundingIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// MorKasrViaAbs and MorWork sit beside the Morning keys, but each literal is distinct and
        /// resolves only its own entry.
        /// </summary>
        public static string ParamFileStatusMorKasrViaAbsIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMorKasrViaAbsIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusMorning_SIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMorning_SIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most keys here, this one names a relation among three start values rather than a
        /// single setting. It is still one plain lookup that returns the stored text.
        /// </summary>
        public static string ParamFileStatusMorningAfternoonAndNightStartMustBeDifferentWithEachOther
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMorningAfternoonAndNightStartMustBeDifferentWithEachOther", resourceCulture);
            }
        }

        public static string ParamFileStatusMorWorkIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusMorWorkIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Nega_Mor, Night_S, Nof_Service and NofGates are separate keys. Because the underscores
        /// are part of each key, Nof_Service and NofGates cannot share an entry.
        /// </summary>
        public static string ParamFileStatusNega_MorIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusNega_MorIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusNight_SIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusNight_SIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusNof_ServiceIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusNof_ServiceIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusNofGatesIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusNofGatesIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// NowbatRounding ends in Rounding but does not start with Month, so it stands apart from
        /// the monthly rounding run above.
        /// </summary>
        public static string ParamFileStatusNowbatRoundingIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusNowbatRoundingIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusOneCardAbsTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusOneCardAbsTypeIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Monthly and yearly parameter files each have an AlreadyExist key and two not-found keys,
        /// one mentioning the cache and one the database. The caller decides which of them to
        /// return; these getters only supply the text.
        /// </summary>
        public static string ParamFileStatusParamFileMonthlyAlreadyExist
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileMonthlyAlreadyExist", resourceCulture);
            }
        }

        /// <summary>
        /// These long keys are matched exactly like the short ones, so every word of the literal
        /// must agree with the resource entry name.
        /// </summary>
        public static string ParamFileStatusParamFileMonthlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileMonthlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }

        public static string ParamFileStatusParamFileMonthlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileMonthlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }

        /// <summary>
        /// The yearly trio mirrors the monthly one key for key, so a wording change made to one
        /// period usually has to be made to the other by hand.
        /// </summary>
        public static string ParamFileStatusParamFileYearlyAlreadyExist
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileYearlyAlreadyExist", resourceCulture);
            }
        }

        public static string ParamFileStatusParamFileYearlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileYearlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }

        public static string ParamFileStatusParamFileYearlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusParamFileYearlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }

        /// <summary>
        /// Pay_Format and the PayFieldDelimeter, PayTimeDelimeter and PayWorthlessZero keys must
        /// keep their spelling exactly as written, because the lookup compares the literal with the
        /// stored entry name.
        /// </summary>
        public static string ParamFileStatusPay_FormatIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPay_FormatIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Three separate entries cover the field delimiter: one for its length, one for having a
        /// value, and one for its type.
        /// </summary>
        public static string ParamFileStatusPayFieldDelimeterLengthIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayFieldDelimeterLengthIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusPayFieldDelimeterMustHaveValue
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayFieldDelimeterMustHaveValue", resourceCulture);
            }
        }

        public static string ParamFileStatusPayFieldDelimeterTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayFieldDelimeterTypeIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// This key ties two settings together in one message. GetString returns the stored text
        /// unchanged, so any placeholders in it stay unfilled unless the caller formats them.
        /// </summary>
        public static string ParamFileStatusPayTimeDelimeterIsInConfilictWithPayWorthlessZeroEnumLengthIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayTimeDelimeterIsInConfilictWithPayWorthlessZeroEnumLengthIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusPayTimeDelimeterLengthIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayTimeDelimeterLengthIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusPayWorthlessZeroIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPayWorthlessZeroIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Prev_Min_Ez is its own key and does not share an entry with Min_Ezafe above.
        /// </summary>
        public static string ParamFileStatusPrev_Min_EzIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPrev_Min_EzIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// PwPort, SlPort, SuPort and VirdiPort each have their own entry, so a port message is
        /// localized separately for each prefix.
        /// </summary>
        public static string ParamFileStatusPwPortIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusPwPortIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Ramezan duration, start date and end date are three independent lookups, each returning
        /// only its own text for the current resourceCulture.
        /// </summary>
        public static string ParamFileStatusRamezanDurationIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusRamezanDurationIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusRamezanEDateIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusRamezanEDateIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusRamezanSDateIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusRamezanSDateIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// RasmiMissionOverTime and ServiceAssianment follow the same pattern; keep their literals
        /// exactly as written so they keep matching their resource entries.
        /// </summary>
        public static string ParamFileStatusRasmiMissionOverTimeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusRasmiMissionOverTimeIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusServiceAssianmentIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusServiceAssianmentIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusSlPortIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusSlPortIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Start_Day keeps its underscore in both the property name and the key, so the two stay
        /// identical.
        /// </summary>
        public static string ParamFileStatusStart_DayIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusStart_DayIsNotValid", resourceCulture);
            }
        }

        public static string ParamFileStatusSuPortIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusSuPortIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// Time_Service pairs with Nof_Service above as a separate entry; each returns only its own
        /// text.
        /// </summary>
        public static string ParamFileStatusTime_ServiceIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusTime_ServiceIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// TimeoutForDeviceConnect is looked up like every other key. If its entry is absent from
        /// all cultures, the standard resource manager returns null here.
        /// </summary>
        public static string ParamFileStatusTimeoutForDeviceConnectIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusTimeoutForDeviceConnectIsNotValid", resourceCulture);
            }
        }

        /// <summary>
        /// VirdiPort is the last key, and it completes the set of port messages; reading it
        /// repeatedly performs a new lookup each time.
        /// </summary>
        public static string ParamFileStatusVirdiPortIsNotValid
        {
            get
            {
                return ResourceManager.GetString("ParamFileStatusVirdiPortIsNotValid", resourceCulture);
            }
        }
    }
}
