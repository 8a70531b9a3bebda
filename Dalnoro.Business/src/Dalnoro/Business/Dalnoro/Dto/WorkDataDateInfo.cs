/*
 * Groups five Persian-calendar dates: the month start and end for the work month, the month start
 * for the start-date month, and the data-loading range bounds.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataDateInfo
    {
        public PersianDateTime StartDateOfMonthForStartDateWorkMonth { get; set; }
        public PersianDateTime StartDateOfMonthForWorkMonth { get; set; }
        public PersianDateTime EndDateOfMonthForWorkMonth { get; set; }
        public PersianDateTime StartDateOfLoadData { get; set; }
        public PersianDateTime EndDateOfLoadData { get; set; }
    }
}
