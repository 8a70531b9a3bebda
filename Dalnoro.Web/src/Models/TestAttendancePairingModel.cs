/*
 * Gathers one employee's attendance times on a single date, as raw integers and as formatted
 * strings.
 */
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class TestAttendancePairingModel
    {
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public List<int> AttendanceTime { get; set; }
        public List<string> AttendanceTimesFormatted { get; set; }
    }
}
