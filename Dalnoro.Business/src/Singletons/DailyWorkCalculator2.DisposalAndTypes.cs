/*
 * Defines the private enumerations, small result holders and disposal members of
 * DailyWorkCalculator2, along with a net-minutes calculation for one employee work record.
 * CalculateNetMinutes starts from the record's presence minutes and adds or subtracts each
 * non-null component. It uses GetDuration for each component's length, and GetDifference or
 * GetOverlapDuration for some of them. Two flags switch on extra steps: one for shift employees
 * and one for records in another day range.
 */
using System;
using System.Data.Entity;
using ServiceShared;
using System.Linq.Expressions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region private fields

        /// <summary>
        /// The values are distinct bits, so they can be combined. For example, Option1 | Option3
        /// gives 5, which no single member equals.
        /// </summary>
        [Flags]
        private
        enum PartDayFlags
        {
            Option1 = 1,
            Option2 = 2,
            Option3 = 4,
        }

        private enum AdjustmentMode
        {
            Level0 = 0,
            Level1 = 1,
            Level2 = 2,
            Level3 = 3,
        }

        private enum DailyWorkField
        {
            Stage0 = 0,
            Stage1 = 1,
            Stage2 = 2,
            Stage3 = 3,
        }

        private enum AdjustmentKind
        {
            Part0 = 0,
            Part1 = 1,
            Part2 = 2,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Daytime = 3,
            Extended = 4,
            Premium = 5
        }

        private enum CalculationMode
        {
            Step0 = 0,
            Step1 = 1,
            Step2 = 2,
            Step3 = 3,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Early = 4,
            Late = 5,
            Middle = 6,
            None = 7
        }

        private enum CalculationMode2
        {
            Disabled = 0,
            Enabled = 1,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            PreCalculation = 2,
            WorkCard = 3
        }

        private enum DayType
        {
            Mode0 = 0,
            Mode1 = 1,
            Mode2 = 2,
            Mode3 = 3,
            Mode4 = 4,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Holiday = 5,
            Holiday2 = 6,
            Overtime = 7,
            Regular = 8,
            Saturday = 9,
            Shift = 10,
            Special = 11,
            Unpaid = 12
        }

        private enum CardCategory
        {
            Option0 = 0,
            Option1Alt = 1,
            Option2Alt = 2,
            Option3Alt = 3,
            Option4Alt = 4,
        }
        
        #endregion


        #region NonCoreFuncionality/CalculationEmployeeWorkData

        /// <summary>
        /// Null components are skipped, so a record with only presence minutes returns
        /// PresenceMinutes unchanged. For example, 480 presence minutes with a 30-minute
        /// WorkOrLeave, a 20-minute MealLeave, everything else null and both flags false gives 480
        /// - 30 + 20 = 470.
        /// </summary>
        private int CalculateNetMinutes(CalculationEmployeeWorkData work, bool isEmployeeOnShift, bool isEmployeeInOtherDayRange)
        {
            int playTime = work.PresenceMinutes;

            if (work.WorkOrLeave != null)
                playTime -= GetDuration(work.WorkOrLeave);

            if (work.MealLeave != null)
                playTime += GetDuration(work.MealLeave);

            if (work.OtherPresence != null)
                playTime -= GetDuration(work.OtherPresence);

            if (work.OtherDuty != null)
                playTime += GetDuration(work.OtherDuty);

            // Unlike MealLeave and OtherDuty, this duration passes through GetDifference before it
            // is added, and LegalEslahi is handled the same way.
            if (work.ExtraWorks != null)
                playTime += GetDifference(GetDuration(work.ExtraWorks));

            if (work.HealthMintues != null)
                playTime -= GetDuration(work.HealthMintues);

            if (isEmployeeOnShift)
            {
                if (work.DayOff != null)
                {
                    // A DayOff longer than the threshold read from embedded data is subtracted in
                    // full. A DayOff equal to or shorter than it takes the else branch, and its
                    // GetDifference value is added instead.
                    if (GetDuration(work.DayOff) > EmbeddedDataReader.ReadInt32(108036))
                        playTime -= GetDuration(work.DayOff);
                    else
                        playTime += GetDifference(GetDuration(work.DayOff));
                }

                // WithOverTB is added only for shift employees, and it is added whether or not
                // DayOff is present.
                playTime += work.WithOverTB;
            }

            if (work.LegalEslahi != null)
                playTime += GetDifference(GetDuration(work.LegalEslahi));

            if (isEmployeeInOtherDayRange)
            {
                // The overlap with other records is subtracted only when the other-day-range flag
                // is set.
                playTime -= GetOverlapDuration(work.OthersOverLap);
            }

            return playTime;
        }

        #endregion




        #region IDisposable Members

        /// <summary>
        /// Dispose8 has an empty body, so the only effect here is suppressing finalization for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose8(false);

            GC.SuppressFinalize(this);
        }

        protected void Dispose8(bool disposing)
        {
        }

        #endregion

        private sealed class MealCounts
        {
            public int WithBreakfast { get; set; }
            public int WithLunch { get; set; }
            public int WithDinner { get; set; }

            /// <summary>
            /// The total is recomputed on every read from the three counts. For example, a
            /// breakfast and a lunch give 1 + 1 + 0 = 2.
            /// </summary>
            public int TotalMeals
            {
                get
                {
                    return this.WithBreakfast + this.WithLunch + this.WithDinner;
                }
            }
        }
        private sealed class OverTimeTotals
        {
            public int OverlapPermitted { get; set; }
            public int OverlapNotPermitted { get; set; }
        }
         
        private sealed class DayCalculationResult
        {
            public int DayWork { get; set; }
            public int AfternoonWork { get; set; }
            public int NightWorkWork { get; set; }


            /// <summary>
            /// Only DayWork and AfternoonWork are summed, so NightWorkWork does not count toward
            /// this total.
            /// </summary>
            public int TotalHours
            {
                get
                {
                    return this.DayWork + this.AfternoonWork;
                }
            }
        }
    }
}
