/*
 * Builds the entry form for the Tradod modify report. The TradodModify action creates a default
 * report model, PopulateSelectLists fills its modify-type, sorting and separation option lists,
 * and the model is then passed to the view. The national-ID sorting option depends on the
 * parameter file for the current Persian year and month.
 */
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
            // Every modify-type item is unselected after assignment, so no option starts out
            // checked on the form.
            model.ReportDataFileModifyTypeSelectListItems = StaticAssets.ReportDataFileModifyTypeSelectListItems;
            foreach (SelectListItem selectListItem in model.ReportDataFileModifyTypeSelectListItems)
                selectListItem.Selected = false;
            if (!ViewBag.IsPostBack)
                foreach (SelectListItem selectListItem in model.ReportDataFileModifyTypeSelectListItems)
                    selectListItem.Selected = false;
            // The current Persian year and month choose which cached parameter file decides the
            // optional sorting entries.
            PersianDateTime persianNow
                                  = PersianDateTime.Now;
            DtoParamFile paramFile
                                  = CachedParams.GetParamFile(persianNow.Year
                              , persianNow.Month);
            // Each key is the value submitted for the chosen order; keys 0 to 2 are always
            // offered, for example 1 for family and name.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>( 0, CachedParams.EmpNoTitle ),
                new KeyValuePair<int, string>( 1,
                                               Properties.Resources.FamilyAndName ),
                new KeyValuePair<int, string>( 2,
                                               Properties.Resources.FullName )
            };
            // Key 3 (national ID) is added only when the parameter file allows national codes to
            // be shown, so the list has either three or four entries.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3,
                                                                     Properties
                                                                        .Resources
                                                                        .NationalId));
            // Separation keys are 0 for none, 1 for section and 2 for date.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>( 0, Properties.Resources.None1 ),
                new KeyValuePair<int, string>( 1,
                                               Properties.Resources.Section ),
                new KeyValuePair<int, string>( 2, Properties.Resources.Date )
            };
        }

        [AuthorizeUser(Permissions = new[] { 131313 }, ViewAndEditAreEquals = true)]
        public ActionResult TradodModify()
        {
            // The model starts from the shared default report settings and gets its option lists
            // before it reaches the view.
            TradodModifyReportModel lastViewModel = CreateDefaultReportModel<TradodModifyReportModel>();
            PopulateSelectLists(lastViewModel);

            return View(lastViewModel);
        }
    }
}
