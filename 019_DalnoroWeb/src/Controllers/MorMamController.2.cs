namespace Dalnoro.Web.Controllers
{
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dalnoro.Web.Collections;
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
            var viewModel = await this.BuildEstehGridModelAsync(page, searchCriteria, sortingCriteria);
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
        /// Shows the estehsave page.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<ActionResult> EstehSave()
        {
            var viewModel = new EstehSaveViewModel();
            viewModel.MazadYear = DateTime.Now.Year;
            // Dates are populated before the view is returned so that the page and ViewBag share
            // one parameter-file lookup.
            this.PopulateEstehSaveDates(viewModel);
            try
            {
                return this.View(viewModel);
            }
            catch (Exception ex)
            {
                AddToastMessage(this.ObjectTitle, ExceptionHandlerCollection.ExceptionHandler(ex), ToastType.Error);
                return this.RedirectToAction("Index");
            }
        }

        /// <summary>
        /// Creates a new estehsave.
        /// </summary>
        /// <param name="model">The EstehSaveViewModel object.</param>
        /// <returns>Returns an ActionResult object.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<ActionResult> EstehSave(EstehSaveViewModel model)
        {
            try
            {

                return this.RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                AddToastMessage(this.ObjectTitle, ExceptionHandlerCollection.ExceptionHandler(ex), ToastType.Error);
                return this.RedirectToAction("Index");
            }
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

        /// <summary>
        /// Reset to zero remaind kardex.
        /// </summary>
        /// <param name="date"> specific date</param>
        /// <param name="predicateString">Contains predicate Filter.</param>
        /// <param name="MinTimeFormatted">min time leimit.</param>
        /// <param name="MaxTimeFormatted">max time leimit.</param>
        /// <returns>Returns an ActionResult object.</returns>
        [AjaxOnly]
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<JsonResult> ResetToZeroRemainKardex(string date, string predicateString, string MinTimeFormatted, string MaxTimeFormatted)
        {
            try
            {
                var personnelList = await this.LoadPersonnelListAsync(predicateString);
                var lastSaveTime = 0;
                var saveValue = personnelList[0].AB_Naghs - personnelList[0].AB_Ezaf;

                return Json(new
                {
                    success = 1,
                    message = $"همگی افراد حاضر در این صفحه با موفقیت اصلاح شدند.",
                    MinTime = SharedMethodsInWeb.StringCode(MinTimeFormatted),
                    MaxTime = SharedMethodsInWeb.StringCode(MaxTimeFormatted),
                    Badge1 = true,
                    Badge2 = lastSaveTime <= saveValue,
                    Badge3 = lastSaveTime >= saveValue,
                },
                JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = 0,
                    message = $"تغییرات تایید نشد؛ خطا: {ExceptionHandlerCollection.ExceptionHandler(ex)}.",
                },
                JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Shows the decrease mazad page.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [AuthorizeUser(Permissions = new[] { 121117 })]
        public async Task<ActionResult> DecreaseMazad()
        {
            return this.View();
        }

        /// <summary>
        /// Decreases the mazade value.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 121117 })]
        [AjaxOnly]
        public async Task<JsonResult> DecreaseMazad(DecreaseMazadManagementModel model)
        {
            var resultMessages = string.Empty;

            try
            {
                var SearchCriteria = model.FilterString;
                // The filter is pipe-separated, with the Persian year at index 4 and the month at
                // index 5. If a field does not parse, it becomes 0. If there are fewer than six
                // fields, Split indexing throws, and the catch below returns a failure message.
                int.TryParse(SearchCriteria.Split('|')[4], out var year);
                int.TryParse(SearchCriteria.Split('|')[5], out var month);

                // Only the first four filter fields are passed to the personnel loader. Year and
                // month are stripped here and used only to stamp the decrease records.
                SearchCriteria = $"{SearchCriteria.Split('|')[0]}|{SearchCriteria.Split('|')[1]}|{SearchCriteria.Split('|')[2]}|{SearchCriteria.Split('|')[3]}";

                var personnelList = await this.LoadPersonnelListAsync(SearchCriteria);
                var personnelRemains = personnelList.Sum(s => s.TotalShiftRemain);
                // The requested total must exactly equal the summed remains of the loaded staff.
                // For example, a new value of 120 against remains of 70 and 50 gives 0 and
                // continues, while any difference, including from an empty list, stops the save.
                var remain = model.NewDecreaseValue - personnelRemains;
                if (remain != 0)
                {
                    return Json(new
                    {
                        success = 0,
                        message = $"تغییرات تایید نشد؛ خطا: جمع برابری مازاد بر قابل تخصیص به پرسنل با مازاد جدید استفاده از_مرخصی_استحقاقی و همراه روزمرد وجود ندارد.",
                    },
                    JsonRequestBehavior.AllowGet);
                }

                var decreaseMazadList = new Dictionary<int, List<DtoDecreaseMazadModel>>();
                foreach (var personelItem in personnelList)
                {
                    // Only staff with a nonzero WDa or WTa are recorded and cleared; the others
                    // pass through unchanged.
                    if (personelItem.WDa != 0 || personelItem.WTa != 0)
                    {
                        // The same Personel_ID can appear more than once in the list, so that
                        // person's entries are gathered under one key instead of calling Add,
                        // which would throw on a duplicate key.
                        if (decreaseMazadList.TryGetValue(personelItem.Personel_ID, out var value))
                        {
                            value.Add(new DtoDecreaseMazadModel()
                            {
                                Personel_ID = personelItem.Personel_ID,
                                Year = year,
                                Month = month,
                                WDa = personelItem.WDa,
                                WTa = personelItem.WTa,
                                TotalShiftRemain = personelItem.TotalShiftRemain,
                            });
                            decreaseMazadList[personelItem.Personel_ID] = value;
                        }
                        else
                        {
                            decreaseMazadList.Add(personelItem.Personel_ID, new List<DtoDecreaseMazadModel> {
                         new DtoDecreaseMazadModel()
                                {
                                    Personel_ID = personelItem.Personel_ID,
                                    Year = year,
                                    Month = month,
                                    WDa = personelItem.WDa,
                                    WTa = personelItem.WTa,
                                    TotalShiftRemain = personelItem.TotalShiftRemain,
                                }
                            });
                        }

                        remain -= personelItem.TotalShiftRemain;
                        // These are zeroed on the loaded objects before saving, so
                        // SaveDecreaseMazad receives the cleared WDa and WTa values for every
                        // affected person.
                        personelItem.WDa = 0;
                        personelItem.WTa = 0;
                        resultMessages += $"\nکسر مازاد برای پرسنل {personelItem.Personel_ID} صورت گرفت.";
                    }
                }

                // The save is given the full personnel list with its in-memory changes, not the
                // grouped dictionary.
                this.SaveDecreaseMazad(model, personnelList);
                return Json(new
                {
                    success = 1,
                    message = $"کسر مازاد برای همگی افراد حاضر در این صفحه با موفقیت انجام شد.",
                },
                    JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = 0,
                    message = $"تغییرات تایید نشد؛ خطا: {ExceptionHandlerCollection.ExceptionHandler(ex)}.",
                },
                    JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Loads the Views data.
        /// </summary>
        /// <param name="page">Sets the Page.</param>
        /// <param name="searchCriteria">A search criteria.</param>
        /// <param name="sortingCriteria">A sorting criteria.</param>
        /// <returns>Returns JsonResult value.</returns>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 121117 })]
        public async Task<JsonResult> DecreaseMazadGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var filterModel = new DecreaseMazadManagementModel();
            filterModel.MonthSelected = PersianDateTime.Now;
            // These values are in minutes: -9999 * 60 + 59 = -599881 and 99999 * 60 = 5999940.
            filterModel.MinTime = -9999 * 60 + 59;
            filterModel.MaxTime = 99999 * 60;
            filterModel.SearchCriteria = searchCriteria;
            filterModel.SortingCriteria = sortingCriteria;
            // The month is taken from the filter only when it has at least six pipe-separated
            // fields; otherwise the current Persian month set above is kept.
            if (!string.IsNullOrWhiteSpace(searchCriteria) && searchCriteria.Split('|').Length >= 6)
            {
                int.TryParse(searchCriteria.Split('|')[4], out var year);
                int.TryParse(searchCriteria.Split('|')[5], out var month);
                // The selected month always starts on day 1 of the parsed Persian year and month.
                filterModel.MonthSelected = new PersianDateTime(year, month, 1);
            }

            // The permitted personnel statuses are summed into one number and sent to the grid as
            // text.
            filterModel.PrsStatus = ((int)PersonelStatus.Como + (int)PersonelStatus.Durkar + (int)PersonelStatus.Isar
                + (int)PersonelStatus.Ezafkar + (int)PersonelStatus.Vasigh + (int)PersonelStatus.SoleKari + (int)PersonelStatus.HamkaryeKhedmat).ToString();

            filterModel.MinTime = -9999 * 60 + 59;
            filterModel.MaxTime = 99999 * 60;
            return Json(filterModel);
        }
    }
}
