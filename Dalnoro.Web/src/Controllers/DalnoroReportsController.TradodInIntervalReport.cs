/*
 * Controller actions for two report forms, an interval report and a card report, each with a GET
 * that builds a default model and a POST that downloads the generated document through
 * ReportProxy. Each Prepare method fills the form's sorting and separation lists. It reads the
 * parameter file for the current Persian year and month to decide whether sorting by national code
 * is offered. A POST requests the download only when ViewBag.IsPostBack is null or false; on
 * success it returns the document bytes as a file, otherwise it shows the error and redisplays the
 * prepared form. A separate action renders the interval report through Stimulsoft from the raw
 * request and answers 406 on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController
    {
        #region TradodInInterval
        /// <summary>
        /// Called by both the GET and the POST action before the view is returned, so the option
        /// lists are rebuilt on every render. The data file type list comes from StaticAssets with
        /// the ZipSeprator entry removed; the filter compares each item's string value to the
        /// enum's short value written as text.
        /// </summary>
        private void PrepareTradodInIntervalReport(TradodInIntervalReportModel model )
        {

            //--------------فایل دیتا

            model.ReportDataFileTypeSelectListItems = StaticAssets.DataFileTypeSelectListItems
                                                                  .Where(p => p.Value != ((short)
                                                                                 ReportDataFileType.ZipSeprator)
                                                                                        .ToString()).ToList();


            //--------------فیلتر 

            dynamic viewBag = ViewBag;
            // Defaults are applied only on a first display that is also not an ajax postback; on
            // postbacks the posted shift selection, type and file type choices are left as they
            // are.
            if (!viewBag.IsPostBack && !viewBag.IsAjaxPostBack)
            {
                model.ShiftSelectType = ShiftSelectType.Shifts;
                model.TradodType = TradodType.EmpStatus;
                // Clearing Selected leaves no data file type preselected on first display.
                foreach (var item in model.ReportDataFileTypeSelectListItems)
                    item.Selected = false;
            }


            // The parameter file is looked up for today's Persian year and month, not for the
            // report's period, and only its NationCodeView flag is used here.
            var currDate = PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(currDate.Year
                                                              , currDate.Month);

            //----------------مرتب سازی
            model.SortingItems = new List<KeyValuePair<int, string>>()
                                     {
                                        new KeyValuePair<int, string>((int)ReportOrder.EmpNo
                                                                              , CachedParams.EmpNoTitle),
                                        new KeyValuePair<int, string>((int)ReportOrder.IdCode
                                                                              , Resources.Pers_No),
                                        new KeyValuePair<int, string>((int)ReportOrder.Name
                                                                              , Resources.FamilyAndName),
                                        new KeyValuePair<int, string>((int)ReportOrder.FullName
                                                                              , Resources.FullName)

                                    };


            // National code sorting is added only when the current parameter file allows it; with
            // NationCodeView false the list keeps its four entries.
            if (paramFile.NationCodeView)
            {
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportOrder.NationalCode,
                                                                     Resources.NationalId));
            }

            //------------------گست کردن
            model.SeparationItems =
                new List<KeyValuePair<int, string>>();

            model.ContainsHourlyContract = false;
        }


        /// <summary>
        /// Same permission as the POST overload and the Stimulsoft action, so access to all three
        /// goes together.
        /// </summary>
        [AuthorizeUser(Permissions = new[]
                                         {
                                             131314
                                         },
                         ViewAndEditAreEquals = true)]
        public ActionResult TradodInInterval()
        {

            var model = CreateDefaultReportModel<TradodInIntervalReportModel>();

            PrepareTradodInIntervalReport(model);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[]
                                         {
                                             131314
                                         },
                         ViewAndEditAreEquals = true)]
        public async Task<ActionResult> TradodInInterval(TradodInIntervalReportModel model, string command)
        {
            dynamic viewBag = ViewBag;
            // The download runs only when IsPostBack has not been set to true; when it is true,
            // the proxy is skipped and the form is redisplayed with the posted values.
            if (viewBag.IsPostBack == null || !viewBag.IsPostBack)
            {
                // The posted model is converted to a DTO and the document is requested
                // asynchronously.
                DownloadReportResponse res = await new ReportProxy().DownloadTradodIntervalReportAsync(model.ToDtoTradodInInterval());

                // On error the message is shown and execution falls through to redisplay the form;
                // on success the bytes are returned as a file named by the InsuranceStripReport
                // resource and nothing after this runs.
                if (res.HasError)
                    ShowMessage(res);
                else
                    return File(res.DocumentBytes, res.DocumentContentType, Resources.InsuranceStripReport);

                // Reached only after an error. With IsPostBack now false,
                // PrepareTradodInIntervalReport reapplies its defaults unless IsAjaxPostBack is
                // true, resetting the shift selection, type and file type choices on the
                // redisplayed form.
                viewBag.IsPostBack = false;
            }

            // Rebuilds the option lists for both the error path and the IsPostBack-true path.
            PrepareTradodInIntervalReport(model);



            return View(model);
        }
        #endregion

        /// <summary>
        /// Renders the interval report in the Stimulsoft viewer: the helper maps the current
        /// Request into a StimulsoftReport, and the factory builds the view result with
        /// DalnoroReportProvider.
        /// </summary>
        [AuthorizeUser(Permissions = new[]
                                         {
                                             131314
                                         },
                         ViewAndEditAreEquals = true)]
        public async Task<ActionResult> TradodInIntervalStimulsoftReport()
        {
            string error = null;
            try
            {
                

                StimulsoftReport rpt = await StimulsoftReportHelper.MapToDalnoroTradodInIntervalReport(Request);
                var provider = new DalnoroReportProvider();
                var factory = new StiMvcReportResponseFactory();
                var actionResult = factory.BuildRenderViewResult(rpt, provider);
                return actionResult;
               
          
            }
            catch (Exception e)
            {

                // A general message is returned to the caller as the status description.
                error = "The report could not be built.";
            }
            // Any exception while mapping or building ends here; the caller gets HTTP 406 with the
            // fixed general description, not the exception details.
            return new HttpStatusCodeResult(HttpStatusCode.NotAcceptable
                                            , error ?? "");
        }

        /// <summary>
        /// Static counterpart for the card form. Unlike the interval version it does not read
        /// ViewBag, so it applies no first-display defaults and never resets posted choices; its
        /// sorting list also omits IdCode.
        /// </summary>
        private static void PrepareTradodCardReport(TradodCardReportModel model )
        {

            var currDate = PersianDateTime.Now;


            DtoParamFile paramFile = CachedParams.GetParamFile(currDate.Year
                                                              , currDate.Month);

            //----------------مرتب سازی
            model.SortingItems = new List<KeyValuePair<int, string>>()
                                     {
                                        new KeyValuePair<int, string>((int)ReportOrder.EmpNo
                                                                              , CachedParams.EmpNoTitle),
                                        new KeyValuePair<int, string>((int)ReportOrder.Name
                                                                              , Resources.FamilyAndName),
                                        new KeyValuePair<int, string>((int)ReportOrder.FullName
                                                                              , Resources.FullName)

                                    };
            
            model.ContainsHourlyContract = false;


            if (paramFile.NationCodeView)
            {
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportOrder.NationalCode,
                                                                     Resources.NationalId));
            }

            //------------------گست کردن
            model.SeparationItems =
                new List<KeyValuePair<int, string>>();

            // Month falls back to the current Persian month when it is zero or negative; for
            // example, Month 0 during Persian month 7 becomes 7, while a posted 3 stays 3.
            if (model.Month <= 0)
                model.Month = currDate.Month;
        }


        /// <summary>
        /// Card report actions use permission 131315, separate from the interval report's 131314.
        /// </summary>
        [AuthorizeUser(Permissions = new[]
                                         {
                                             131315
                                         },
                         ViewAndEditAreEquals = true)]
        public ActionResult TradodCard()
        {

            var model = CreateDefaultReportModel<TradodCardReportModel>();

            PrepareTradodCardReport(model);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[]
                                         {
                                             131315
                                         },
                         ViewAndEditAreEquals = true)]
        public async Task<ActionResult> TradodCard(TradodCardReportModel model, string command)
        {
            dynamic viewBag = ViewBag;
            // Same download gate as the interval POST: the proxy call is skipped when IsPostBack
            // is true.
            if (viewBag.IsPostBack == null || !viewBag.IsPostBack)
            {
                DownloadReportResponse res = await new ReportProxy().DownloadTradodCardReportAsync(model.ToDtoTradodCard());

                // Success returns the file named by the WorkingCardReport resource; an error falls
                // through and the form is redisplayed.
                if (res.HasError)
                    ShowMessage(res);
                else
                    return File(res.DocumentBytes, res.DocumentContentType, Resources.WorkingCardReport);

                // Because PrepareTradodCardReport does not look at ViewBag, resetting this flag
                // does not change the model prepared below.
                viewBag.IsPostBack = false;
            }

            // Besides rebuilding the lists, this restores the current month if the posted Month is
            // zero or negative.
            PrepareTradodCardReport(model);



            return View(model);
        }

    }

}
