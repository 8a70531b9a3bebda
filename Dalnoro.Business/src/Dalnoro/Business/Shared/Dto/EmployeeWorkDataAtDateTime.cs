/*
 * Shapes an employee's work program at a point in time. A shift holds start and end times. A
 * result combines that shift with day-type and status enums, the Persian date and two flags. A
 * per-day array form carries the same shift and work-program data for several dates.
 */
using MD.PersianDateTime;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Dto
{
    public class EmployeeWorkDataAtDateTimeShiftInfo
    {
        #region ================================= Propery ==================================
        public short Shift_No { get; set; }
        public int Start_Time { get; set; }
        public int AddedDay { get; set; }
        public int End_Time { get; set; }
        #endregion
    }
    public class EmployeeWorkDataAtDateTimeResult
    {
        #region ================================= Propery ==================================
        public long                                     Emp_No { get; set; }
        /// <summary>
        /// Reference with no initializer, so it stays null until set; readers must handle a result
        /// without shift details.
        /// </summary>
        public EmployeeWorkDataAtDateTimeShiftInfo      Shift { get; set; }
        public DayTypeEnumeration                       DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration                CalendarDayStatusEnum { get; set; }
        /// <summary>
        /// Nullable, unlike the two enums above, so a result can carry no work-program status;
        /// check HasValue before reading it.
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public PersianDateTime                          DatePersian { get; set; }
        public bool                                     IsOutOfShift { get; set; }
        public bool                                     IsNotEmployeeAtDate { get; set; }
        #endregion
    }
    public class EmployeeWorkDataAtDateTime
    {
        #region ================================= Propery ==================================
        public long                                     Emp_No { get; set; }
        /// <summary>
        /// No initializer, so the array is null until assigned; each element carries its own date,
        /// so order is whatever the producer supplies.
        /// </summary>
        public EmployeeWorkDataAtDateTimeDayInfo[]      DayWorkData { get; set; }
        #endregion
    }
    public class EmployeeWorkDataAtDateTimeDayInfo
    {
        #region ================================= Propery ==================================
        public PersianDateTime DatePersian { get; set; }
        public bool IsNotEmployee { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public EmployeeWorkDataAtDateTimeShiftInfo Shift { get; set; }
        #endregion
    }
}
