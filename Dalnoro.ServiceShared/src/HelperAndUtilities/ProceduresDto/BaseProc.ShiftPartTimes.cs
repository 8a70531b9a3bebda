/*
 * Each property reads or writes one start or end time on today's shift info, reached through
 * employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo. Three properties use
 * the ShiftPartDayInfo array and four use ShiftRestPartDayInfo; each is fixed to element 0 or
 * element 1. Getters return ShiftConstants.c_INVALID_TIME when the array is null or too short.
 * Setters then return without doing anything. Only HTodayShiftDayInfo and the array are
 * null-checked, so HCalculationEmployeeDailyImprovedInfo must be set before any of these run.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        /// <summary>
        /// End time of work part 0. Although the local is named prevShiftInfo, it holds today's
        /// shift info.
        /// </summary>
        protected int C_Shift_GETime1
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;

                // A missing array and an empty array both come back as c_INVALID_TIME, so a caller
                // cannot tell them apart.
                if (prevShiftPartDays == null || prevShiftPartDays.Length < 1) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[0].EndTime;
            }
            // The value is written into element 0 of the array returned by ShiftPartDayInfo, so
            // later reads through any of these getters see it.
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;
                if (prevShiftPartDays == null) return;
                // Writing to a part that does not exist is dropped without an error, so callers
                // must not assume the write took effect.
                if (prevShiftPartDays.Length >= 1) 
                    prevShiftPartDays[0].EndTime = value;
            }
        }

        /// <summary>
        /// Start time of work part 1 needs at least two parts. With a one-part shift this returns
        /// c_INVALID_TIME even though C_Shift_GETime1 returns a real time.
        /// </summary>
        protected int C_Shift_GSTime2
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 2) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[1].StartTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;
                if (prevShiftPartDays == null) return;
                // The index 1 write is guarded by Length >= 2 to avoid IndexOutOfRangeException.
                if (prevShiftPartDays.Length >= 2) 
                    prevShiftPartDays[1].StartTime = value;
            }
        }

        /// <summary>
        /// End time of work part 1, with the same two-element guard as C_Shift_GSTime2.
        /// </summary>
        protected int C_Shift_GETime2
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 2) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[1].EndTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftPartDayInfo;
                if (prevShiftPartDays == null) return;
                if (prevShiftPartDays.Length >= 2) 
                    prevShiftPartDays[1].EndTime = value;
            }
        }

        /// <summary>
        /// Rest times come from ShiftRestPartDayInfo, which is checked separately from
        /// ShiftPartDayInfo. A shift can have work parts and no rest parts, which yields
        /// c_INVALID_TIME here.
        /// </summary>
        protected int C_Shift_RSTime1
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 1) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[0].StartTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;
                if (prevShiftPartDays == null) return;
                if (prevShiftPartDays.Length >= 1) 
                    prevShiftPartDays[0].StartTime = value;
            }
        }

        /// <summary>
        /// End time of rest part 0; the guard only needs one element.
        /// </summary>
        protected int C_Shift_RETime1
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 1) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[0].EndTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;
                if (prevShiftPartDays == null) return;
                if (prevShiftPartDays.Length >= 1) 
                    prevShiftPartDays[0].EndTime = value;
            }
        }

        /// <summary>
        /// Start time of rest part 1 needs at least two rest parts. For example, Length 1 returns
        /// c_INVALID_TIME.
        /// </summary>
        protected int C_Shift_RSTime2
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 2) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[1].StartTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;
                if (prevShiftPartDays == null) return;
                if (prevShiftPartDays.Length >= 2) 
                    prevShiftPartDays[1].StartTime = value;
            }
        }

        /// <summary>
        /// End time of rest part 1, under the same two-element rule as C_Shift_RSTime2.
        /// </summary>
        protected int C_Shift_RETime2
        {
            get
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;

                if (prevShiftPartDays == null || prevShiftPartDays.Length < 2) return ShiftConstants.c_INVALID_TIME;

                return prevShiftPartDays[1].EndTime;
            }
            set
            {
                var prevShiftInfo = employeeWorkData.HCalculationEmployeeDailyImprovedInfo.HTodayShiftDayInfo;
                var prevShiftPartDays = prevShiftInfo?.ShiftRestPartDayInfo;
                // A null rest array makes the setter return early, the same way as an array that
                // is too short.
                if (prevShiftPartDays == null) return;
                if (prevShiftPartDays.Length >= 2) 
                    prevShiftPartDays[1].EndTime = value;
            }
        }
    }
}
