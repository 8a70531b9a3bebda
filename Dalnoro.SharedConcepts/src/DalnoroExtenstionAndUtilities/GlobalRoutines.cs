using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts
{
    public static class GlobalRoutines
    {
        /// <summary>An attendance time kept as HHmm, such as 830, written as "08:30".</summary>
        public static string ConvertEmployeeAttendanceTimeToString(int time)
        {
            return time.ToTimeFormat();
        }
    }

    /// <summary>Parts of a Persian date.</summary>
    public static class R_Date
    {
        public static int R_Day(ref PersianDateTime date) => date.Day;

        public static int R_Month(ref PersianDateTime date) => date.Month;

        public static int R_Year(ref PersianDateTime date) => date.Year;
    }
}
