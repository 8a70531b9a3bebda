using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the rest of DeviceController.cs is another version's: its actions ask
    // HasAccess(enFunctions...) (user-function ids of that version's database, which no part holds) and
    // work on DeviceDto, KnockoutPageViewModel, ResourceHelper, SecurityException/ServiceException and that
    // version's DeviceService operations (GetAll, Insert, Delete, DeviceTestConnection, DeviceSetDateAndTime,
    // DeviceEnrollUserFromDatabase...). The fields and constructor stay in DeviceController.cs; the
    // other pieces build on them.
    public partial class DeviceController
    {

        #region KnockoutGrid
        /// <summary>
        /// Pages are 1-based with a fixed size of 15. The search filter runs before paging, but the
        /// SerialNumber sort is applied only inside the chosen page, after it is cut.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> LoadGridViewModel(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {

            // An empty searchCriteria matches every device. Matching is ordinal and
            // case-sensitive. A null searchCriteria does not count as empty, because
            // string.Contains(null) throws.
            var searchFunction = new Func<DeviceDto, bool>(p =>
                    searchCriteria == "" ||
                    p.SerialNumber.ToString().Contains(searchCriteria) ||
                    p.IP.ToString().Contains(searchCriteria) ||
                    p.DeviceName.ToString().Contains(searchCriteria) ||
                    p.lastOnlineCheck.ToShortUIDateWithTime().Contains(searchCriteria) ||
                    p.deviceLastSetupDatetime.ToShortUIDateWithTime().Contains(searchCriteria) ||
                    p.deviceLastNormalTransDatetime.ToShortUIDateWithTime().Contains(searchCriteria) ||
                    p.deviceLastAlarmTransDatetime.ToShortUIDateWithTime().Contains(searchCriteria) ||
                    p.isOnline.ToString().Contains(searchCriteria) ||
                    p.firmWareVersion.Contains(searchCriteria) ||
                    p.RgiSerialNumber.Contains(searchCriteria));
            // The index is 1-based, so page 2 keeps the items at positions 16 to 30 in service
            // order. pageItems is deferred, so the filter reruns each time it is enumerated.
            var pageItems = deviceService.GetAll().Data.Where(searchFunction).Select((city, index) => new { city, index = index + 1 }).Where(p => (p.index >= ((page - 1) * 15) + 1) && (p.index <= page * 15));
            // The total passed for the "X to Y of Z" text comes from a second GetAll call. Every
            // filtered item has index 1 or more, so the Count is the full filtered count.
            var pageModel = new KnockoutPageViewModel<DeviceDto>(pageItems.Select(p => p.city).OrderBy(p => p.SerialNumber), page, 15, ResourceHelper.AppResource("DisplayingItemXtoYofZ"), deviceService.GetAll().Data.Where(searchFunction).Select((p, index) => new { p, index = index + 1 }).Count(p => p.index >= 1));
            // The rows are built concurrently. Task.WhenAll keeps the input order, so Parameters
            // lines up with the sorted page items.
            var resultItems = await Task.WhenAll(pageItems.Select(m => m.city).OrderBy(m => m.SerialNumber).Select(async item =>
            {
                // The property names of DeviceManagementModel decide which keys a row gets. A
                // property with no case below adds nothing, and the keys do not always match the
                // property names.
                var parameters = typeof(DeviceManagementModel).GetProperties();
                var dic = new Dictionary<string, object>();
                // There is one access query per row, for this row's SerialNumber. Every capability
                // flag below needs both this product access and the user's own function right.
                var hasOperationAccess = await _requestsServices.HasFunctionAccessToProduct("BackOfficeWebForms", UserId.Value, (int)enFunctions.View, item.SerialNumber);
                foreach (var parameter in parameters)
                    switch (parameter.Name)
                    {
                        // Only canView follows the View right. All the other capabilities follow
                        // Edit.
                        case "functions":
                            dic.Add("canView", hasOperationAccess && HasAccess(enFunctions.View));
                            dic.Add("canEditFunction", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canChangePassword", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canSaveAttendance", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canConnectToDevice", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canEnrollUser", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canDownloadUser", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canDeleteUser", hasOperationAccess && HasAccess(enFunctions.Edit));
                            dic.Add("canDeleteAllUsers", hasOperationAccess && HasAccess(enFunctions.Edit));
                            break;
                        case "Id":
                            dic.Add("deviceId", item.Id);
                            break;
                        case "SerialNumber":
                            dic.Add("serialNumber", item.SerialNumber);
                            break;
                        case "serialNumberWithoutOnlineMonitoring":
                            dic.Add("serialNumberWithoutOnlineMonitoring", item.SerialNumber);
                            break;
                        case "DeviceName":
                            var deviceName = item.DeviceName;
                            dic.Add("deviceName", item.DeviceName);
                            // First throws InvalidOperationException when no code's text after its
                            // first three characters equals the device type number. A code shorter
                            // than three characters makes Substring(3) throw.
                            if (MessageCodesSecondary.First(p => p.ToString().Substring(3) == ((int)item.deviceType).ToString()) == 1819)
                            {
                                // A user with Edit but no product access reaches neither
                                // HasCensors call in this block.
                                if (hasOperationAccess && HasAccess(enFunctions.Edit))
                                    HasCensors("Censor-PopUp-DeleteAttendence", "Censor-PopUp-DeleteAllUsers");
                                if (!HasAccess(enFunctions.Edit))
                                    HasCensors();
                            }

                            if (MessageCodesTertiary.First(p => p.ToString().Substring(3) == ((int)item.deviceType).ToString()) == 1823)
                            {
                                if (hasOperationAccess && HasAccess(enFunctions.Edit))
                                    HasCensors("Censor-PopUp-DeleteAttendence", "");
                                if (!HasAccess(enFunctions.Edit))
                                    HasCensors();
                            }

                            // For this code both branches make the same HasCensors() call.
                            if (MessageCodesPrimary.First(p => p.ToString().Substring(3) == ((int)item.deviceType).ToString()) == 1814)
                            {
                                if (hasOperationAccess && HasAccess(enFunctions.Edit))
                                    HasCensors();
                                if (!HasAccess(enFunctions.Edit))
                                    HasCensors();
                            }
                            break;

                        case "IP":
                            // For the VirdiAC800Finger type the port is joined to the address,
                            // e.g. IP and 4370 give "IP::4370".
                            if (item.deviceType != (int)DeviceType.VirdiAC800Finger)
                                dic.Add("ip", item.IP);
                            else
                                dic.Add("ip", item.IP + "::" + item.Port);
                            break;
                        case "firmWareVersion":
                            // For deviceType 17 the dots are removed, e.g. "1.2.3" becomes "123".
                            if (item.deviceType.Equals(17))
                                dic.Add("firmWareVersion", item.firmWareVersion.Replace(".", ""));
                            else
                                dic.Add("firmWareVersion", item.firmWareVersion);
                            break;
                        case "deviceType":
                            // The same value is sent under two keys, and clients may read either
                            // one.
                            dic.Add("deviceType", item.deviceType);
                            dic.Add("deviceTypeIdOfProduct", item.deviceType);
                            break;
                        case "productType":
                            // This makes one product lookup per row. A missing product makes
                            // .Data.ProductType throw.
                            dic.Add("productType", productService.Get(item.SerialNumber).Data.ProductType);
                            break;
                        case "lastOnlineCheck":
                            dic.Add("lastOnlineCheck", item.lastOnlineCheck);
                            break;
                        case "locationId":
                            dic.Add("locationId", item.locationId);
                            break;
                        case "isOnline":
                            dic.Add("isOnline", item.isOnline);
                            break;
                        case "deviceLastSetupDatetime":
                            dic.Add("deviceLastSetupDatetime", item.deviceLastSetupDatetime);
                            break;
                        case "deviceLastNormalTransDatetime":
                            dic.Add("deviceLastNormalTransDatetime", item.deviceLastNormalTransDatetime);
                            break;
                        case "deviceLastAlarmTransDatetime":
                            dic.Add("deviceLastAlarmTransDatetime", item.deviceLastAlarmTransDatetime);
                            break;

                        case "defaultPassword":
                            string personalDefaultPass = null;
                            // The general password is always fetched. It is used whenever no
                            // personal password is found.
                            var generalDefaultPass = paramFileService.Get(125).Data.ParamValue;
                            int businessCenter;
                            // A branch id starting with "1" gets a trailing zero, e.g. "123"
                            // becomes 1230. Any other id is parsed as it stands.
                            if (FunctionAccessHelper.GetUserBranchId(UserId.ToString()).StartsWith("1")) businessCenter = Convert.ToInt32(FunctionAccessHelper.GetUserBranchId(UserId.ToString()) + "0");
                            else businessCenter = int.Parse(FunctionAccessHelper.GetUserBranchId(UserId.ToString()));
                            // The first key is "150" followed by the digits after the third, e.g.
                            // 1230 gives 1500 and 123 gives 150. Fewer than three digits makes
                            // Substring(3) throw.
                            var listOfParameters = paramFileService.getConfigSecondary(
                                   Convert.ToInt32("150" + businessCenter.ToString().Substring(3)), businessCenter, "");
                            // Only the exact, case-sensitive text "true" enables a personal
                            // password. An empty list makes [0] throw.
                            if (listOfParameters.ToList()[0].ParamValue == "true")
                            {
                                // This lookup uses "150" plus the whole number, e.g. 1230 gives
                                // 1501230. Entry 1 is read when IsWomen is set, and entry 0
                                // otherwise.
                                listOfParameters = paramFileService.getConfigThird(Convert.ToInt32("150" + businessCenter), businessCenter, "");
                                if (IsWomen)
                                    personalDefaultPass = listOfParameters.ToList()[1].ParamValue;
                                else
                                    personalDefaultPass = listOfParameters.ToList()[0].ParamValue;
                            }
                            // Both null and empty personal values fall back to the general
                            // password.
                            var defaultPass = string.IsNullOrEmpty(personalDefaultPass) ? generalDefaultPass : personalDefaultPass;
                            dic.Add("defaultPassword", defaultPass);
                            break;
                        case "changedPassword":
                            // All six values must parse as int, or a FormatException leaves
                            // LoadGridViewModel uncaught. The argument order is fixed by
                            // GeneratePassword.
                            dic.Add("changedPassword", GeneratePassword(int.Parse(paramFileService.Get(124).Data.ParamValue), int.Parse(paramFileService.Get(123).Data.ParamValue), int.Parse(paramFileService.Get(12).Data.ParamValue), int.Parse(paramFileService.Get(14).Data.ParamValue), int.Parse(paramFileService.Get(15).Data.ParamValue), int.Parse(paramFileService.Get(17).Data.ParamValue)).ToString()); ;
                            break;
                        default:
                            break;
                    }
                return dic;
            }));
            // CanView and CanAdvanceSearch depend only on the user's function rights, not on
            // per-row product access.
            return new MdsKnockoutGridViewModel
            {
                CanView = HasAccess(enFunctions.View),
                CanAdvanceSearch = HasAccess(enFunctions.Search),
                Data = pageModel,
                Parameters = resultItems
            };
        }


        [AuthorizeUser(Permissions = new[]{1813})]
        public async Task<ActionResult> Index()
        {
            // The first view always shows page 1 with no search text.
            return View("Index", await LoadGridViewModel());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        public async Task<JsonResult> Index(DeviceManagementModel model)
        {
            try
            {
                // The Insert right is checked on top of the permission attribute, before anything
                // is saved.
                if (!HasAccess(enFunctions.Insert))
                    throw new SecurityException { BackOfficeMessageKey = "People.AccessDenied" };

                // An empty SerialNumbers list inserts nothing and still answers success with a
                // fresh grid. A null list throws, and neither catch handles that.
                for (var i = 0; i < model.SerialNumbers.Count; i++)
                {
                    var deviceModel = mapper.Map<DeviceDto>(model);

                    deviceModel.SerialNumber = model.SerialNumber;
                    deviceModel.DeviceName = model.DeviceName;
                    deviceModel.MACAddress = "00:00:00:00";
                    deviceModel.IP = model.IP;
                    deviceModel.Port = model.Port;
                    deviceModel.MatcherPassword = model.MatcherPassword;
                    deviceModel.Timeout = model.Timeout;


                    // This blocks the request thread for 10 ms before each insert.
                    System.Threading.Thread.Sleep(10);
                    var baseResult = await deviceService.Insert(deviceModel);

                    if (baseResult.HasMessageForUi)
                    {
                        // The loop stops at the first insert that has UI messages, and earlier
                        // inserts stay saved. The grid shown is page 1, size 1, filtered to
                        // SerialNumbers[i].
                        return ModelState.ToJsonResult(
                            new
                            {
                                success = false,
                                messages = baseResult.MessagesForUi,
                                gridView = KnockoutGridHelper.ToKnockoutGridViewModel<DeviceDto>(
                                    deviceService.GetAll().Data.Where(m => m.SerialNumber == model.SerialNumbers[i]),
                                    1,
                                    1,
                                    ResourceHelper.AppResource("DisplayingItemXtoYofZ"))
                            });
                    }
                }
                return ModelState.ToJsonResult(new { success = true, gridView = await LoadGridViewModel() });
            }
            catch (ServiceException exp)
            {
                return ModelState.ToJsonResult(new { success = false, message = exp.GetFaultExceptionMessage() });
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }

        }

        private Task<bool> IsDeviceValid(DeviceModel model)
        {
            return deviceService.BeDuplicateCustomerOnRegister(model.SerialNumber);
        }

        #endregion


        /// <summary>
        /// Only ServiceException is turned into JSON here. Any other exception propagates.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            try
            {
                return Json(await LoadGridViewModel(page, searchCriteria, sortingCriteria));
            }
            catch (ServiceException exp)
            {
                return ModelState.ToJsonResult(new { success = false, message = exp.GetFaultExceptionMessage() });
            }
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                // Each action below checks its own function right in addition to the permission
                // attribute.
                if (!HasAccess(enFunctions.Delete))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var result = await deviceService.Delete(id);

                // The messages are sent only when the result has an error. Otherwise the reply is
                // a bare success flag.
                if (result.HasError)
                {
                    return Json(new
                    {
                        success = false,
                        messages = result.MessagesForUi
                    });
                }

                return Json(new
                {
                    success = true
                });
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        public async Task<JsonResult> GetDetails(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.View))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                // actionName is always the Edit function's name, whatever the device.
                var model = mapper.Map<DeviceDto>(await deviceService.Get(id));
                return Json(new
                {
                    success = true,
                    deviceTypeId = model.deviceType,
                    actionName = enFunctions.Edit.ToString()
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> GetDevicesInformation(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.View))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                // The device counts as online only if its SerialNumber appears among the
                // monitoring records with status "ONLINE".
                var deviceResult = await deviceService.GetById(id);

                var deviceList = await monitoringService.GetLastRecordsByStatus("ONLINE");
                var matchingDevice = deviceList.Where(x => x.SerialNumber == deviceResult.Data.SerialNumber);
                var callResult = matchingDevice.FirstOrDefault();

                if (callResult == null)
                {
                    // This reply uses lowercase "success" and a capital "Message". The online
                    // reply below uses a capital "Success".
                    return Json(new
                    {
                        success = false,
                        Message = "Device is Not ONLINE."
                    }, JsonRequestBehavior.AllowGet);
                }

                // The class part is the text before the first colon. The name part is the text
                // after the first colon, e.g. "a:b" gives "b". A name with no colon falls back to
                // the class part.
                var class_name = callResult._class.Split(':');
                var _class = class_name[0];
                var name = callResult.name.Split(':');
                var deviceName = name.Length > 1 ? name[1] : class_name[0];

                return Json(new
                {
                    ip = deviceResult.Data.IP,
                    port = deviceResult.Data.Port,
                    rdtns = MD5Helper.RDTNS(deviceResult.Data.MatcherPassword),
                    deviceTypeIdOfProduct = deviceResult.Data.deviceType,
                    IsFinger = callResult.flags,
                    DeviceClass = _class,
                    DeviceName = deviceName,
                    Success = true,
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceTestConnection(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceTestConnection(id);

                // A failed test still answers under a normal status, with success false and the
                // NoConnection text.
                if (!baseResult)
                {
                    return Json(new
                    {
                        success = false,
                        message = ResourceHelper.AppResource("NoConnection")
                    }, JsonRequestBehavior.AllowGet);
                }

                return Json(new
                {
                    success = true,
                    message = ResourceHelper.AppResource("ConnectionSuccessful")
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceSetDateAndTime(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceSetDateAndTime(id);
                return Json(new
                {
                    success = true,
                    dateTime = baseResult.dateTime,
                    result = baseResult.result
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceChangePassword(int id, string oldPassword, string newPassword)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = deviceService.DeviceChangePassword(id, oldPassword, newPassword);
                return Json(new
                {
                    success = true,
                    collection = baseResult
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceSaveAttendance(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceSaveAttendance(id);
                // When the service returns messages, its whole result goes back as it is, without
                // a success flag.
                if (baseResult.messages.Any())
                {
                    return Json(data: baseResult, behavior: JsonRequestBehavior.AllowGet);
                }

                return Json(new
                {
                    success = true,
                    id = baseResult.id,
                    attendances = new
                    {
                        logID = baseResult.attendances.logID,
                        logTime = baseResult.attendances.logTime,
                        userID = baseResult.attendances.userID,
                        logType = baseResult.attendances.logType,
                        stateID = baseResult.attendances.stateID,
                        parameterInfo = baseResult.attendances.parameterInfo
                    }
                });
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceEnrollUserFromDatabase(int deviceId, int empno)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceEnrollUserFromDatabase(deviceId, empno);
                return Json(new
                {
                    success = true,
                    fingerTemplate = baseResult.fingerTemplate,
                    result = baseResult.result,
                    personalInfo = baseResult.personalInfo
                });
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceEnrollUserListFromDatabase(int deviceId, List<int> empno)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                // The success and failure counts come straight from the service.
                var baseResult = await deviceService.DeviceEnrollUserListFromDatabase(deviceId, empno);
                return Json(new
                {
                    success = true,
                    messages = baseResult.enrollResult,
                    successfulOp = baseResult.successfulOp,
                    failedOp = baseResult.failedOp
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceDownloadAndSaveUser(int deviceId, int empno)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceDownloadAndSaveUser(deviceId, empno);
                return Json(new
                {
                    success = true,
                    fingerTemplate = baseResult.fingerTemplate,
                    result = baseResult.result,
                    personalInfo = baseResult.personalInfo
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceDeleteUser(int deviceId, int empno)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceDeleteUser(deviceId, empno);
                return Json(new
                {
                    success = true,
                    result = baseResult.result
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [AjaxOnly]
        [AuthorizeUser(Permissions = new[]{1813})]
        [HttpPost]
        public async Task<JsonResult> DeviceClearAllUsers(int id)
        {
            try
            {
                if (!HasAccess(enFunctions.Edit))
                    throw new SecurityException { BackOfficeMessageKey = "Device.AccessDenied" };

                var baseResult = await deviceService.DeviceClearAllUsers(id);
                return Json(new
                {
                    success = true,
                    result = baseResult.result
                }, JsonRequestBehavior.AllowGet);
            }
            catch (SecurityException exp)
            {
                return Json(new
                {
                    success = false,
                    messages = new[] { Message.CreateMessage(exp.BackOfficeMessageKey) }
                }, JsonRequestBehavior.AllowGet);
            }
        }
    
        // From DeviceController.DeviceUsers.cs: enrolling a list of employees asks DeviceService for
        // DeviceEnrollUserListFromDatabaseAsync, an operation 003's HardwareServiceClient lacks.
        public async Task<JsonResult> EnrollUserList(int deviceId, List<int> employeeIds)
        {
            try
            {
                var dto =
                    await
                        deviceService.DeviceEnrollUserListFromDatabaseAsync(deviceId, employeeIds);
                // Each entry of dto stands for one failed employee, e.g. 10 requested and 3
                // returned give 7 succeeded and 3 failed. A null employeeIds throws, and the catch
                // turns that into the error JSON.
                int countOfSuccessfulRecords = employeeIds.Count - dto.Count;
                int countOfFailedRecords = dto.Count;
                DtoClockOperationResult clockOperationResult = new DtoClockOperationResult();
                clockOperationResult.ResultMessage = Resources.SuccessOperationMessage;
                clockOperationResult.ResultMessage = Resources.CountOfSuccessfulRecords + @": " + countOfSuccessfulRecords;
                // The counts are joined with <br />, so clients render the message as HTML.
                clockOperationResult.ResultMessage = string.Concat(clockOperationResult.ResultMessage, @"<br />", Resources.CountOfFailedRecords,
                    ": ", countOfFailedRecords);
                return Json(clockOperationResult);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }
    
        // From DeviceController.StatisticsConnection.cs: the set-time reply is read against SharedConceptConstants.StandardResponseOk,
        // a constant no part holds.
        #region DeviceSetDateAndTimeAsync

        public async Task<JsonResult> DeviceSetDateAndTime(int deviceId)
        {
            try
            {
                var serviceReturn = await deviceService.DeviceSetDateAndTimeAsync(deviceId);

                // Results above StandardResponseOk are failures and get the localized error text;
                // OK or below reports the server time as the clock now set on the device.
                if (serviceReturn.Result > SharedConceptConstants.StandardResponseOk)
                {
                    serviceReturn.ResultMessage =
                        ErrorMessageResourcesHelper.GetMessageFromResource(serviceReturn.Result);
                    // AdditionInfo is appended only when it adds something beyond the localized
                    // message, so the same text never shows twice.
                    if (!string.IsNullOrWhiteSpace(serviceReturn.AdditionInfo) &&
                        serviceReturn.AdditionInfo.Trim().Equals(serviceReturn.ResultMessage,
                            StringComparison.OrdinalIgnoreCase) == false)
                        serviceReturn.ResultMessage += @"<br /> " + serviceReturn.AdditionInfo;
                }
                else
                {
                    // ServerDateTime is shown in the Persian calendar, the same way the test reply
                    // shows the device clock.
                    serviceReturn.ResultMessage = Resources.DateAndTime + @" " + Resources.Device + @": <br /> "
                                                  + new PersianDateTime(serviceReturn.ServerDateTime)
                                                      .ToLongDateTimeString();
                }


                return Json(serviceReturn);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        #endregion
    
        // From DeviceController.DeviceLookup.cs: the page it answers is built by LoadGridViewModel above, this version's grid.
        /// <summary>
        /// Returns the grid page as JSON to GET requests too, since JsonRequestBehavior is not set;
        /// a pageSize of zero or less falls back to 10.
        /// </summary>
        public async Task<JsonResult> DeviceGetDataByFilterAsync(int pageSize, string sortField, string filterText)
        {
            var gridViewModel = await LoadGridViewModel(pageSize > 0 ? pageSize : 10, sortField, filterText);

            return Json(gridViewModel);
        }
    }
}
