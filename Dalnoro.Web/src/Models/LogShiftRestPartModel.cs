/*
 * Serializable rest-part row of a logged shift, with the same keys as LogShiftPartModel
 * (LogShiftId, Shift_No and DayType) but only a start and end time.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogShiftRestPartModel
    {
        public int Id { get; set; }
        public int LogShiftId { get; set; }
        public Int16 Shift_No { get; set; }
        public Int16 DayType { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }

        [IgnoreMapping]
        public LogShiftModel LogShift { get; set; }
    }
}
