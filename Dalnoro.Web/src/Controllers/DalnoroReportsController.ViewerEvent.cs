/*
 * Passes the Stimulsoft MVC report viewer's interactive requests from the browser to the viewer
 * library, which builds the response itself.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// کنترلری برای نمایش صفحه گزارش‌گیری‌های کارکرد
    /// </summary>
    public partial class DalnoroReportsController : BaseController
    {
        #region گزارشاتی که رند طبیعی مبنا است
        #region WFOverTimeByReason
        #endregion
        #endregion

        /// <summary>
        /// Endpoint the viewer posts its follow-up requests to; it takes no parameters because the
        /// request data is read by the library rather than bound here.
        /// </summary>
        public ActionResult ViewerEvent()
        {
            // The response is produced entirely by Stimulsoft; no report is loaded in this action.
            return StiMvcViewer.ViewerEventResult();
        }

    }
}
