/*
 * Renders the weekly time-shift view for one week of the current Persian year, overlapping the
 * shift task with the grid load.
 */
#region

using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Web.Mvc;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        #region Weekly Time Shift


        public async Task<ActionResult> WeeklyTimeShift(int week)
        {
            // Week numbers always refer to today's Persian year.
            var pYear = PersianDateTime.Now.Year;
            ViewBag.NextWeekInt = week + 1;
            var vm = new WeeklyTimeShiftViewModel()
            {
                Year = pYear,
                Week = week,
                SelectedSectionNumbersInJsonFormat = ""
            };

            // Not awaited yet, so it overlaps the grid query.
            var t1 = ApplyWeeklyTimeShift(vm, true);

            vm.GridViewModel = await GetWeeklyTimeShiftGrid(vm.Year, vm.Week, 0, "", "");

            // Must finish before ViewBag is read below.
            await t1;

            // Null becomes an empty JSON array.
            vm.SelectedSectionNumbersInJsonFormat = ViewBag.SelectedSectionNumbers != null ? JsonConvert.SerializeObject(ViewBag.SelectedSectionNumbers) : "[]";
            return View(vm);
        }

        #endregion Weekly Time Shift
    }
}
