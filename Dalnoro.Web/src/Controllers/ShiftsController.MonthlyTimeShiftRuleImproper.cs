/*
 * Builds a month's time-shift view model for the given year and month, runs the section step
 * alongside the grid load, and passes the selected section numbers to the view as JSON.
 */
#region

using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using Newtonsoft.Json;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        #region Mapped Actions

        public async Task<ActionResult> GetMonthlyTimeShiftRuleImproper(int Year, int Month)
        {
            var monthlyTimeShiftViewModel = new MonthlyTimeShiftViewModel
            {
                Year = Year,
                Month = Month,
                SelectedSectionNumbersInJsonFormat = ""
            };

            // Deliberately not awaited here, so this work overlaps with the grid load below.
            var sectionsTask = this.ApplyMonthlyTimeShift(monthlyTimeShiftViewModel, true);
            monthlyTimeShiftViewModel.GridViewModel = await GetMonthlyTimeShiftGrid(monthlyTimeShiftViewModel.Year, monthlyTimeShiftViewModel.Month, 0, "", "", true);
            await sectionsTask;

            // Read only after sectionsTask completes; an unset value becomes the empty JSON array
            // "[]".
            monthlyTimeShiftViewModel.SelectedSectionNumbersInJsonFormat = ViewBag.SelectedSectionNumbers != null ? JsonConvert.SerializeObject(ViewBag.SelectedSectionNumbers) : "[]";
            return View(monthlyTimeShiftViewModel);
        }

        #endregion
    }
}
