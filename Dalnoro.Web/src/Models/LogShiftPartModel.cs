/*
 * Serializable row for one part of a logged shift, tied to its LogShiftModel by LogShiftId and the
 * LogShift back-reference, with an Int16 DayType and start, end, hurry and delay times.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogShiftPartModel
    {
        public int Id { get; set; }
        public int LogShiftId { get; set; }
        public Int16 Shift_No { get; set; }
        public Int16 DayType { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
        public int Hurry_Time { get; set; }
        public int Delay_Time { get; set; }

        [IgnoreMapping]
        public LogShiftModel LogShift { get; set; }
    }
}
