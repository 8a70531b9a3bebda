using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;

namespace Dalnoro.CustomRoutine
{
    /// <summary>
    /// Each hook has an empty body, so calls return at once and leave the passed data as it came.
    /// Site rules belong inside these methods.
    /// </summary>
    public static class NewRoutines
    {
        /// <summary>
        /// دستوری که باید در روتین روزانه استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void DayProc(NewDayProcData v)
        {
        }

        /// <summary>
        /// دستوری که باید در روتین ماهانه استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او 
        /// </summary>
        public static void MonthProc(NewMonthProcData v)
        {

        }
        /// <summary>
        /// دستوری که باید در روتین آی نی در ترمینال استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void InProc(NewInOutProcData v)
        {
        }
        /// <summary>
        /// دستوری که باید در روتین آوت در ترمینال استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void OutProc(NewInOutProcData v)
        {

        }




        /// <summary>
        /// This is the hourly-staff overload. The call is bound by the argument's compile-time
        /// type, so each shared name needs distinct parameter types.
        /// </summary>
        public static void DayProc(NewHourlyDayProcData v)
        {

        }
        public static void MonthProc(NewHourlyMonthProcData v)
        {

        }
        public static void InProc(NewHourlyInOutProcData v)
        {
        }
        public static void OutProc(NewHourlyInOutProcData v)
        {

        }




    }
}
