/*
 * Holds two plain data bundles: one holds a group cycle program with its year, month, shift data
 * and group choices; the other lists a month's dated day shifts.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class GroupCycleProgramViewModel
    {
        public GroupCycleProgramModel CycleProgram { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Shift data travels as JSON text rather than as typed collections.
        /// </summary>
        public string AllShiftsInJsonFormat { get; set; }
        public string ShiftsWithDateInJsonFormat { get; set; }

        public List<KeyValuePair<short, string>> Groups { get; set; }
    }

    public class CycleProgramDateModel
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public MD.PersianDateTime.PersianDayOfWeek PersianDayOfWeek { get; set; }
        public List<DayShiftsWithDate> ShiftsWithDate { get; set; }
    }

}
