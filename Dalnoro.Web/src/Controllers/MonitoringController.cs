/*
 * Serves monitoring data as JSON to authorized users. The one shown action hands a count and a
 * list of gate ids to the monitoring service and maps the returned records to attendance
 * monitoring models. On success it replies with a result flag and the data. If any step throws,
 * the exception messages are written into ModelState or TempData, and the collected model state
 * errors are returned instead.
 */
using System;
using AutoMapper;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Common;
using System.Web.Mvc;
using Newtonsoft.Json;
using Dalnoro.Web.Models;
using Dalnoro.Web.Filters;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Controllers
{
    public partial class MonitoringController : BaseController
    {
        #region Properties

        private readonly IMapper mapper;
        private readonly Assets.ClientsServices.DeviceService deviceService;
        private readonly Assets.ClientsServices.MonitoringService monitoringService;
        private readonly Assets.ClientsServices.GateService gateService;

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps each supplied service for the action methods to use. No argument is checked here,
        /// so a null one only fails when an action uses it.
        /// </summary>
        public MonitoringController(Assets.ClientsServices.DeviceService deviceService,
            IMapper mapper,
            Assets.ClientsServices.MonitoringService monitoringService,
            Assets.ClientsServices.GateService gateService)
        {
            this.mapper = mapper;
            this.monitoringService = monitoringService;
            this.gateService = gateService;
            this.deviceService = deviceService;
        }

        #endregion

        [HttpPost]
        [AuthorizeUser]
        public async Task<JsonResult> GetLastTradod(int number, List<int> gates)
        {
            try
            {
                // number and gates are passed through unchanged, so any limiting or filtering by
                // gate is done by the service.
                var data = await monitoringService.DataFileGetLastAsync(number, gates);
                var model = mapper.Map<List<AttendanceMonitoringModel>>(data);
                // The result = true flag lets the client tell this reply apart from the error
                // payload returned below.
                return Json(new { result = true, data = model }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, and its messages are moved into ModelState or
                // TempData for the return below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            // Reached only after a caught exception, because the try block returns on success.
            return Json(GetModelStateErrors(ModelState));
        }

        #region Settings

        #endregion
    }
}
