/*
 * Exposes two JSON endpoints that query a device through deviceService and turn the service result
 * into something the client can show. Statistics are mapped to a view model and each count is
 * clamped to zero with its display string rebuilt. The connection test turns the result code into
 * a resource message, then swaps in an HTML summary when the device's extra info parses as JSON.
 * Both endpoints catch every exception and return a JSON error model, so the client always
 * receives JSON.
 */
using System;
using System.IO.Compression;
using System.Web.Mvc;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using AutoMapper;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region DeviceGetStatisticsAsync

        [Filters.AuthorizeUser]
        public async Task<JsonResult> DeviceGetStatistics(int deviceId)
        {
            try
            {
                var serviceReturn = await deviceService.DeviceGetStatisticsAsync(deviceId);
                var retModel = mapper.Map<DtoDeviceStatistics, DeviceStatisticsModel>(serviceReturn);

                // این بدلیل سازگاری با دستگاه های قدیمی است
                // چون دستگاه های قدیمی مقدار را نال ارسال
                // میکنند بهتر است بجای تغییر در بانک اطاعاتی
                // اینجا مدیریت شود
                if (retModel.CountOfFaces == null || retModel.CountOfFaces.Value < 0)
                {
                    // The display string is set again only in this branch because the mapper
                    // already filled it from the raw value, which would still show the null or
                    // negative count.
                    retModel.CountOfFaces = 0;
                    retModel.CountOfFAccesstring = retModel.CountOfFaces.ToCurrentCultureNumber();
                }

                if (retModel.CountOfFingers == null || retModel.CountOfFingers.Value < 0)
                {
                    retModel.CountOfFingers = 0;
                    retModel.CountOfFingersString = retModel.CountOfFingers.ToCurrentCultureNumber();
                }

                if (retModel.CountOfUnreadAttendance == null || retModel.CountOfUnreadAttendance.Value < 0)
                {
                    retModel.CountOfUnreadAttendance = 0;
                    retModel.CountOfUnreadAttendanceString = retModel.CountOfUnreadAttendance.ToCurrentCultureNumber();
                }

                // A count of -3 ends here as 0, with its string produced by ToCurrentCultureNumber
                // from the new value.
                if (retModel.CountOfUsers == null || retModel.CountOfUsers.Value < 0)
                {
                    retModel.CountOfUsers = 0;
                    retModel.CountOfUsersString = retModel.CountOfUsers.ToCurrentCultureNumber();
                }

                return Json(retModel);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        #endregion

        #region DeviceTestConnection

        public async Task<JsonResult> DeviceTestConnection(int deviceId)
        {
            try
            {
                var serviceReturn = await deviceService.DeviceTestConnectionAsync(deviceId);

                // The translated message must exist before the check below, which skips
                // AdditionInfo that only repeats it, ignoring case and surrounding spaces.
                serviceReturn.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(serviceReturn.Result);
                if (!string.IsNullOrWhiteSpace(serviceReturn.AdditionInfo) &&
                    serviceReturn.AdditionInfo.Trim().Equals(serviceReturn.ResultMessage,
                        StringComparison.OrdinalIgnoreCase) == false)
                    try
                    {
                        // AdditionInfo is read as JSON of DtoDeviceInfoTestLink; plain text makes
                        // this throw and falls to the inner catch.
                        var additionInfoModel =
                            JsonConvert.DeserializeObject<global::ServiceShared.DeviceConcepts.DtoDeviceInfoTestLink>(serviceReturn
                                .AdditionInfo);
                        // Builds HTML lines joined by <br />; a null dateTime or a RecordsCount of
                        // -999 prints NotSupported, otherwise the date is shown as a Persian short
                        // date and time.
                        var resultMessage =
                            $@"{Resources.DeviceVersion}: {additionInfoModel.ver}<br />{Resources.DeviceCode}: {additionInfoModel.sysCode}<br />{Resources.DateAndTime}: {(additionInfoModel.dateTime == null ? Resources.NotSupported : new PersianDateTime(additionInfoModel.dateTime).ToShortDateTimeString())}<br />{Resources.UnreadAttendance}: {(additionInfoModel.RecordsCount == -999 ? Resources.NotSupported : additionInfoModel.RecordsCount.ToString())}";
                        serviceReturn.ResultMessage = resultMessage;
                    }
                    catch (Exception)
                    {
                        // Here ResultMessage still holds the resource text, since the assignment
                        // above was never reached.
                        return Json(serviceReturn);
                    }

                return Json(serviceReturn);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        #endregion
    }
}
