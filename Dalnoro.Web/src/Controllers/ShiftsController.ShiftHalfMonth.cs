/*
 * Builds display entries for every date in one Persian week, shifted from today by whole weeks,
 * using the current user's branch calendar. It fetches the week's calendar rows once, then loops
 * over the dates on a worker task. Each date is matched to its row to build its label, Friday
 * flag, numeric date and status.
 */
using Dalnoro.Common;

using Dalnoro.SharedConcepts;



using System;

using System.Collections.Generic;

using System.Linq;

using System.Threading.Tasks;

using System.Web.Mvc;

using Dalnoro.Web.Models;

using MD.PersianDateTime;

using Dalnoro.Web.Properties;


using Dalnoro.SharedConcepts.Dto;

using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;



namespace Dalnoro.Web.Controllers

{

    public partial class ShiftsController : BaseController

    {

        public async Task<List<Object>> GetShiftHalfMonthAsync(int stage, int weekOffset)

        {

            var now = PersianDateTime.Now;

            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);

            var branchCode = SecurityContext.CurrentUser.BranchCode;

            int dayCount = 0;
            List<Object> t = new List<Object>();
            var stDate = DateTime.Now;
            // A weekOffset of -1 moves the reference date back 7 days, so the week before the
            // current one is chosen.
            stDate =  stDate.AddDays(7 * weekOffset);
            var dates = DalnoroDateAndTimeMethods.GetStartAndEndPersianWeek(stDate);
            var startDate = dates[0];
            var endDate =dates[1];

            var days = await calendar.CalendarGetWithIntervalAsync(branchCode, startDate, endDate);
                       
            
            return await Task.Run(() => {
                while (startDate <= endDate)
                {
                    // Rows match on month and day only; a date with no row gets status 0.
                    var day = days.FirstOrDefault(c => c.MonthNumber == startDate.Month && c.DayNumber == startDate.Day);
                    var dayN = startDate.ToLongDateString();
                    // A nonzero status needs a matching list item whose Value is the status number
                    // as text, because First throws when none matches.
                    if (day != null && day.DayStatus != 0)
                        dayN +=" - "+ StaticAssets.DayStatusCalenSelectListItems.First(c=> c.Value==((short)day.DayStatus).ToString()).Text;
                    t.Add(new
                    {
                        id = dayCount,
                        day = startDate.Day,
                        month = startDate.Month,

                        dayname = startDate.DayOfWeek == PersianDayOfWeek.Friday ? Dalnoro.Web.Properties.Resources.Friday1 : startDate.Month.ToCurrentCultureNumber() + "/" + startDate.Day.ToCurrentCultureNumber(),
                        DayIsHoliday = startDate.DayOfWeek == PersianDayOfWeek.Friday,
                        DayNameRaw = dayN,
                        DayNumber = startDate.ToShortDateInt(),
                        DayStatus = day == null? (short)0:(short) day.DayStatus
                    });
                    // Ids step by 5, so the first three days get 0, 5 and 10.
                    dayCount += 5;
                    startDate = startDate.AddDays(1);
                }
                return t;

            });


        }
    }
}
