/*
 * Serves the device readout and card-management screens of the device controller. Readout pages
 * start from an empty grid model. ReadoutDevices validates a chosen device and returns a
 * serialized attendance request plus the URL of GetAttendances, and the client posts that request
 * back to build a report through AttendanceReports. Other actions load the employees and card
 * numbers a device reports and shape them into knockout grid rows. Edited card ids are saved
 * through SaveOperationalCardsAsync. Several device-list endpoints read only the first id of the
 * list they receive.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Dalnoro.Common;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        /// <summary>
        /// Ajax paging endpoint for the readout grid. The page, search and sort arguments go to
        /// GetGridViewDataAsync, which does not read them and returns a grid with no rows.
        /// </summary>
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1814 })]
        [HttpPost]
        public async Task<JsonResult> ReadoutGridViewData(int page, string searchCriteria,
            string sortingCriteria)
        {
            var model = await
                GetGridViewDataAsync(page, searchCriteria, sortingCriteria);

            return Json(model);
        }

        /// <summary>
        /// Renders the ReadoutIndex view seeded with the empty grid model from
        /// GetGridViewDataAsync.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1814 })]
        public async Task<ActionResult> Readout()
        {
            var cyvatraEmptyKnockoutGridViewModel = await GetGridViewDataAsync();
            return View("ReadoutIndex", cyvatraEmptyKnockoutGridViewModel);
        }

        /// <summary>
        /// Prepares an attendance readout for one device but does not run it. It validates the
        /// device id, then returns the request model as a JSON string together with the absolute
        /// URL of GetAttendances, so the client can post the model there itself.
        /// </summary>
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1814 })]
        [HttpPost]
        public async Task<JsonResult> ReadoutDevices(int id, string startDateString, string endDateString)
        {
            var startDate = PublicLogics.MileAdditionDate(startDateString);
            var endDate = PublicLogics.MileAdditionDate(endDateString);
            // Starts from GetAttendancesModel.Sample and overwrites the date range and paging.
            // Page 1 with RecordsPerPage set to int.MaxValue asks for every record in a single
            // page.
            var model = GetAttendancesModel.Sample;
            model.StartDate = startDate;
            model.EndDate = endDate;
            model.Page = 1;
            model.RecordsPerPage = int.MaxValue;
            List<DtoDevice> devices = null;
            devices = new List<DtoDevice>();
            // An id of 0 is rejected before any service call. The same failure payload is returned
            // when the lookup below yields no usable device.
            if (id == 0)
                return Json(new {Success = false, Message = "لطفاً حداقل یک دستگاه را انتخاب کنید."});
            var singleDevice = deviceService.GetDevice(id);

            // The device is added only if the service returned it and its Details are set, so the
            // list holds at most one device.
            if (singleDevice?.Details != null) devices.Add(singleDevice);
            if (devices == null || !devices.Any())
                return Json(new {Success = false, Message = "لطفاً حداقل یک دستگاه را انتخاب کنید."});

            // The model is serialized with Json.NET and sent as a string inside the JSON result.
            var str = JsonConvert.SerializeObject(model);
            // Combines the current host name with the route of GetAttendances, giving the client
            // an absolute URL for the follow-up post.
            var host = PublicLogics.CurrentHostName() + Url.Action("GetAttendances");
            return Json(new {Success = true, Model = str, Host = host});
        }

        /// <summary>
        /// Builds the attendance report described by a posted GetAttendancesModel. It requires a
        /// valid anti-forgery token, a valid model state, and either a customer id or AllCustomers.
        /// The report is generated on a pooled task, and the response depends on RefreshReport, the
        /// record count and IsExcel.
        /// </summary>
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1815 })]
        [HttpPost]
        public async Task<ActionResult> GetAttendances(GetAttendancesModel model)
        {
            // Runs first so that whatever it records in ModelState is seen by the IsValid check
            // below.
            model.CheckModelState(ModelState);
            // ApplicationPath gets a trailing slash before MapPath, so "/app" becomes "/app/" and
            // resolves as a folder.
            var basePath = HttpContext.Request.ApplicationPath;
            if (basePath.EndsWith("/") == false)
                basePath = basePath + "/";

            var webRootPath = HttpContext.Server.MapPath(basePath);

            DevicesInfo devices = null;
            if (ModelState.IsValid == false)
            {
                return BadRequest("DeviceModelErrors");
            }

            devices = model.DevicesInfo;
            // Customer id 0 passes only together with AllCustomers. Inside the report task it is
            // then replaced by -1 before GenerateReadouts is called.
            if (model.CustomerId == 0)
            {
                if (!model.AllCustomers)
                    return BadRequest("DeviceModelErrors");
            }

            // The lambda captures model, devices and webRootPath. Changes it makes to model, such
            // as the CustomerId rewrite, are visible after the await.
            var result = await Task.Factory.StartNew(() =>
            {
                // Reads the PlatformVariables config section as a Hashtable. When its IsDebug
                // entry converts to true, a backslash is appended to the physical root path.
                var pv = (ConfigurationManager.GetSection("PlatformVariables") as System.Collections.Hashtable);
                // postBackUrl is the scheme, host and port of the current request plus the route
                // of ActionResultWithPath, and it is handed to the report generator.
                var destinationUrl = Url.Action("ActionResultWithPath", "Device");
                var postBackUrl = Request.Url.GetLeftPart(UriPartial.Authority) + destinationUrl;
                if (Convert.ToBoolean(pv["IsDebug"]) == true)
                    webRootPath = webRootPath + "\\";
                var att = new AttendanceReports();
                if (model.CustomerId == 0) model.CustomerId = -1;
                // With no QueryName, the overload without a query name is used. Otherwise
                // QueryName is passed between SortString and IsExcel.
                if (PublicLogics.IsEmpty(model.QueryName))
                    return att.GenerateReadouts(model.StartDate, model.EndDate, webRootPath,
                        model.UserId, model.RefreshReport, postBackUrl, model.CustomerId, devices, model.SortString,
                        model.IsExcel);
                return att.GenerateReadouts(model.StartDate, model.EndDate, webRootPath,
                    model.UserId, model.RefreshReport, postBackUrl,
                    model.CustomerId, devices, model.SortString, model.QueryName, model.IsExcel);
            });
            // When RefreshReport is false, the result becomes a view or a message. When it is
            // true, the result is returned as JSON after its message is made safe for JSON.
            if (model.RefreshReport == false)
            {
                // A success with a non-empty Result is checked against two counts before
                // rendering. Zero records gives the no-data message for the date range. A total
                // equal to AllReportingThresholdTotalCounter gives the too-many message instead of
                // the report.
                if (result.Status == ReportDataResponseStatuses.Success && result.Result != "")
                {
                    if (result.TotalRecords == 0)
                    {
                        result.Message = String.Format(DeviceResource.NoDataDesc, model.StartDate,
                            model.EndDate).PreventFromCrashWhenConvertToJson();
                        return Json(result);
                    }

                    // The test is equality: with a threshold of 5000, a count of 5000 returns the
                    // message, while 4999 renders the report.
                    if (result.TotalRecords == ReportingCounterConfigurationInfo.AllReportingThresholdTotalCounter)
                    {
                        result.Message = String
                            .Format(DeviceResource.TooManyLongHourlyDesc, ReportingCounterConfigurationInfo
                                .AllReportingThresholdTotalCounter).PreventFromCrashWhenConvertToJson();
                        return Json(result);
                    }

                    return PartialView("ReportPartialView", result.Result);
                }

                // Any other outcome, a failure or an empty Result, is returned as JSON to Excel
                // requests and as the ErrorReport partial view to all others.
                result.Message = result.Message.PreventFromCrashWhenConvertToJson();
                if (model.IsExcel)
                    return Json(result);

                return PartialView("ErrorReport", result.Message);
            }

            result.Message = result.Message.PreventFromCrashWhenConvertToJson();
            return Json(result);
        }


        #region Device

        #region ReadoutSelected

        #region 1

        /// <summary>
        /// Child action that renders the first selectable-device modal with the grid from
        /// SelectableDevice1GridViewDataHelper.
        /// </summary>
        [ChildActionOnly]
        public ActionResult SelectableDevice1()
        {
            var cyvatraEmptyKnockoutGridViewModel = SelectableDevice1GridViewDataHelper();
            return View("~/Views/Device/SelectableDevices1Modal.cshtml", cyvatraEmptyKnockoutGridViewModel);
        }

        #endregion

        //-------------------------------------------------------------------------------------------

        #region 2

        [ChildActionOnly]
        public ActionResult SelectableSearchDeviceEmployee(List<int> ids)
        {
            // Wraps the helper's grid for the given device ids in a
            // SelectableSearchDeviceEmployeeModel. SelectableSearchDeviceEmployeeGridViewData
            // returns the same grid as plain JSON.
            var m = new SelectableSearchDeviceEmployeeModel
            {
                GridViewModel = SelectableSearchDeviceEmployeeGridViewDataHelper(deviceIds: ids)
            };

            return View("~/Views/Device/SelectableSearchDeviceEmployeeModal.cshtml", m);
        }

        [HttpPost]
        public JsonResult SelectableSearchDeviceEmployeeGridViewData(List<int> deviceIds = null)
        {
            var model = SelectableSearchDeviceEmployeeGridViewDataHelper(deviceIds);
            return Json(model);
        }

        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public async Task<JsonResult> GetSelectedDeviceAllEmployeeSummaryInfo(List<int> deviceIds = null)
        {
            // The anonymous type is declared first with a List<object> property so the
            // reassignment below has the same shape. With no ids, EmployeeSummaryInfo is an empty
            // list.
            var model = new
            {
                EmployeeSummaryInfo = new List<object>()
            };

            // اول موقتی یک دستگاه رو لحاظ کردیم
            if (deviceIds != null && deviceIds.Count > 0)
            {
                // Only the first id is used. The employees read from that device are boxed to
                // object to fit the declared property type.
                var deviceNumber = deviceIds[0];
                var res = deviceService.GetEmployeesCardNumberFromDevice(deviceNumber);
                var clockEmployeeSummaryInfo = res.EmployeeSummaryInfo;
                model = new
                {
                    EmployeeSummaryInfo = clockEmployeeSummaryInfo.Cast<object>().ToList()
                };
            }

            // Wrapping the anonymous object once more gives JSON of the form { model: {
            // EmployeeSummaryInfo: [...] } }.
            return Json(new {model});
        }

        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public async Task<JsonResult> GetAllEmployeeSelectedDeviceSummaryInfo(List<int> deviceIds = null)
        {
            // Same payload shape as GetSelectedDeviceAllEmployeeSummaryInfo, but here the first
            // value in deviceIds is passed to GetEmployeeByEmpNo as an employee number, and that
            // employee's Devices are returned.
            var model = new
            {
                EmployeeSummaryInfo = new List<string>()
            };

            if (deviceIds != null && deviceIds.Count > 0)
            {
                var empNo = deviceIds[0];
                var employeeInfo = employeeService.GetEmployeeByEmpNo(empNo);
                // Cast<string> requires every item of Devices to be a string at run time;
                // otherwise ToList throws InvalidCastException.
                model = new
                {
                    EmployeeSummaryInfo = employeeInfo.Devices.Cast<string>().ToList()
                };
            }
            else
                return Json(new { model });

            return Json(new { model });
        }

        #endregion

        //-------------------------------------------------------------------------------------------

        #region 3

        [ChildActionOnly]
        public ActionResult SelectableSearchDeviceEmployeeForTemp(List<int> ids)
        {
            // Mirrors the search modal of region 2, using
            // SelectableSearchDeviceEmployeeForTempGridViewDataHelper and the ForTemp modal view.
            var m = new SelectableSearchDeviceEmployeeModel
            {
                GridViewModel = SelectableSearchDeviceEmployeeForTempGridViewDataHelper(deviceIds: ids)
            };

            return View("~/Views/Device/SelectableSearchDeviceEmployeeForTempModal.cshtml", m);
        }

        [HttpPost]
        public JsonResult SelectableSearchDeviceEmployeeForTempGridViewData(List<int> deviceIds = null)
        {
            var model = SelectableSearchDeviceEmployeeForTempGridViewDataHelper(deviceIds);
            return Json(model);
        }

        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public async Task<JsonResult> GetSelectedDeviceAllEmployeeForTempSummaryInfo(List<int> deviceIds = null)
        {
            // Returns the same payload shape and first-device employees as
            // GetSelectedDeviceAllEmployeeSummaryInfo.
            var model = new
            {
                EmployeeSummaryInfo = new List<object>()
            };

            // اول موقتی یک دستگاه رو لحاظ کردیم
            if (deviceIds != null && deviceIds.Count > 0)
            {
                var deviceNumber = deviceIds[0];
                var res = deviceService.GetEmployeesCardNumberFromDevice(deviceNumber);
                var clockEmployeeSummaryInfo = res.EmployeeSummaryInfo;
                model = new
                {
                    EmployeeSummaryInfo = clockEmployeeSummaryInfo.Cast<object>().ToList()
                };
            }

            return Json(new {model});
        }

        #endregion

        #endregion

        #region SelectedDevice1
        #region 1
        /// <summary>
        /// Loads the employees a device reports and sorts them by imkcod, then Row. Their count is
        /// placed in ViewBag.EmployeeSummaryInfoCount for the modal view.
        /// </summary>
        public ActionResult SelectableEmployeesCardNumberFromDevice(int deviceNumber)
        {
            var tt = deviceService.GetEmployeesCardNumberFromDevice(deviceNumber);
            tt.EmployeeSummaryInfo = tt.EmployeeSummaryInfo.OrderBy(x => x.imkcod).ThenBy(x => x.Row).ToList();
            ViewBag.EmployeeSummaryInfoCount = tt.EmployeeSummaryInfo.Count();

            return PartialView("~/Views/Device/SelectableEmployeesCardNumberFromDeviceModal.cshtml", tt);
        }
        #endregion

        //-------------------------------------------------------------------------------------------

        #region 2
        private MdsKnockoutGridViewModel BuildCardNumberGrid(
            List<int> deviceNumbers = null)
        {
            // Starts empty, so a null or empty deviceNumbers list yields a grid with no rows.
            // Otherwise only the first device's employees are loaded.
            var x = new List<DtoEmployeeSummaryInformation>();
            if (deviceNumbers != null && deviceNumbers.Count > 0)
            {
                var deviceNumber = deviceNumbers[0];
                x = deviceService.GetEmployeesCardNumberFromDevice(deviceNumber).EmployeeSummaryInfo;
            }

            var m = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            // Each employee becomes a dictionary row keyed by column name. RowNumber counts from 1
            // in service order, so three employees are numbered 1, 2 and 3. RowNumber and
            // EmpNoString go through ToCurrentCultureNumber, while EmpNo keeps the raw number.
            var rowNumber = 0;
            foreach (var item in x)
            {
                rowNumber = rowNumber + 1;
                // Hidden and IsSelected start false on every row. The card id appears twice, once
                // as stored in the database and once as read from the device.
                var row = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()},
                    {"EmpNo", item.Emp_No},
                    {"EmpNoString", item.Emp_No.ToCurrentCultureNumber()},
                    {"FullName", item.FamilyName},
                    {"SectionTitle", item.SectionTitle},
                    {"UserDeviceCardIdInDataBase", item.UserDeviceCardIdInDataBase},
                    {"UserDeviceCardIdInDevice", item.UserDeviceCardIdInDevice},
                    {"Hidden", false},
                    {"IsSelected", false}
                };

                m.Rows.Add(row);
            }

            return m;
        }

        /// <summary>
        /// Child action that shows the card-number grid for the given devices.
        /// SelectableEmployeesCardNumberGridViewData returns the same grid as JSON.
        /// </summary>
        [ChildActionOnly]
        public ActionResult GetEmployeesCardNumberFromDevice(List<int> deviceNumbers)
        {
            var m = new SelectableSearchDeviceEmployeeModel
            {
                GridViewModel = BuildCardNumberGrid(deviceNumbers)
            };

            return View("~/Views/Device/SelectableEmployeesCardNumberFromDeviceModalTest.cshtml", m);
        }

        [HttpPost]
        public JsonResult SelectableEmployeesCardNumberGridViewData(List<int> deviceNumbers)
        {
            var model = BuildCardNumberGrid(deviceNumbers);
            return Json(model);
        }
        #endregion

        //-------------------------------------------------------------------------------------------

        #region 3
        public JsonResult EmployeesCardNumberFromDeviceCount(int deviceNumber)
        {
            // Counts the employees the device reports. JsonRequestBehavior.AllowGet lets this JSON
            // be fetched with GET.
            var tt = deviceService.GetEmployeesCardNumberFromDevice(deviceNumber);
            var count = tt.EmployeeSummaryInfo.ToList().Count();
            return Json(count, JsonRequestBehavior.AllowGet);
        }
        #endregion

        //-------------------------------------------------------------------------------------------

        #region 4
        [HttpPost]
        public async Task<ActionResult> SaveEmployeeDeviceCardId(
        List<DtoEmployeeSummaryInformation> model)
        {
            // The posted rows become the Update list of an OperationalCardsManagementModel.
            // Success is reported only after the save task completes; an exception from the save
            // propagates instead.
            var editConfiguration = new OperationalCardsManagementModel();
            editConfiguration.Update = model;
            await SaveOperationalCardsAsync(editConfiguration);

            return await
                Task.Factory.StartNew(() => (ActionResult) Json(new {Success = true}));
        }
        #endregion

        #endregion

        #endregion

        #region KnockoutJs sample

        //-------------------------------------------------------------------------------------------

        #region OperationalCardsManagement

        #region ServerSide

        [HttpPost]
        public JsonResult GetEmployeeByEmpNo(int empno)
        {
            // Returns the service's employee record for the given employee number as JSON.
            var value = employeeService.GetEmployeeByEmpNo(empno);
            return Json(value);
        }

        /// <summary>
        /// Runs deviceService.SaveEmployeeDeviceCardId on a pooled task. SaveEmployeeDeviceCardId
        /// and the OperationalCards post both await it before responding.
        /// </summary>
        private async Task SaveOperationalCardsAsync(
            OperationalCardsManagementModel model)
        {
            await Task.Factory.StartNew(() => { deviceService.SaveEmployeeDeviceCardId(model); });
        }

        /// <summary>
        /// Builds a grid model whose Rows list is empty. The page, search and sort parameters are
        /// not read, so every caller receives the same empty structure.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetGridViewDataAsync(int page = 1,
            string searchCriteria = "", string sortingCriteria = "")
        {
            return await Task.Factory.StartNew(() =>
            {
                var m = new MdsKnockoutGridViewModel
                {
                    Rows = new List<Dictionary<object, object>>()
                };
                return m;
            });
        }

        #endregion

        #region OperationalCards

        /// <summary>
        /// Renders OperationalCardsIndex with the empty grid model.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1817 })]
        public async Task<ActionResult> OperationalCards()
        {
            var cyvatraEmptyKnockoutGridViewModel = await GetGridViewDataAsync();
            return View("OperationalCardsIndex", cyvatraEmptyKnockoutGridViewModel);
        }

        /// <summary>
        /// Saves the posted card changes first, then returns the empty grid model as JSON, so the
        /// response comes after the save has completed.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1817 })]
        [AjaxOnly]
        [HttpPost]
        public async Task<ActionResult> OperationalCards(OperationalCardsManagementModel model)
        {
            await SaveOperationalCardsAsync(model
            );
            var cyvatraEmptyKnockoutGridViewModel = await GetGridViewDataAsync();
            return Json(cyvatraEmptyKnockoutGridViewModel);
        }

        #endregion

        #endregion

        #endregion
    }
}
