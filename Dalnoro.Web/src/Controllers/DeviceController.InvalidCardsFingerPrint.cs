/*
 * Holds the device controller's actions for operational cards, invalid cards and the
 * without-fingerprint employee list. Every action resolves IDeviceManagementService under the
 * DalnoroContainer.Main key from the application container at the point of use and turns the
 * service's result into JSON or a view. Each save diffs the employee IDs already stored for the
 * device against the posted IDs, adds the new ones and removes the dropped ones. A failed add or
 * remove throws InvalidOperationException, which the POST action catches and turns into a failed,
 * logged response. The grid loaders deserialize a JSON string from the service into
 * MdsKnockoutGridViewModel.
 */
using Autofac;
using Autofac.Features.Indexed;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using DataSourcesParameters = Dalnoro.Web.Models.DataSourcesModel.DataSourcesParameters;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Actions

        #region OperationalCards

        /// <summary>
        /// Reads the operational cards for device id and, only if that read succeeds, writes
        /// changedDataInJsonFormat back through the service. Success in the response comes from the
        /// read step alone, and the HTTP status is always 200, so the client must check the Success
        /// flag.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1817 })]
        public async Task<ActionResult> OperationalCardsCopy(int id, string changedDataInJsonFormat)
        {
            var resultGetFromDevice = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetOperationalCardsFromDevice(id);

            string message;

            if (resultGetFromDevice.IsSuccess)
            {
                // The value returned by this write is not inspected, so the success message is
                // sent whenever the read above succeeded.
                await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .SetOperationalCardFromDevice(id, changedDataInJsonFormat);

                message = DeviceMessages.UnitOperationalCardsCopySuccessfully;
            }
            else
            {
                // On a failed read the service's own error text goes to the client unchanged and
                // no write is attempted.
                message = resultGetFromDevice.ErrorMessage;
            }

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    Success = resultGetFromDevice.IsSuccess,
                    Message = message
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Pushes the function key to device id and reports the outcome in the JSON body. The HTTP
        /// status stays 200 either way.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1817 })]
        public async Task<ActionResult> OperationalCardsSendFunctionKey(int id)
        {
            var functionKeyResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .SetFunctionKeyToDevice(id);

            // A fixed success text is used when the call succeeds. Otherwise the service's error
            // text is passed through.
            string message = functionKeyResult.IsSuccess ? DeviceMessages.FunctionKeySentToDeviceSuccessfully : functionKeyResult.ErrorMessage;

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    Success = functionKeyResult.IsSuccess,
                    Message = message
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Builds a newline-separated text of the function key levels read from device id and
        /// returns it as Message, or returns the service's error text when the read fails.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1817 })]
        public async Task<JsonResult> GetDeviceKeyDetails(int id)
        {
            var getFunctionKeyLevelsFromDevice = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetFunctionKeyLevelsFromDevice(id);

            // Starts empty, so a successful read with no items sends an empty Message with Success
            // true.
            string keyList = string.Empty;

            if (getFunctionKeyLevelsFromDevice.IsSuccess)
            {
                getFunctionKeyLevelsFromDevice.Value.ForEach(item =>
                {
                    // Each item is followed by Environment.NewLine, so the text always ends in a
                    // newline. For items "A" and "B" the result is "A", newline, "B", newline.
                    keyList = keyList + item + Environment.NewLine;
                });
            }

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;

            return new JsonResult
            {
                Data = new
                {
                    Success = getFunctionKeyLevelsFromDevice.IsSuccess,
                    Message = getFunctionKeyLevelsFromDevice.IsSuccess ? keyList : getFunctionKeyLevelsFromDevice.ErrorMessage
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        #endregion

        #region InvalidCards

        //------ FOR MDS KNOCKOUTJS GRID
        private async Task<MdsKnockoutGridViewModel> LoadEmployeesGridData(int deviceNumber = 0, int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // Loads one page of the invalid-card employee grid for a device. A page of 0 is
            // replaced by PageNumberDefaultValue, and Start and End are set to the same page. Only
            // the start page, search text and sort text are passed to the service, which returns
            // the grid as a JSON string.
            var gridOptions = new DataGridOptions
            {
                StartPageIndex = page == 0 ? PageNumberDefaultValue : page, //page starts wih 1!
                EndPageIndex = page == 0 ? PageNumberDefaultValue : page,
                PageSize = PageSizeValue_18,
                SearchField = searchCriteria,
                SortOptions = sortingCriteria
            };

            // Must be declared before the call because the service method fills it through an out
            // parameter. It is not read after the call.
            int totalCount = 0;

            var operationResult1 = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetInValidListEmployeesGridFromDevice(deviceNumber, gridOptions.StartPageIndex,
                    gridOptions.SearchField, gridOptions.SortOptions, out totalCount);

            // If the service's JSON does not match MdsKnockoutGridViewModel, Newtonsoft.Json
            // throws here and the exception propagates to the caller.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MdsKnockoutGridViewModel>(operationResult1.Value);
        }
        private async Task<MdsKnockoutGridViewModel> LoadEmployeesGridDataByPage(int page = 1,
            string searchCriteria = "", string sortingCriteria = "")
        {
            // Delegates with device number 0 and keeps the caller's paging, search and sort
            // values.
            var result = await LoadEmployeesGridData(0, page, searchCriteria, sortingCriteria);
            return result;
        }
        /// <summary>
        /// Makes the device's invalid-card list match model.AssignedEmployees by sending only the
        /// differences. For example, if the device holds {1,2,3} and the model holds {2,3,4}, then
        /// 4 is added and 1 is removed. Adds run before removes. A failed add throws before any
        /// removal is tried, so a failure can leave the list partly changed.
        /// </summary>
        private async Task SaveInvalidCardsAsync(InvalidCardsManagementModel model)
        {
            var viewAssignedEmployeesIdsResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetInValidCardEmployeesFromDevice(model.DeviceNumber, null);

            // A null list from the service is treated as empty, so every posted ID then counts as
            // added and none as removed.
            int[] assignedEmployeeIds = viewAssignedEmployeesIdsResult.Value ?? new int[] { };

            // Enumerable.Except returns distinct values, so a duplicated ID in the posted list is
            // sent only once. If AssignedEmployees is null, Except throws ArgumentNullException,
            // which the POST action does not catch.
            var addedEmployees = model.AssignedEmployees.Except(assignedEmployeeIds).ToArray();
            var removedEmployees = assignedEmployeeIds.Except(model.AssignedEmployees).ToArray();

            if (addedEmployees.Any())
            {
                // The start employee and the start date are sent only with additions. The start
                // date string is converted through DateTimeOrNull and ToMiDate before it is sent.
                var setResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .SetInValidCardsToDevice(model.DeviceNumber, model.StartEmployee, model.StartDate.DateTimeOrNull().ToMiDate(),
                    addedEmployees);

                // The service reports failure through Value, not through an exception, so a false
                // value is turned into InvalidOperationException for the calling action to catch.
                if (!setResult.Value)
                    throw new InvalidOperationException(DeviceMessages.InvalidCardsLoadUnloadFailed);
            }

            if (removedEmployees.Any())
            {
                var removeResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .RemoveInValidCardsFromDevice(model.DeviceNumber, removedEmployees);

                // Same conversion for removals. The same failure message is used for both steps,
                // so the message cannot tell an add failure from a remove failure.
                if (!removeResult.Value)
                    throw new InvalidOperationException(DeviceMessages.InvalidCardsLoadUnloadFailed);
            }
        }

        /// <summary>
        /// Renders the invalid-cards page for the device number taken from the route data.
        /// Convert.ToInt32 throws if that value is not numeric.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1818 })]
        public async Task<ActionResult> InvalidCards()
        {
            // Limits the data-source lookup to employees of this device, keyed by the same route
            // device number.
            var dataSourcesParameters = new DataSourcesParameters
            {
                LimitationFilterType = LimitationFilterType.EmployeesForDevice,
                FilterParameters = Convert.ToInt32(GestManagementRouteData.DeviceNumber)
            };

            var datasourceControlParameter = new DataSourcesControlParameter
            {
                GridPageSize = PageSizeValue_18,
                PrimaryKeyRowIndex = 10,
                ShowSearchPanelWhenPageLoaded = true
            };

            //To make the application language without GestID and GestClientID [Runtime]
            ConsiderConfiguredLanguage();

            // Default form values are start employee 1 and today's date as a Persian calendar
            // string with the slash symbol removed.
            return View(new InvalidCardsManagementModel
            {
                StartEmployee = 1,
                StartDate = DateTime.Now.Date.ToPersianDateString("{0:yyyy/MM/dd}").Replace(StandardSymbols.Slash, string.Empty),
                DeviceNumber = Convert.ToInt32(GestManagementRouteData.DeviceNumber),
                DataSourcesSupplies = DataSourcesModel.GetInformation(dataSourcesParameters, datasourceControlParameter)
            });
        }

        /// <summary>
        /// Saves the posted invalid-card selection, logs the outcome and returns Success and
        /// Message. The anti-forgery token and an AJAX request are required.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1818 })]
        [AjaxOnly]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> InvalidCards(InvalidCardsManagementModel model)
        {
            // Starts true and becomes false only when the save throws InvalidOperationException.
            // Any other exception leaves this action uncaught.
            bool result = true;

            try
            {
                await SaveInvalidCardsAsync(model);
            }
            catch (InvalidOperationException)
            {
                result = false;
            }

            string message = result ? DeviceMessages.InvalidCardsLoadUnloadSuccessfully : DeviceMessages.InvalidCardsLoadUnloadFailed;
            // A failed save is written to the error log and a successful one to the information
            // log.
            LogArea logArea = result ? LogArea.InformationLog : LogArea.ErrorLog;

            // Logging runs in its own try block so that a logging failure cannot change result or
            // the HTTP status.
            try
            {
                /*
                [نام کاربری-لاگین]
                ثبت ناحیه کارتهای نامعتبر با موفقیت انجام یافت
                [ آیپی دستگاه] : [شناسه کاربری انجام دهنده]
                (نام کامل کاربر انجام دهنده)
                ثبت پیام در لاگ
                [هش دستگاه]
                */

                var stringBuilder = new List<string>
                {
                   DeviceMessages.InvalidCardsLoadUnloadSuccessfully,
                   $"[آیپی دستگاه] : [{model.DeviceNumber}]",
                   $"[{CurrentUsername}-{CurrentUser.FullName}]",
                   $"[هش دستگاه]"
                };
                // The detail lines are joined with StandardSymbols.Space into a single string.
                var detailMessage = string.Join(StandardSymbols.Space, stringBuilder);
                // The text returned by the logger replaces message, so the client receives
                // whatever LogExecuteResult produces.
                message = ApplicationBaseContext.LogExecuteResult(logArea, message, detailMessage);
            }
            catch (Exception exc)
            {
                // If logging throws, message keeps the value chosen above and the exception is
                // logged separately.
                ApplicationBaseContext.LogException(exc);
            }

            // Unlike the other actions here, a failed save is reported with HTTP 500 as well as
            // Success false.
            Response.StatusCode = result ? (int)System.Net.HttpStatusCode.OK : (int)System.Net.HttpStatusCode.InternalServerError;
            return new JsonResult
            {
                Data = new { Success = result, Message = message },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Returns one grid page of invalid-card employees for the given device, using the same
        /// paging rules as LoadEmployeesGridData.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1818 })]
        public async Task<JsonResult> InvalidCardsEmployeesGridViewData(int deviceNumber, int page, string searchCriteria, string sortingCriteria)
        {
            var result = await LoadEmployeesGridData(deviceNumber, page, searchCriteria, sortingCriteria);

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the employee IDs currently in the device's invalid-card list as SelectedUsers.
        /// Success is always true, and SelectedUsers can be null when the service returns no value.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1818 })]
        public async Task<JsonResult> InvalidCardsGetSelectedEmployees(int id)
        {
            var getEmployeesForInValidListDevice = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
               .GetInValidCardEmployeesFromDevice(id, null);

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    SelectedUsers = getEmployeesForInValidListDevice.Value,
                    Success = true
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Sends the device's card list to the hardware.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1818 })]
        public async Task<ActionResult> InvalidCardsSend(int id, bool isValidList)
        {
            // The service receives the negation of isValidList, so isValidList true passes false
            // and isValidList false passes true.
            var sendCardsResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .SendDeviceCards(id, isValidList ? false : true);

            string message = sendCardsResult.IsSuccess ? DeviceMessages.CardsInValidListSentToDeviceSuccesssfully : sendCardsResult.ErrorMessage;

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    Success = sendCardsResult.IsSuccess,
                    Message = message
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Works like OperationalCardsCopy but for the invalid-card list. It reads first, writes
        /// changedDataInJsonFormat only after a successful read, and reports Success from the read
        /// alone.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1818 })]
        public async Task<ActionResult> InvalidCardsCopy(int id, string changedDataInJsonFormat)
        {
            var resultGetFromDevice = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetInValidListFromDevice(id);

            string message;

            if (resultGetFromDevice.IsSuccess)
            {
                // The write's outcome is not checked, so the copy success message follows any
                // successful read.
                await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .SetInValidListFromDevice(id, changedDataInJsonFormat);

                message = DeviceMessages.UnitInvalidCardAreaCopySuccessfully;
            }
            else
            {
                message = resultGetFromDevice.ErrorMessage;
            }

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    Success = resultGetFromDevice.IsSuccess,
                    Message = message
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        #endregion

        #region WithoutFingerPrint

        //------ FOR MDS KNOCKOUTJS GRID
        private async Task<MdsKnockoutGridViewModel> LoadSelectedEmployeesGridData(int deviceNumber = 0, int page = 1,
            string searchCriteria = "", string sortingCriteria = "")
        {
            // Loads one page of the without-fingerprint employee grid. The paging rules match
            // LoadEmployeesGridData: page 0 becomes PageNumberDefaultValue, and only the start
            // page, search and sort reach the service.
            var gridOptions = new DataGridOptions
            {
                StartPageIndex = page == 0 ? PageNumberDefaultValue : page, //page starts wih 1!
                EndPageIndex = page == 0 ? PageNumberDefaultValue : page,
                PageSize = PageSizeValue_18,
                SearchField = searchCriteria,
                SortOptions = sortingCriteria
            };

            // Required for the out parameter of the service call and not read afterwards.
            int totalCount = 0;

            var operationResult1 = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetEmployeesForWithoutFingerPrintFromDevice(deviceNumber,
                gridOptions.StartPageIndex, gridOptions.SearchField, gridOptions.SortOptions,
                out totalCount);

            // The service's JSON string is deserialized straight into the grid model. A mismatch
            // throws to the caller.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MdsKnockoutGridViewModel>(operationResult1.Value);
        }
        private async Task<MdsKnockoutGridViewModel> LoadSelectedEmployeesGridDataByPage(int page = 1,
            string searchCriteria = "", string sortingCriteria = "")
        {
            // Delegates with device number 0.
            var result = await LoadSelectedEmployeesGridData(0, page, searchCriteria, sortingCriteria);
            return result;
        }
        /// <summary>
        /// Same add-then-remove diff as SaveInvalidCardsAsync, applied to the without-fingerprint
        /// list. Neither a start employee nor a start date is sent with additions.
        /// </summary>
        private async Task SaveWithoutFingerPrintAsync(WithoutFingerPrintManagementModel model)
        {
            // This overload, called with null, returns the employee IDs already stored for the
            // device, not a grid page.
            var viewAssignedEmployeesIdsResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetEmployeesForWithoutFingerPrintFromDevice(model.DeviceNumber, null);

            // A null result is treated as an empty set, so all posted IDs are then added.
            int[] assignedEmployeeIds = viewAssignedEmployeesIdsResult.Value ?? new int[] { };

            // Except removes duplicates, and it throws ArgumentNullException if AssignedEmployees
            // is null.
            var addedEmployees = model.AssignedEmployees.Except(assignedEmployeeIds).ToArray();
            var removedEmployees = assignedEmployeeIds.Except(model.AssignedEmployees).ToArray();

            if (addedEmployees.Any())
            {
                var setResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .SetEmployeesForWithoutFingerPrintToDevice(model.DeviceNumber, addedEmployees);

                // A false Value from the service becomes InvalidOperationException, and no removal
                // is attempted after a failed add.
                if (!setResult.Value)
                    throw new InvalidOperationException(DeviceMessages.EmployeesForWithoutFingerPrintLoadUnloadFailed);
            }

            if (removedEmployees.Any())
            {
                var removeResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                    .RemoveEmployeesForWithoutFingerPrintFromDevice(model.DeviceNumber, removedEmployees);

                // The same failure message is used for add and remove failures.
                if (!removeResult.Value)
                    throw new InvalidOperationException(DeviceMessages.EmployeesForWithoutFingerPrintLoadUnloadFailed);
            }
        }

        /// <summary>
        /// Renders the without-fingerprint page for the route's device number, with the employee
        /// data source limited to that device.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1819 })]
        public async Task<ActionResult> WithoutFingerPrint()
        {
            /*Filter for Consume SQL View - (ChildIsoTreeHistory) Table ==> MDSFKEG for FK Tables */
            var dataSourcesParameters = new DataSourcesParameters
            {
                LimitationFilterType = LimitationFilterType.EmployeesForDevice,
                FilterParameters = Convert.ToInt32(GestManagementRouteData.DeviceNumber),
            };

            var datasourceControlParameter = new DataSourcesControlParameter
            {
                GridPageSize = PageSizeValue_18,
                PrimaryKeyRowIndex = 10,
                ShowSearchPanelWhenPageLoaded = true
            };

            //To make the application language without GestID and GestClientID [Runtime]
            ConsiderConfiguredLanguage();

            // Unlike the invalid-cards page, this model sets no start employee or start date.
            return View(new WithoutFingerPrintManagementModel
            {
                DeviceNumber = Convert.ToInt32(GestManagementRouteData.DeviceNumber),
                DataSourcesSupplies = DataSourcesModel.GetInformation(dataSourcesParameters, datasourceControlParameter)
            });
        }

        /// <summary>
        /// Saves the without-fingerprint selection, but only for devices of type
        /// KABA_Exacto_WarehouseEntrance. Any other type is refused without calling the service.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1819 })]
        [AjaxOnly]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> WithoutFingerPrint(WithoutFingerPrintManagementModel model)
        {
            string message;
            LogArea logArea;
            // Starts true and is cleared either by a failed save or by the device-type check
            // below.
            bool result = true;

            // The type comes from the posted model, so the check relies on the client sending
            // DeviceType.
            if (model.DeviceType == (int)DevicesTypeEnum.KABA_Exacto_WarehouseEntrance)
            {
                try
                {
                    await SaveWithoutFingerPrintAsync(model);
                }
                catch (InvalidOperationException)
                {
                    result = false;
                }

                // The message and log area follow result in the same way as in the invalid-cards
                // POST.
                message = result ? DeviceMessages.EmployeesForWithoutFingerPrintLoadUnloadSuccessfully : DeviceMessages.EmployeesForWithoutFingerPrintLoadUnloadFailed;
                logArea = result ? LogArea.InformationLog : LogArea.ErrorLog;

                // Logging failures are caught here and do not affect result or the status code.
                try
                {
                    /*
                    [نام کاربری-لاگین]
                    ثبت ناحیه کارتهای بدون اثر انگشت با موفقیت انجام یافت
                    [ آیپی دستگاه] : [شناسه کاربری انجام دهنده]
                    (نام کامل کاربر انجام دهنده)
                    ثبت پیام در لاگ
                    [هش دستگاه]
                    */

                    var stringBuilder = new List<string>
                    {
                        DeviceMessages.EmployeesForWithoutFingerPrintLoadUnloadSuccessfully,
                        $"[آیپی دستگاه] : [{model.DeviceNumber}]",
                        $"[{CurrentUsername}-{CurrentUser.FullName}]",
                        $"[هش دستگاه]"
                     };
                    var detailMessage = string.Join(StandardSymbols.Space, stringBuilder);
                    // The logger's returned text becomes the message sent to the client.
                    message = ApplicationBaseContext.LogExecuteResult(logArea, message, detailMessage);
                }
                catch (Exception exc)
                {
                    // If logging throws, message keeps its earlier value.
                    ApplicationBaseContext.LogException(exc);
                }
            }
            else
            {
                // A refused device type is not logged and is answered with HTTP 500 below.
                message = DeviceMessages.WithoutFingerPrintIsAvailableOnlyForKABAExacto;
                result = false;
            }

            Response.StatusCode = result ? (int)System.Net.HttpStatusCode.OK : (int)System.Net.HttpStatusCode.InternalServerError;
            return new JsonResult
            {
                Data = new { Success = result, Message = message },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Returns one grid page of without-fingerprint employees for the given device.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1819 })]
        public async Task<JsonResult> WithoutFingerPrintEmployeesGridViewData(int deviceNumber, int page, string searchCriteria, string sortingCriteria)
        {
            var result = await LoadSelectedEmployeesGridData(deviceNumber, page, searchCriteria, sortingCriteria);

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the device's current without-fingerprint employee IDs under the key
        /// SelectedEmployees, not SelectedUsers as in the invalid-card version. Success is always
        /// true.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1819 })]
        public async Task<JsonResult> WithoutFingerPrintGetSelectedEmployees(int id)
        {
            var getEmployeesForWithoutFingerPrintDevice = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .GetEmployeesForWithoutFingerPrintFromDevice(id, null);

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    SelectedEmployees = getEmployeesForWithoutFingerPrintDevice.Value,
                    Success = true
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>
        /// Sends the without-fingerprint cards to device id. The status is always 200, and the
        /// outcome is carried in Success and Message.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1819 })]
        public async Task<ActionResult> WithoutFingerPrintSend(int id)
        {
            var sendCardsResult = await Dalnoro.Common.Identity.AppServer.Current.Container.ResolveKeyed<IDeviceManagementService>(DalnoroContainer.Main)
                .SendDeviceCardsForWithoutFingerPrintFromDevice(id);

            // A fixed success text is used on success. Otherwise the service's error text is
            // passed through.
            string message = sendCardsResult.IsSuccess ? DeviceMessages.CardsForWithoutFingerPrintSentToDeviceSuccesssfully : sendCardsResult.ErrorMessage;

            Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            return new JsonResult
            {
                Data = new
                {
                    Success = sendCardsResult.IsSuccess,
                    Message = message
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        #endregion

        #endregion
    }
}
