/*
 * Handles JSON device requests: deleting a device, looking one up by number, reading its
 * statistics, plus a duplicate check used outside the actions. Each action wraps its service call
 * in try/catch and turns any exception into a model error sent back as JSON. A missing record is
 * returned as a ModelError carrying the NothingFoundInDatabase message, not an empty result.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        [HttpPost]
        [Filters.AuthorizeUser(Permissions = new[] { 1813 })]
        public async Task<JsonResult> DeleteDevice(int deviceId)
        {
            try
            {
                await deviceService.DeviceDeleteAsync(deviceId);

                // Success sends a bare true, while failure sends an error model, so the client
                // tells them apart by the shape of the JSON.
                return Json(true);
            }
            catch (Exception caughtException)
            {
                var errorModel = WebExceptionHelper.GetModelErrorOfExceptionForJson(caughtException);
                return Json(errorModel);
            }
        }

        [HttpPost]
        public async Task<JsonResult> GetDeviceByNumber(int deviceNumber)
        {
            try
            {
                var device = await deviceService.GetDeviceByNumberAsync(deviceNumber);

                if (device == null)
                {
                    return Json(new ModelError(Resources.NothingFoundInDatabase));
                }

                var deviceModel = mapper.Map<DtoDevice, DeviceModel>(device);
                deviceModel.IsNewForm = false;
                // The mapped product's thumbnail is cleared before serializing, so no image data
                // goes into the response.
                deviceModel.Product.ThumbnailImage = null;

                return Json(deviceModel);
            }
            catch (Exception caughtException)
            {
                var errorModel = WebExceptionHelper.GetModelErrorOfExceptionForJson(caughtException);
                return Json(errorModel);
            }
        }

        /// <summary>
        /// Has no try/catch, so service exceptions reach the caller.
        /// </summary>
        public async Task<bool> DeviceIsDuplicatedAsync(DeviceModel Model)
        {
            Criteria<DtoDevice> Criteria = Criteria<DtoDevice>.True();

            var PredicateBuilder =
                MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>("", "", 0, 10, new List<string>());

            // Criteria are combined with And: IP and port must contain the model's values and the
            // number must match exactly.
            PredicateBuilder.Criteria.And(x => x.DeviceIp,
                OperatorEnum.Contains,
                Model.DeviceIp);

            PredicateBuilder.Criteria.And(x => x.TcpPort, OperatorEnum.Contains,
                Model.TcpPort);

            PredicateBuilder.Criteria.And(x => x.DeviceNumber,
                OperatorEnum.Equal, Model.DeviceNumber);

            var count = await deviceService.DeviceGetCountAsync(PredicateBuilder);

            // More than one match counts as a duplicate, so a count of 1 returns false and a count
            // of 2 returns true.
            return count > 1;
        }

        [Filters.AuthorizeUser]
        public async Task<JsonResult> DeviceGetStatisticsByNumberAsync(int DeviceId)
        {
            try
            {
                // The action takes DeviceId but passes it as the device number.
                var StatisticsDto = await deviceService.DeviceGetStatisticsAsync(DeviceId);

                if (StatisticsDto == null)
                {
                    return Json(new ModelError(Resources.NothingFoundInDatabase));
                }

                var StatisticsModel = mapper.Map<DtoDeviceStatistics, DeviceStatisticsModel>(StatisticsDto);

                return Json(StatisticsModel);
            }
            catch (Exception CaughtException)
            {
                var errorModel = WebExceptionHelper.GetModelErrorOfExceptionForJson(CaughtException);
                return Json(errorModel);
            }
        }
    }
}
