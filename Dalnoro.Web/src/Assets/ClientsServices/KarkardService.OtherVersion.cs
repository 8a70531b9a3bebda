using System;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: it asks AutomaticGroupings, a param-file generator of another version that
    // no part holds, for the month's attendance start day.
    public partial class KarkardService
    {
        public async Task<DtoCalculationOneEmployeeKarkard> KarkerdSingleEmployeeKarkardAsync(int employeeNumber, int persianYear, int persianMonth)
        {
            // Builds the first day of the requested Persian month; an out-of-range year or month
            // throws here, before the try block, so it is not passed to TranslateFault.
            var startDate = new PersianDateTime(persianYear, persianMonth, 1);
            // .Result blocks this thread until the param file is generated, rather than awaiting
            // it.
            var paramFile = AutomaticGroupings.GenerateParamFileAsync(startDate).Result;
            var dates = new PersianDateTime[0];
            var startParamData = default(PersianDateTime);
            var endParamData = default(PersianDateTime);
            var result = new DtoCalculationOneEmployeeKarkard();

            // The date range is built only when the param file has an AttendanceStartDay;
            // otherwise dates stays empty and both param dates keep their default value.
            if (paramFile?.AttendanceStartDay != null)
            {
                startParamData = new PersianDateTime(startDate.Year, startDate.Month, 1);
                // Adds one month and then DaysInMonth - 1 days, so the end date falls beyond the
                // last day of the requested month.
                endParamData = startParamData.AddMonths(1).AddDays(startParamData.DaysInMonth - 1);
                dates = Enumerable.Range(0, (endParamData - startParamData).Days + 1)
                    .Select(d => startParamData.AddDays(d)).ToArray();
            }

            // An empty array has length 0, so it passes this check and the 42-day grid is not
            // built.
            if (dates.Length % 7 != 0)
            {
                // Offset of the start day from Shanbeh, which is subtracted so the grid starts on
                // a Shanbeh.
                var totalNeedDays = startParamData.PersianDayOfWeek - PersianDayOfWeek.Shanbeh;

                var firstDate = startParamData.AddDays(totalNeedDays * -1);
                // 42 days is six rows of seven; because the range is inclusive it yields 43 dates.
                var lastDate = firstDate.AddDays(42);

                dates = Enumerable.Range(0, (lastDate - firstDate).Days + 1).Select(d => firstDate.AddDays(d))
                    .ToArray();
            }

            try
            {
                // The dates computed above are not passed to the service; the result comes only
                // from the employee number, year and month.
                return await _client.KarkerdSingleEmployeeKarkardAsync(employeeNumber, persianYear, persianMonth);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return default;
        }
    }
}
