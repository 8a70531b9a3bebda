/*
 * Private helpers of the component: one maps a calculated day's absence state and completion flag
 * to a short result code, one reads the branch id from a temporary account component's user cache,
 * and a dispose override guards base disposal with IsDirty. A nested class holds a date split into
 * parts with a status.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        #region Private Methods


        private static short ResolveDayCode(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayRelatedDataInInterval calculationDayRelatedData,
                                            global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDailyWorkParameterFinal calcWorkParameter)
        {
            // Any absence state other than NoAbsent is returned as is; a non-absent day without
            // the DayIsCompleted flag also lands here and yields the NoAbsent value cast to short.
            if (calcWorkParameter.CalculationDayAbsentState != CalculationDayAbsentStateEnumeration.NoAbsent
                || !calculationDayRelatedData.IsFlagEnabled(
                    CalculationProcessFlags.DayIsCompleted))
            {
                return (short)calcWorkParameter.CalculationDayAbsentState;
            }

            // روزی که با موفقیت پردازش شده
            return (short)ResultState.Karkerd;
        }

        private int ReadAccountValue()
        {
            int value = 0;
            // A new account component is built over this component's employee context and detail
            // element only to read the cached user's branch id.
            AccountComponent accountComponent =
                new AccountComponent(EmployeeContext, DetailElementBase);
            try
            {
                value = accountComponent.GetUserCache().BranchId;
            }
            finally
            {
                if (accountComponent != null)
                {
                    // The finally block releases the account component even when GetUserCache
                    // throws, in which case the exception propagates instead of returning zero.
                    accountComponent.SafeDispose();
                }
            }
            return value;
        }

        protected override void Dispose(bool disposing)
        {
            // If IsDirty is already true, for example from an earlier call, base disposal is
            // skipped, so repeated calls reach base.Dispose at most once.
            if (IsDirty)
            {
                return;
            }
            IsDirty = true;
            base.Dispose(disposing);
        }
            #endregion

        /// <summary>
        /// Holds year, month, day and an integer status with no range checks on any of them.
        /// </summary>
        private sealed class DayEntry
        {
            private int year;
            private int month;
            private int day;
            private int dayStatus;

            public int Year
            {
                get { return year; }
                set { year = value; }
            }

            public int Month
            {
                get { return month; }
                set { month = value; }
            }

            public int Day
            {
                get { return day; }
                set { day = value; }
            }

            public int DayStatus
            {
                get { return dayStatus; }
                set { dayStatus = value; }
            }
        }
    }
}
