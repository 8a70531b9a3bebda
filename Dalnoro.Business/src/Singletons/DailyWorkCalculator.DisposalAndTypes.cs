/*
 * Adds or subtracts a worker's per-day allowance and deduction amounts onto a base payment, and
 * switches the year allowance, the extra amount and the retention on or off with two flags. It
 * also provides the class's dispose path and the small private result types and enumerations that
 * other parts of the class use. The amount method reads only the passed data object and embedded
 * values, so it keeps no state between calls.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Framework.BusinessBase;
using ServiceShared;
using System;
using System.Data.SqlClient;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.DataAccessHelper.ExternalResourceAccess;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Starts from BasePayments and applies each non-null component in a fixed order, so a
        /// missing allowance simply contributes nothing. For example, base 1000 with commutation 50
        /// and housing 100 and nothing else gives 1000 − 50 + 100 = 1050.
        /// </summary>
        private int CalculateNetWorkMinutes(
            NewCalculationEmployeeWorkData calculationEmployeeWorkData,
            bool useAllowance,
            bool calcRetention)
        {
            var amountPerDay = calculationEmployeeWorkData.BasePayments;

            if (calculationEmployeeWorkData.CommutationExpenseToCalculation != null)
            {
                amountPerDay -= (calculationEmployeeWorkData.CommutationExpenseToCalculation.AmountPerDay);
            }

            if (calculationEmployeeWorkData.HousingAllowanceToCalculation != null)
            {
                amountPerDay += (calculationEmployeeWorkData.HousingAllowanceToCalculation.AmountPerDay);
            }

            if (calculationEmployeeWorkData.FoodAllowanceToCalculation != null)
            {
                // The food allowance is added, unlike commutation and the in-force amount.
                amountPerDay += (calculationEmployeeWorkData.FoodAllowanceToCalculation.AmountPerDay);
            }

            if (calculationEmployeeWorkData.SeniorityAllowanceToCalculation != null)
            {
                amountPerDay += (calculationEmployeeWorkData.SeniorityAllowanceToCalculation.AmountPerDay);
            }

            // The effective, year (when added) and hard-and-severe amounts go through RoundLeft
            // before they are added, but the other components are used as they are.
            if (calculationEmployeeWorkData.EffectiveAllowance != null)
            {
                amountPerDay += ((calculationEmployeeWorkData.EffectiveAllowance.AmountPerDay)).RoundLeft();
            }

            if (calculationEmployeeWorkData.InforceToCalculation != null)
            {
                amountPerDay -= (calculationEmployeeWorkData.InforceToCalculation.AmountPerDay);
            }

            // With useAllowance false, both the year allowance and OtherAmount are skipped
            // entirely.
            if (useAllowance)
            {
                if (calculationEmployeeWorkData.YearAllowanceToCalculation != null)
                {
                    // The year allowance's sign depends on its size. An amount greater than the
                    // embedded threshold is subtracted unrounded, while one at or below it is
                    // rounded and added.
                    if ((calculationEmployeeWorkData.YearAllowanceToCalculation.AmountPerDay) > EmbeddedDataReader.ReadInt32(99944))
                    {
                        amountPerDay -= (calculationEmployeeWorkData.YearAllowanceToCalculation.AmountPerDay);
                    }
                    else
                    {
                        amountPerDay += ((calculationEmployeeWorkData.YearAllowanceToCalculation.AmountPerDay)).RoundLeft();
                    }
                }

                amountPerDay += (calculationEmployeeWorkData.OtherAmount);
            }

            if (calculationEmployeeWorkData.HardAndSevereLifeAllowanceToCalculation != null)
            {
                amountPerDay += ((calculationEmployeeWorkData.HardAndSevereLifeAllowanceToCalculation.AmountPerDay)).RoundLeft();
            }

            // When calcRetention is true, RetentionAmount must have a value, because reading Value
            // on an empty nullable throws InvalidOperationException.
            if (calcRetention)
            {
                amountPerDay -= (calculationEmployeeWorkData.RetentionAmount.Value);
            }

            return amountPerDay;
        }

        /// <summary>
        /// Reads the disposing flag from embedded data, treating any non-zero value as true, passes
        /// it to OnDisposing, and then stops the garbage collector from running a finalizer for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            OnDisposing(EmbeddedDataReader.ReadInt32(99948) != 0);
            GC.SuppressFinalize(this);
        }

        protected void OnDisposing(bool isDisposing)
        {
        }

        private sealed class MealCounts
        {
            public int WithBreakfast { get; set; }
            public int WithLunch { get; set; }
            public int WithDinner { get; set; }
            /// <summary>
            /// Computed on each read and never stored, so for 1 breakfast, 2 lunches and 0 dinners
            /// it returns 3.
            /// </summary>
            public int TotalMeals => WithBreakfast + WithLunch + WithDinner;
        }

        private sealed class DailyWorkResult
        {
            public int DayWork { get; set; }
            public int AfternoonWork { get; set; }
            public int NightWorkWork { get; set; }
            /// <summary>
            /// Adds only DayWork and AfternoonWork, so 300, 120 and 60 night minutes give a Total
            /// of 420.
            /// </summary>
            public int Total => DayWork + AfternoonWork;
        }

        private sealed class IntervalSpan
        {
            public int OverlapPermitted { get; set; }
            public int OverlapNotPermitted { get; set; }
        }

        #region [ Major Enums ]
        private enum DayCategory
        {
            Morning = 0,
            Afternoon = 1,
            Evening = 2,
            Night = 3,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Absence = 4,
            Holiday = 5,
            Overtime = 6,
            Regular = 7
        }

        private enum AccountCode
        {
            Pending = 0,
            Approved = 1,
            Rejected = 2,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Holiday = 3,
            Night = 4,
            Regular = 5
        }

        private enum AdjustmentTarget
        {
            Disallowed = 0,
            Allowed = 1
        }

        private enum CardCategory
        {
            Standard = 0,
            Overtime = 1,
            Holiday = 2,
            Weekend = 3,
            Bonus = 4
        }

        private enum AdjustmentMode
        {
            None = 0,
            Short = 1,
            Long = 2,
            Extended = 3
        }

        /// <summary>
        /// The values are distinct powers of two so they can be combined, for example Regular |
        /// Nightly gives 5, and each one can be tested with HasFlag.
        /// </summary>
        [Flags]
        private enum WorkDayFlag
        {
            Regular = 1,
            OvertimeFlag = 2,
            Nightly = 4
        }

        /// <summary>
        /// Members are told apart only by their numbers 0 to 3, so code that stores or compares
        /// these values depends on that order.
        /// </summary>
        private enum EntryFilter
        {
            Zero = 0,
            Half = 1,
            Full = 2,
            Double = 3
        }

        private enum CalculationKind
        {
            Normal = 0,
            OvertimeDay = 1,
            HolidayDay = 2,
            WeekendDay = 3,
            BonusDay = 4,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            Holiday = 5,
            Night = 6,
            Regular = 7,
            Unpaid = 8,
            Weekend = 9
        }
        #endregion
    }
}
