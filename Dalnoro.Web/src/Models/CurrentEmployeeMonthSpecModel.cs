/*
 * Pairs a month number with a list of data entries belonging to that month.
 */
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class CurrentEmployeeMonthSpecModel
    {
        public int MonthNumber { get; set; }

        public List<CurrentEmployeeMonthSpecDataModel> Data { get; set; }
    }
}
