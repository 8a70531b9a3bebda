using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// One employee's yearly values of one month-spec item (M1..M12), mapped from DtoEmpYearSpec;
    /// the MnTimeFormatted fields show the timer items' minutes as time, and the two lists give
    /// the months in order for the views.
    /// </summary>
    [Serializable]
    public class EmpYearSpecModel
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int SpecCode { get; set; }
        public short Year { get; set; }

        public int M1 { get; set; }
        public int M2 { get; set; }
        public int M3 { get; set; }
        public int M4 { get; set; }
        public int M5 { get; set; }
        public int M6 { get; set; }
        public int M7 { get; set; }
        public int M8 { get; set; }
        public int M9 { get; set; }
        public int M10 { get; set; }
        public int M11 { get; set; }
        public int M12 { get; set; }

        public string M1TimeFormatted { get; set; }
        public string M2TimeFormatted { get; set; }
        public string M3TimeFormatted { get; set; }
        public string M4TimeFormatted { get; set; }
        public string M5TimeFormatted { get; set; }
        public string M6TimeFormatted { get; set; }
        public string M7TimeFormatted { get; set; }
        public string M8TimeFormatted { get; set; }
        public string M9TimeFormatted { get; set; }
        public string M10TimeFormatted { get; set; }
        public string M11TimeFormatted { get; set; }
        public string M12TimeFormatted { get; set; }

        [IgnoreMapping]
        public List<KeyValuePair<int, string>> MonthsTimeValues { get; set; }

        [IgnoreMapping]
        public List<KeyValuePair<int, int>> MonthsCountValues { get; set; }
    }
}
