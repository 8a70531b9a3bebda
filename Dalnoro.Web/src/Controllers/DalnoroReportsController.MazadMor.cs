/*
 * Builds the input page for a report: the action creates a default report model, fills it from the
 * current Persian date and the cached parameter file, and renders the view. The parameter file's
 * financial-year value is read as the four-digit month and day of the financial-year start. That
 * value sets the default report year, the highest year a user can pick, a text describing the
 * financial-year range, and a warning when the start is not the first day of the first month.
 * Sorting and separation choices are also filled in as key/title pairs.
 */
namespace Dalnoro.Web.Controllers
{
    using Dalnoro.Common.Predicate; 
    using Dalnoro.Report; 
    using Dalnoro.SharedConcepts.Dto; 
    using Dalnoro.Web.Filters;  
    using Dalnoro.Web.Models;
    using Dalnoro.Web.Properties;
    using MD.PersianDateTime;  
    using Stimulsoft.Report; 
    using Stimulsoft.Report.Mvc; 
    using System; 
    using System.Collections.Generic;
    using System.Web.Mvc;
     
    /// <summary>
    /// DalnoroReports کنترلر مربوط به
    /// </summary>
    public partial class DalnoroReportsController : BaseController
    {
        #region Snapshot Results
        #region KarkardReports

        /// <summary>
        /// fill 
        /// </summary>
        private void PrepareMazadMorReport(MazadMorReportModel impMorBaseModel)
        {
            PersianDateTime now = PersianDateTime.Now;

            // Settings are looked up by the current Persian year and month.
            DtoParamFile setting = CachedParams.GetParamFile(now.Year, now.Month);

            int financialYear = setting.FinancialYear;
            int year = now.Year;
            // Padding turns a value such as 701 into "0701", so the first two digits give the
            // start month (7) and the last two give the start day (1).
            var financialYearString = financialYear.ToString().PadLeft(4, '0');
            int financialYearStart = int.Parse(financialYearString.Substring(0, 2));
            int financialYearEnd = int.Parse(financialYearString.Substring(2, 2));
            string financialYearToString = $"{financialYearStart}/{financialYearEnd}";
            // Start of the financial year within the current Persian year; below it only decides
            // which of two branches runs.
            PersianDateTime shoroue = new PersianDateTime(year, financialYearStart, financialYearEnd);
            PersianDateTime nowpersiandate = new PersianDateTime(now.Year, now.Month, now.Day);
            // Only the first load sets the default year and the range text, and ViewBag.IsPostBack
            // must hold a bool here.
            if (!ViewBag.IsPostBack)
            {
                // On the first load the default year is the year before today, whether or not today
                // is on or after this year's financial-year start.
                bool isOnOrAfterStart = nowpersiandate.CompareTo(shoroue) >= 0;
                bool isBeforeStart = nowpersiandate.CompareTo(shoroue) < 0;
                if (isOnOrAfterStart)
                {
                    impMorBaseModel.Year = now.Year - 1;
                }
                else if (isBeforeStart)
                {
                    impMorBaseModel.Year = now.Year - 1;
                }
                // In C# 0101 is the decimal 101, meaning a financial year that starts on month 1,
                // day 1; only other start dates get the range text.
                if (financialYear != 0101)
                {
                    string from = new PersianDateTime(impMorBaseModel.Year, financialYearStart, financialYearEnd).ToShortDateString().ToCurrentCultureNumber();
                    // The range ends one day before the same start date in the next year, e.g. a
                    // 7/1 start with Year 1400 runs from 1400/07/01 to the day before 1401/07/01.
                    string to = new PersianDateTime((impMorBaseModel.Year + 1), financialYearStart, financialYearEnd).AddDays(-1).ToShortDateString().ToCurrentCultureNumber();
                    ViewBag.financialYear = "سال مالی شما از تاریخ " + from + " الی  " + to + " در نظر گرفته میشود.";
                }
            }

            // With a start date other than 1/1 the latest year a user can pick is last year;
            // otherwise it is the current year.
            ViewBag.MaxYear = (financialYear != 0101) ? (year - 1) : (year);

            impMorBaseModel.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };

            // Sort key 3, national ID, is offered only when the setting shows national codes.
            if (setting.NationCodeView)
                impMorBaseModel.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            impMorBaseModel.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Section),
                new KeyValuePair<int, string>(2, Resources.Group)
            };

            ViewBag.FinancialYearWarning = "";

            PersianDateTime result;
            int date;
            // Prefixing 1396 forms a yyyyMMdd number, e.g. "0701" gives 13960701, so the month and
            // day can be checked as a real date.
            int.TryParse($"1396{financialYearString}", out date);
            bool parsed = PersianDateTime.TryParse(date, out result);
            // When the date parses, the warning shows the start month/day whenever it is anything
            // other than 1/1.
            if ((result > PersianDateTime.MinValue && result.Month != 1) || result.Day != 1)
            {
                ViewBag.FinancialYearWarning = string.Format(Resources.FinancialYearWarningStringFormat, $"{result.Month}/{result.Day}").ToCurrentCultureNumber();
            }

        }
        /// <summary>
        /// export mazad mor
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131212 }, ViewAndEditAreEquals = true)]
        public ActionResult MazadMor()
        {
            // The model comes from the shared default factory and is filled in before the view
            // renders.
            var impMorBaseModel = CreateDefaultReportModel<MazadMorReportModel>();
            PrepareMazadMorReport(impMorBaseModel);
            return View(impMorBaseModel);
        }

        #endregion

        #endregion
    }
}
