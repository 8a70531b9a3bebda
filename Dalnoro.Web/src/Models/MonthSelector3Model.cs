/*
 * An input model for a span of months, given as a start year and month and an end year and month.
 * Years are declared within 1300 to 3000 and months within 1 to 12, so each value's default of 0
 * falls outside its range until it is set.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public  class MonthSelector3Model
    {
        public MonthSelector3Model()
        {
        }
        [ClientRange(1300, 3000)]
        [ClientInteger]
        public int MonthSelector3StartYear { get; set; }

        [ClientInteger]
        [ClientRange(1, 12)]
        public int MonthSelector3StartMonth { get; set; }

        [ClientInteger]
        [ClientRange(1300, 3000)]
        public int MonthSelector3EndYear { get; set; }

        [ClientInteger]
        [ClientRange(1, 12)]
        public int MonthSelector3EndMonth { get; set; }

    }
}
