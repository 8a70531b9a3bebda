using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // The day counts read a work-day length (WzConstCalculations.WorkDayDurationInTime) whose only other
    // form is a hidden constant; kept out of the build (see README).
    public partial class NewCalculationMonthlyWorkParameter
    {
        /// <summary>
        /// Whole days of Nowbat, where one day is WzConstCalculations.WorkDayDurationInTime.
        /// Example: 2.5 days' worth gives 2. A negative Nowbat is rounded down, away from zero.
        /// </summary>
        public int NowbatDayCount => (int)Math.Floor(Nowbat / (double)WzConstCalculations.WorkDayDurationInTime);

        /// <summary>
        /// Whole days in HolidayWorkT, worked out the same way as NowbatDayCount: the remainder is
        /// dropped and negative values round down.
        /// </summary>
        public int HolidayWorkTDayCount => (int)Math.Floor(HolidayWorkT / (double)WzConstCalculations.WorkDayDurationInTime);

        /// <summary>
        /// Converts NightWorkT into whole days, using the span from startOfNight to startOfMorning
        /// as one day. D below stands for WzConstCalculations.WorkDayDurationInTime, and both
        /// arguments must be in the same unit as NightWorkT.
        /// </summary>
        public int NightWorkTDayCount(int startOfNight, int startOfMorning)
        {
            int dayDuration;

            // Equal bounds would give a span of zero, so this case uses one full day (D) instead.
            if (startOfNight == startOfMorning)
            {
                dayDuration = WzConstCalculations.WorkDayDurationInTime;
            }
            else if (startOfNight > startOfMorning)
            {
                dayDuration = Math.Abs((startOfMorning + WzConstCalculations.WorkDayDurationInTime) - startOfNight);
            }
            else
            {
                dayDuration = startOfMorning - startOfNight;
            }

            // Only whole days are counted; any part of a day is dropped. Example: NightWorkT 25
            // with a span of 10 gives 2. Math.Floor rounds a negative NightWorkT down, so -5 with
            // a span of 10 gives -1, not 0.
            return (int)Math.Floor((double)(NightWorkT) / (double)(dayDuration));
        }
    }
}
