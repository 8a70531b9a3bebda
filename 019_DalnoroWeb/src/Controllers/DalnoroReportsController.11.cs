using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        private void PopulateSelectLists(TradodModifyReportModel model)
        {
            model.ReportDataFileModifyTypeSelectListItems = StaticAssets.ReportDataFileModifyTypeSelectListItems;
            // The item list comes from a shared static source, so a Selected flag left over from a
            // previous request would show up here; every item is cleared first.
            foreach (SelectListItem selectListItem in model.ReportDataFileModifyTypeSelectListItems)
                selectListItem.Selected = false;
            if (!ViewBag.IsPostBack)
                foreach (SelectListItem selectListItem in model.ReportDataFileModifyTypeSelectListItems)
                    selectListItem.Selected = false;
            PersianDateTime persianNow
                                  = PersianDateTime.Now;
            DtoParamFile paramFile
                                  = CachedParams.GetParamFile(persianNow.Year
                              , persianNow.Month);
            // The keys 0 to 2 are the sort codes sent back with the form, so the order of these
            // items must stay as it is.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>( 0, CachedParams.EmpNoTitle ),
                new KeyValuePair<int, string>( 1,
                                               Properties.Resources.FamilyAndName ),
                new KeyValuePair<int, string>( 2,
                                               Properties.Resources.FullName )
            };
            // Sort option 3 (national ID) is offered only when the parameter file for the current
            // Persian year and month allows that code to be shown.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3,
                                                                     Properties
                                                                        .Resources
                                                                        .NationalId));
            // Grouping keys: 0 means no grouping, 1 groups by section and 2 groups by date.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>( 0, Properties.Resources.None1 ),
                new KeyValuePair<int, string>( 1,
                                               Properties.Resources.Section ),
                new KeyValuePair<int, string>( 2, Properties.Resources.Date )
            };
        }

        /// <summary>
        /// Showing the report needs permission 131313, and viewing and editing are checked as the
        /// same right.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 131313 }, ViewAndEditAreEquals = true)]
        public ActionResult TradodModify()
        {
            TradodModifyReportModel lastViewModel = CreateDefaultReportModel<TradodModifyReportModel>();
            PopulateSelectLists(lastViewModel);

            return View(lastViewModel);
        }

        [AuthorizeUser(Permissions = new[] { 131313 }, ViewAndEditAreEquals = true)]
        public ActionResult TradodModifyStimulsoftReport()
        {
            // TempData is read only once, so refreshing the viewer after this request finds no
            // model.
            TradodModifyReportModel model
                                  = TempData[ReportTempDataKey] as TradodModifyReportModel;

            // Without report data in TempData, the viewer gets an empty report instead of an
            // error.
            if ( model == null )
                return StiMvcViewer.GetReportSnapshotResult( new StiReport() );

            List<byte> data = new List<byte>();
            // The selection arrives as a JSON array of bytes; when it is blank, the empty list
            // keeps the loop below from running.
            if (!string.IsNullOrWhiteSpace(model.SelectedTradodModifyTypeInJsonFormat))
                data = JsonConvert
                    .DeserializeObject<List<byte>>(model.SelectedTradodModifyTypeInJsonFormat);
            // Finger is the seed, so an empty or missing selection still searches Finger records,
            // and OR-ing only ever adds types, never removes one.
            ReportLogDataFileTypeEnumeration cmSearchType
                 = ReportLogDataFileTypeEnumeration.Finger;

            // Every listed byte is cast to the enum; a value that is neither Finger nor Card (for
            // example 7) widens the search to both types instead of being dropped.
            foreach (byte state in data)
                switch ((ReportLogDataFileTypeEnumeration) state)
                {
                    case ReportLogDataFileTypeEnumeration.Finger:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Finger;
                        break;
                    case ReportLogDataFileTypeEnumeration.Card:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Card;
                        break;
                    default:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Finger;
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Card;
                        break;
                }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate
                 = BuildSelectedEmployeesPredicate(model);

            DataFileReports dataFileReports = new DataFileReports
                ( SecurityContext.GetCurrentUserForReport
                , model.Print
                , false, false, "", ""
                , false
                , false, ""
                );

            ApplicationEnum app
                 = ApplicationEnum.Dalnoro1392;

            StiReport stiReport
                 = dataFileReports.GetChanges(predicate
                                      , model.StartPersianDateTime
                                      , model.EndPersianDateTime
                                      , cmSearchType, app
                                      , Properties.Resources.Menu_131313
                                      , FormatDateRange(model.StartPersianDateTime
                                                        , model.EndPersianDateTime)
                                       , model.IsReportContinuous
                                      , model.ReportsGroupByItemEnum
                                      , model.ReportsOrderByItemEnum, false
                                       );
            // A printed report goes straight to the printer, and the viewer is given an empty
            // report so the page does not show it a second time.
            if (model.Print)
            {
                stiReport.Print
                    ( false );
                return StiMvcViewer.GetReportSnapshotResult( new StiReport() );
            }

            return StiMvcViewer.GetReportSnapshotResult
                ( stiReport );
        }
    }
}
