using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;

namespace Dalnoro.CustomRoutine
{
    /// <summary>
    /// Same hooks as NewRoutines, taking DayProcData, MonthProcData, InOutProcData and their hourly
    /// forms. Every body is empty, so calls change nothing.
    /// </summary>
    public static class Routines
    {
        /// <summary>
        /// دستوری که باید در روتین روزانه استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void DayProc(DayProcData v)
        {
        }

        /// <summary>
        /// دستوری که باید در روتین ماهانه استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او 
        /// </summary>
        public static void MonthProc(MonthProcData v)
        {

        }
        /// <summary>
        /// دستوری که باید در روتین آی نی در ترمینال استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void InProc(InOutProcData v)
        {
        }
        /// <summary>
        /// دستوری که باید در روتین آوت در ترمینال استفاده شود
        /// تعاریف کلاس در فایل هلپر نیم اسپیس دی تی او
        /// </summary>
        public static void OutProc(InOutProcData v)
        {

        }




        /// <summary>
        /// Hourly overload, chosen by the argument's compile-time type and not its runtime type.
        /// </summary>
        public static void DayProc(HourlyDayProcData v)
        {

        }
        public static void MonthProc(HourlyMonthProcData v)
        {

        }
        public static void InProc(HourlyInOutProcData v)
        {
        }
        public static void OutProc(HourlyInOutProcData v)
        {

        }




    }
}
