using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The monthly time-sheet export's filter: one employee by number or name, the chosen sections,
    /// the Persian year and month (the current month when not given) and whether shift numbers show.
    /// </summary>
    public class MonthLyShiftForExecl
    {
        public int Emp_No { get; set; }

        public string NameFamily { get; set; }

        public List<int> Sec_NOs { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public bool ShowShiftNo { get; set; }
    }
}
