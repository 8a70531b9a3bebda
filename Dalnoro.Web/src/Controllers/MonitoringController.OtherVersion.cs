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
    // Stays out of the build: these actions ask for PermissionEnum.TradodMonitoring and
    // CollectingServiceSettings, permissions (user-function ids of the database) that no part holds;
    // AddMovements signals the page through SignalR's TradodHub, which is out (SignalR needs Owin,
    // which is not served).
    public partial class MonitoringController
    {
        /// <summary>
        /// Builds the live monitoring page. The page script receives the gate ids as a JSON array,
        /// for example [1,2,5].
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionEnum.TradodMonitoring })]
        public ActionResult Tradod()
        {
            var cloudId = SecurityContext.CurrentUser.CloudId;

            var gates = mapper.Map<List<GateModel>>(gateService.GateGetAllList());
            // A user without a CloudId gets "0", so the page always has a value to send.
            var model = new TradodMonitoringModel
            {
                DateString = PersianDateTime.Now.Date.ToLongDateString(),
                GateIdsInJsonFormat = JsonConvert.SerializeObject(gates.Select(x => x.GateId).ToList()),
                Gates = gates,
                CloudId = cloudId.IsNullOrEmpty() ? "0" : cloudId,
            };

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionEnum.CollectingServiceSettings })]
        public async Task<ActionResult> CollectingServiceSettings()
        {
            var model = new CollectingServiceSettingsModel();
            await this.FillModelCollectingServiceSettings(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)PermissionEnum.CollectingServiceSettings }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        public async Task<ActionResult> CollectingServiceSettings(CollectingServiceSettingsModel model)
        {
            await this.FillModelCollectingServiceSettings(model);
            var deactiveTime = new List<DeviceDeactiveTimeModel>();
            // Empty or whitespace JSON leaves an empty list. The deserialize runs outside the try,
            // so malformed JSON throws out of the action instead of filling ModelState.
            if (!string.IsNullOrWhiteSpace(model.DeactiveTimesInJsonFormat))
                deactiveTime = JsonConvert.DeserializeObject<List<DeviceDeactiveTimeModel>>(model.DeactiveTimesInJsonFormat);
            try
            {
                // Auto-collect activation is applied before the deactive times are saved. If the
                // save then fails, the activation change has already been made.
                await monitoringService.ActivationAutoCollectAsync(model.IsActive);
                var deactiveTimeDtos = mapper.Map<List<DtoDeviceDeactiveTime>>(deactiveTime);
                var result = await deviceService.DeviceDeactiveTimeSaveAsync(deactiveTimeDtos);
                return Json(new { result = true, deactiveTimeDtos = result });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return Json(GetModelStateErrors(ModelState));
        }
    
        /// <summary>
        /// Anonymous POST that receives device movements and pushes them to pages that are already
        /// open.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        public JsonResult AddMovements(List<DtoAttendanceMonitoring> movements)
        {
            try
            {
                var isCloud = StaticAssets.IsCloud;
                // Read before the null check; the ?. operators keep it from throwing. Every
                // movement in one call goes to the group of the first movement's CloudId.
                var cloudId = movements?.FirstOrDefault()?.CloudId;
                // A null or empty list throws into the catch, and the reply is the ModelState
                // errors.
                if (movements is null || movements.Count == 0)
                    throw new Exception("Movements parameter is null or empty");

                //Some parameters are null becuase of all field didnt assign to properties in cloud class, We set them
                foreach (var movement in movements)
                {
                    if (string.IsNullOrEmpty(movement.NameFamily))
                        movement.NameFamily = "";
                    if (string.IsNullOrEmpty(movement.FamilyName))
                        movement.FamilyName = "";
                }

                var model = mapper.Map<List<AttendanceMonitoringModel>>(movements);

                var context = Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<TradodHub>();
                // In cloud mode, only clients in that CloudId's group receive the movements;
                // otherwise every connected client does.
                if (isCloud)
                    context.Clients.Group(cloudId).addTradod(model);
                else
                    context.Clients.All.addTradod(model);

                return Json(new { result = true });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return Json(GetModelStateErrors(ModelState));
        }

}
}
