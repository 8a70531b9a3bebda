/*
 * Builds the option lists for the performance report page and renders it. The Performance action
 * creates a default model and passes it to PopulatePerformanceModel. That method fills the card
 * list, the first card choice, the sort options and the separation options, then applies the
 * current user's employee filter. The sort options depend on the parameter file for the current
 * Persian year and month.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        private void PopulatePerformanceModel(PerformanceReportModel model)
        {
            // Keeps only active cards whose IsFavourite equals the postback flag, so a card with a
            // null IsFavourite is never listed, then orders them by card number and name.
            model.KarkardFactors = CachedParams.AllActiveCards
                .Where(x => x.IsFavourite == (bool?)ViewBag.IsPostBack).OrderBy(y => y.Card_No).ThenBy(x => x.FamilyAndName).ToList();

            // On a first request the first card is preselected; First() throws if no card passed
            // the filter.
            if (!ViewBag.IsPostBack)
                model.SelectedKarkardFactor = model.KarkardFactors.First().Card_No;

            var tempDate = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(tempDate.Year, tempDate.Month);
            model.SortingItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new System.Collections.Generic.KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new System.Collections.Generic.KeyValuePair<int, string>(3, Resources.FullName)
            };
            // Option 4 (national ID) is offered only when the current month's parameter file has
            // NationCodeView set.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new System.Collections.Generic.KeyValuePair<int, string>(4, Resources.NationalId));

            model.SeparationItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>(1, Resources.None1),
                new System.Collections.Generic.KeyValuePair<int, string>(2, Resources.Personnel),
                new System.Collections.Generic.KeyValuePair<int, string>(3, Resources.Section)
            };
            SetCurrentUserEmployeeFilter(model);
        }

        [AuthorizeUser(Permissions = new[] { 131711 }, ViewAndEditAreEquals = true)]
        public ActionResult Performance()
        {
            var model = CreateDefaultReportModel<PerformanceReportModel>();
            PopulatePerformanceModel(model);
            return View(model);
        }
    }
}
