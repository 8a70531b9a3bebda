/*
 * Lists increment and decrement kinds numbered 0 to 34 in declaration order. There is no data
 * contract attribute, and only the first entries carry WebExpositor resource ids. Increments and
 * decrements are not grouped by value.
 */
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum IncTypeEnumeration : short
    {
        [WebExpositor(ResourceId = "DailyEsteh")]
        DailyVacationDecrement = 0,

        [WebExpositor(ResourceId = "ResetToZeroRemainKardex")]
        MakeZero = 1,

        [WebExpositor(ResourceId = "HourlyVacation")]
        HourlyVacationDecrement = 2,

        [WebExpositor(ResourceId = "DecrementAfterKardexCalculate")]
        KasrDecrement = 3,
        /// <summary>
        /// From here, only MazadMorDecrement carries a WebExpositor resource id.
        /// </summary>
        ManualDecrerament = 4,

        [WebExpositor(ResourceId = "MazadMor")]
        MazadMorDecrement = 5,
        AutomaticIncreament = 6,
        ManualIncreament = 7,
        ScriptIncreament = 8,
        JanbazIncreament = 9,
        BirthDayIncreament = 10,
        HiringDayIncreament = 11,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        BeforeCheckIn = 12,
        BeforeCheckOut = 13,
        CheckIn = 14,
        CheckOut = 15,
        ContinueExit = 16,
        Daily = 17,
        DamStandard = 18,
        FirstHalf = 19,
        Hourly = 20,
        Incremental = 21,
        /// <summary>
        /// The manual kinds from 22 to 26 sit apart from ManualDecrerament (4) and ManualIncreament
        /// (7), so a range test over 0 to 11 misses them.
        /// </summary>
        ManualDecreaseOfAbsence = 22,
        ManualDecrementOfLackOfMission = 23,
        ManualIncrementCompensationOfQualificationAcknowledgement = 24,
        ManualIncrementReward = 25,
        ManualOtherIncrement = 26,
        Nothing = 27,
        Permanent = 28,
        PrsnCaBim = 29,
        PrsnCaBimKsr = 30,
        Random = 31,
        SecondHalf = 32,
        Storable = 33,
        WithoutCalculateKW = 34
    }
}
