/*
 * Holds one employee's identity and section with a list of per-day entries. It also holds a time,
 * status and duration record that links to an hourly request summary.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoWFEmployeeWorkData
    {
        public int Emp_No { get; set; }
        public int Sec_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string SectionTitle { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<DtoWFEmployeeWorkDataDay> DailyInformation { get; set; }
    }

    public class DtoWFEmployeeWorkDataDataFile
    {
        public int Time { get; set; }
        public int Status { get; set; }
        public int Duration { get; set; }
        public DtoMobileRequestSummaryInfo HourlyRequest { get; set; }
    }
}
