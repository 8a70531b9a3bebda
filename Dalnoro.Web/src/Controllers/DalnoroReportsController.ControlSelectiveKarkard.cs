/*
 * Serves two report pages, each behind its own permission check: a monthly control report and a
 * selective karkard report. Both actions build a default model through CreateDefaultReportModel
 * and pass it to a view. The control page also fills the shared report lists through
 * InitBaseReportLists. The selective page instead replaces the model's sorting options with a
 * fixed pair of separation keys.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Performance

        #endregion

        #region Monthly Control

        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]
        public ActionResult Control()
        {
            var model = CreateDefaultReportModel<ControlReportModel>();
            InitBaseReportLists(model);

            return View(model);
        }
        #endregion Monthly Control

        #region Karkard SelectiveInfo
        private static void ConfigureSorting(SelectiveKarkardReportModel model)
        {
            // Sorting items are set to null, and separation is offered by key 1, the employee
            // number title, or by key 2, the section.
            model.SortingItems = null;
            model.SeparationItems =
            [
                new KeyValuePair<int,string>(1,CachedParams.EmpNoTitle),
                new KeyValuePair<int,string>(2,Resources.Section),
            ];
        }

        [AuthorizeUser(Permissions = [131713], ViewAndEditAreEquals = true)]
        public ActionResult SelectiveKarkard()
        {
            var model = CreateDefaultReportModel<SelectiveKarkardReportModel>();
            ConfigureSorting(model);
            return View(model);
        }
        #endregion Karkard SelectiveInfo
    }
}
