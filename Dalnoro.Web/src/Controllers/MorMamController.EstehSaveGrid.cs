namespace Dalnoro.Web.Controllers
{
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dalnoro.Web.Filters;
    using Dalnoro.Web.Models;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    /// <summary>
    /// Represents the MorMamController class.
    /// </summary>
    public partial class MorMamController : BaseController
    {
        /// <summary>
        /// Initializes common properties for view models.
        /// </summary>
        /// <param name="model">The view model instance.</param>
        private void PopulateEstehSaveDates(EstehSaveViewModel model)
        {
            var now = PersianDateTime.Now;
            // Parameters are looked up by the current Persian year and month, so the dates shown
            // follow the parameter file of the running month.
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            // Both dates are stored as integer Persian dates and converted to text with digits in
            // the current culture, so the comparison below works on those formatted strings.
            model.MMDateFormatted = DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(paramFile.M_M_Date).ToCurrentCultureNumber();
            model.MMDateMainFormatted = DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(paramFile.M_M_Date_Main)
                .ToCurrentCultureNumber();
            // These are the default hour:minute bounds shown on the page; the grid endpoint sends
            // the same range as minute counts.
            model.MaxTimeFormatted = "99999:00";
            model.MinTimeFormatted = "-9999:59";
            this.ViewBag.IsMMDateEqualsToMMDateMain = string.Equals(model.MMDateFormatted, model.MMDateMainFormatted, StringComparison.CurrentCulture);
            // The date offered to the view is one month after today, in Persian calendar form with
            // localized digits.
            this.ViewBag.PersianDateTimeNow = PersianDateTime.Now.Date.AddMonths(1).ToString().ToCurrentCultureNumber();
        }

        /// <summary>
        /// Loads the EstehSaveGridViewData.
        /// </summary>
        /// <param name="page">Sets the Page.</param>
        /// <param name="searchCriteria">A search criteria.</param>
        /// <param name="sortingCriteria">A sorting criteria.</param>
        /// <returns>Returns JsonResult value.</returns>
        [AuthorizeUser(Permissions = new[] { 121115 })]
        [HttpPost]
        public async Task<JsonResult> EstehSaveGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // The grid model is built from the page number and the raw search and sort strings,
            // and returned as JSON.
            var viewModel = await this.PrepareGridData(page, searchCriteria, sortingCriteria);
            return Json(viewModel);
        }

        /// <summary>
        /// Returns the mazad year of the current parameter file, or the current year when it is not set.
        /// </summary>
        /// <returns>
        /// The mazad year.
        /// </returns>
        private static int GetMazadYear()
        {
            var now = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            // When the parameter file has no Mazad_Year, the current Persian year is used instead.
            return paramFile.Mazad_Year ?? now.Year;
        }

        /// <summary>
        /// Changes MM date.
        /// </summary>
        /// <param name="mmdate">The MMDate in "yyyy/MM/dd" format.</param>
        /// <returns>Returns an ActionResult object.</returns>
        [AjaxOnly]
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<JsonResult> ChangeMmDate(string mmdate)
        {
            // This endpoint always answers with success 0 and a notice, and changes nothing.
            return Json(new
            {
                success = 0,
                message = $"این قابلیت موقت در این نسخه غیرفعال شد.",
            },
                JsonRequestBehavior.AllowGet);
        }

    }
}
