/*
 * Handles four device tasks: moving biometric templates between devices, paging the device grid,
 * pushing official clock change times to certain device models, and looking up an employee's clock
 * user info. For template transfer, SaveTransferTemplates fills the device dropdowns from the
 * cached device list and picks the template kinds the source device supports. It also loads that
 * device's users with the session CSRF token, and both TransferTemplates actions rebuild their
 * model through it before rendering. The clock change POST calls each matching device in turn and
 * merges the per-device responses into one message. The actions share the current caller's
 * services and the all-devices cache key.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region WithoutFingerPrintCopy
        /// <summary>
        /// Copies templates from device id to the device named in the finger print receiver
        /// settings and returns the copy result as JSON.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { (int)ApplicationPermissions.WithoutFingerPrintCopy })]
        [AjaxOnly]
        [HttpPost]
        public async Task<ActionResult> WithoutFingerPrintCopy(int id, string changedDataInJsonFormat)
        {
            var service = GetCurrentCaller().SettingService;

            var settings = await service.GetFingerPrintReceiverSettings();
            // With no receiver device configured, the throw expression raises an ArgumentException
            // carrying the resource message, before any copying starts.
            var destinationDeviceNumber = settings.Device_No.HasValue ? settings.Device_No.Value : throw new ArgumentException(Resources.FingerPrintReceiverSettingHasError);


            var result = await CopyTemplatesFromOneDeviceToAnotherDevice(id, destinationDeviceNumber);

            return Json(result);

        }
        #endregion

        #region TransferTemplates

        /// <summary>
        /// Fills the view model's lists in place and returns nothing; callers render the model they
        /// passed in.
        /// </summary>
        private async Task SaveTransferTemplates(DeviceTransferTemplatesViewModel model)
        {
            var caller = GetCurrentCaller();

            // The device list is read under AllDevicesCacheKey, and the lambda that asks the
            // device service for all devices is given as the loader for that key.
            var devices = CacheManager.GetValue(Consts.AllDevicesCacheKey, async () => await caller.DeviceService.GetDevices());

            // Null lists become empty ones so the loop can append to them.
            model.SourceDevices = model.SourceDevices ?? new List<SelectListItem>();
            model.DestinationDevices = model.DestinationDevices ?? new List<SelectListItem>();

            foreach (var device in devices)
            {
                // Entries read like "12-Lobby" with value "12"; the current source device is both
                // selected and disabled in the source list.
                model.SourceDevices.Add(new SelectListItem { Text = device.DeviceNumber + "-" + device.Title, Value = device.DeviceNumber.ToString(), Selected = model.Device_No == device.DeviceNumber,
                Disabled = device.DeviceNumber == model.Device_No});

                model.DestinationDevices.Add(new SelectListItem { Text = device.DeviceNumber + "-" + device.Title, Value = device.DeviceNumber.ToString(), Selected = model.DestinationDeviceNo == device.DeviceNumber });
            }


            // Options are rebuilt on every call, so a re-rendered form never carries the posted
            // options.
            model.TransferTemplateOptions = new List<SelectListItem>();

            var sourceDevice = devices.FirstOrDefault(a => a.DeviceNumber == model.Device_No);

            // When no device matches Device_No, the dropdowns are filled but the options stay
            // empty and Users is left unset.
            if (sourceDevice == null)
            {
                return;
            }

            // Branch order decides the offer: ANR30 gets face 0, finger 1 and palm 2, and MM30
            // gets finger 1 and vein 2. On post, these numbers are cast to TransferType.
            if (sourceDevice.IsANR30)
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FaceRecognition, Value = 0.ToString(), Selected = model.TransferType == 0 });
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FingerPrintRecognition, Value = 1.ToString(), Selected = model.TransferType == 1 });
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.PalmRecognition, Value = 2.ToString(), Selected = model.TransferType == 2 });
            }
            else if (sourceDevice.IsMM30)
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FingerPrintRecognition, Value = 1.ToString(), Selected = model.TransferType == 1 });
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FingerVeinRecognition, Value = 2.ToString(), Selected = model.TransferType == 2 });
            }
            else if (sourceDevice.HasFinger && sourceDevice.Product.HasFingerPrint)
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FingerPrintRecognition, Value = 1.ToString(), Selected = model.TransferType == 1 });
            }
            else if(!sourceDevice.HasFinger && sourceDevice.Product.HasFace)
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FaceRecognition, Value = 0.ToString(), Selected = model.TransferType == 0 });
            }

            else if(sourceDevice.HasFinger)
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FingerPrintRecognition, Value = 1.ToString(), Selected = model.TransferType == 1 });
            }
            else
            {
                model.TransferTemplateOptions.Add(new SelectListItem { Text = Resources.FaceRecognition, Value = 0.ToString(), Selected = model.TransferType == 0 });
            }


            // Runs after the options are built, so a source device without users raises an API
            // exception.
            if (!sourceDevice.HasUser)
            {
                throw new ApplicationApiException(Resources.NoUserExists);
            }
            var csrfTokenManager = CsrfTokenManager.GetCsrfTokenManagerOfCurrentSession();
            // The token is looked up for the current user ID and then used to read the source
            // device's users.
            var csrfToken = csrfTokenManager.GetCsrfToken(GetCurrentCaller().UserID);

            var users = sourceDevice.GetUsersByCSRFToken(csrfToken);
            
            // Each user appears as "Name Surname (Emp_No)" with Emp_No as the value.
            model.Users = users.Select(a => new SelectListItem
            {
                Text = a.Name + " " + a.Surname + " (" + a.Emp_No + ")",
                Value = a.Emp_No.ToString()
            }).ToList();

        }

        [AuthorizeUser(Permissions = new int[] { (int)ApplicationPermissions.TransferTemplates })]
        public async Task<ActionResult> TransferTemplates()
        {
            // The new model has no posted selections, so which items are marked selected depends
            // only on the model's default values.
            var viewModel = new DeviceTransferTemplatesViewModel();

            await SaveTransferTemplates(viewModel);

            return View(viewModel);


        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)ApplicationPermissions.TransferTemplates })]
        [AjaxOnly]
        [HttpPost]
        public async Task<ActionResult> TransferTemplates(DeviceTransferTemplatesViewModel model)
        {
            var manager = CsrfTokenManager.GetCsrfTokenManagerOfCurrentSession();

            var csrfToken = manager.GetCsrfToken(GetCurrentCaller().UserID);

            // With invalid input or a blank session token, the lists are rebuilt and the posted
            // values shown again.
            if (!this.ModelState.IsValid || string.IsNullOrWhiteSpace(csrfToken))
            {
                await SaveTransferTemplates(model);

                return View(model);
            }


            // Reads the saved SwapCardNumberBytes setting as a bool and passes it on to the base
            // transfer.
            var swapCardNumberTask = Dalnoro.Web.HtmlHelpers.UIHint.GetTheSavedValue<bool, Dalnoro.Web.Properties.Settings>("SwapCardNumberBytes");
            var swapCardNumberBytes = await swapCardNumberTask;

            // The integer TransferType from the options list is cast to the enum here.
            var result = await base.TransferTemplates(model.Device_No, model.DestinationDeviceNo, (TransferType)model.TransferType, model.Emp_No, swapCardNumberBytes);

            if (!result.IsSuccess)
            {
                // On failure the message becomes a model-wide error and the form is rebuilt with
                // the user's choices.
                ModelState.AddModelError("", result.Message);

                await SaveTransferTemplates(model);

                return View(model);
            }

            if (!string.IsNullOrWhiteSpace(result.Message))
            {
                ViewData[Consts.InformationMessage] = result.Message;
            }

            // After a successful transfer a fresh model is rendered, so the form is reset.
            var newModel = new DeviceTransferTemplatesViewModel();

            await SaveTransferTemplates(newModel);

            return View(newModel);
        }

        #endregion

        #region DeviceUsersList

        /// <summary>
        /// Builds the device grid model; a non-blank search term adds a Title-contains filter.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> LoadDeviceGrid(int pageNumber = 1, string searchTerm = "",string actionOnCustomEvent = "")
        {
            var caller = GetCurrentCaller();

            var predicateBuilder = new ServicePredicateBuilder<DtoDevice>();

            if (!string.IsNullOrWhiteSpace(searchTerm))
            {
                predicateBuilder.And(a => a.Title.Contains(searchTerm));
            }

            var header = new MdsGridViewHeader
            {
                Columns = new List<MdsGridViewColumn>(),
            };


            header.ValueNameProperty = MdsCommonUtilities.GetMemberName((DtoDevice a) => a.DeviceNumber);
            header.TextNameProperty = MdsCommonUtilities.GetMemberName((DtoDevice a) => a.Title);

            // This hidden DeviceNumber column is added first, so the default sort is by
            // DeviceNumber ascending.
            header.Columns.Add(new MdsGridViewColumn((DtoDevice a) => a.DeviceNumber) { HasSortingFunctionality = false, HasEditFunctionality = false, HasDeleteFunctionality = false, VisibleInGrid = false });

            header.Columns.Add(new MdsGridViewColumn((DtoDevice a) => a.Title) { IsEditable = false, HasSortingFunctionality = false, HasEditFunctionality = false, HasDeleteFunctionality = false });

            header.DeleteUrl = string.Format(@"{0}/{1}", "Device", "DeleteDevice");
            header.CreateUrl = string.Format(@"{0}/{1}", "Device", "AddDevice");

            var context = new MdsPagingParameterModel
            {
                MdsGridViewHeader = header,
                OrderByObject = new MdsSorting
                {
                    ColumnName = header.Columns.First().propertyReference.PropertyName,
                    IsAscending = true
                }
            };


            var mdsGridViewCookie = await MdsGridViewCookieManager.GetCurrentMdsGridViewCookieModel();

            context.PageNumber = pageNumber;
            // The page size comes from the grid cookie, while the page number comes from the
            // caller.
            context.NumberOfRows = mdsGridViewCookie.NumberOfRows;
            
            // The Lazy wrapper keeps the filtered device query from running until the grid reads
            // it.
            var declareVariable = new Lazy<IEnumerable<DtoDevice>>(() =>
            {
                return caller.DeviceService.GetDevices(predicateBuilder);
            });

            var deviceAsKendoGrid = new MdsKendoGridViewModel<DtoDevice>(declareVariable, context);
            var dict4 = new Dictionary<string, object>();
            // Links the DeviceNumber column to the DeviceGridDetails action URL.
            dict4.Add(MdsCommonUtilities.GetMemberName((DtoDevice a) => a.DeviceNumber), MdsCommonUtilities.GetActionUrl<DeviceController>(a => a.DeviceGridDetails(0)));

            deviceAsKendoGrid.SetColumnsAttribute = dict4;

            var viewModel = base.GetModel(deviceAsKendoGrid, header,actionOnCustomEvent);

            return viewModel;
        }
        #endregion

        [AuthorizeUser(Permissions = new int[] { (int)ApplicationPermissions.SetOfficialClockChangeTimes })]
        public async Task<ActionResult> OfficialClockChangeTimes()
        {
            var viewModel = await this.GetOfficialClockChangeTimesViewModel();

            return View(viewModel);
        }

        [AjaxOnly]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)ApplicationPermissions.SetOfficialClockChangeTimes })]
        [HttpPost]
        public async Task<JsonResult> OfficialClockChangeTimes(OfficialClockChangeTimesViewModel model)
        {
            // The view model is built before validation and is later used for the partial view
            // returned on success.
            var setSelectedDeviceNumbersInOfficialClockChangeTimesViewModel = await this.GetOfficialClockChangeTimesViewModel(model);

            if (ModelState.IsValid == false)
            {
                // Invalid input returns a failure whose message is the model state errors as one
                // string.
                return base.FailureResult(AngularModelState.GetDataAsString(ModelState));
            }

            var caller = GetCurrentCaller();

            var devices = CacheManager.GetValue(Consts.AllDevicesCacheKey, async () => await caller.DeviceService.GetDevices());

            // Only devices of model Device_8000 or B006 are sent the setting.
            var deviceNumbers = devices.Where(a => a.ProductModel == (int)DeviceModels.Device_8000 || a.ProductModel == (int)DeviceModels.B006).Select(a => a.DeviceNumber);


            var responses = new List<ApplicationApiResponse<bool>>();

            foreach (var deviceNumber in deviceNumbers)
            {

                try
                {
                    // Devices are called one after another; each response message is prefixed with
                    // the device's title in the location format.
                    var result = await caller.DeviceService.SetOfficialClockChangeTimes(deviceNumber,
                        (EnableOption)model.EnableOption,
                        model.ForwardTime,
                        model.BackwardTime,
                        model.ForwardDate,
                        model.BackwardDate);

                    result.Message = string.Format(Resources.UIHint_Device_Location, devices.First(a => a.DeviceNumber == deviceNumber).Title) + Environment.NewLine + result.Message;
                    responses.Add(result);
                }
                catch (Exception exc)
                {
                    // An exception becomes a failed response with the device title, the nested
                    // exception messages and the stack trace, so the remaining devices still run.
                    responses.Add(new ApplicationApiResponse<bool> { Data = false, IsSuccess = false, Message = string.Format(Resources.UIHint_Device_Location, devices.First(a => a.DeviceNumber == deviceNumber).Title) + Environment.NewLine + DalnoroExceptionHelper.RecursiveExceptionMessage(exc) + Environment.NewLine + exc.StackTrace });

                }


            }


            var firstSuccessMessage = CurrentCulture.TextInfo.ToTitleCase(Resources.Success);
            var getFinalMessage = new Func<IEnumerable<ApplicationApiResponse<bool>>, string>((applicationApiresponses) =>
            {
                // Each response becomes one line, for example "Success : <location> ...", with the
                // label title-cased in the current culture.
                var successMessage = applicationApiresponses.Select(a => CurrentCulture.TextInfo.ToTitleCase(a.IsSuccess ? Resources.Success : Resources.Failure) + " " + @":" + " " + a.Message);

                return string.Join(Environment.NewLine, successMessage);
            });

            // All on an empty sequence is true, so when no device matches, the result is a failure
            // that holds only the Unsuccessful header.
            var allFailuresAndLocationOnly = responses.All(a => a.Data == false);

            if (allFailuresAndLocationOnly)
            {
                return base.FailureResult(CurrentCulture.TextInfo.ToTitleCase(Resources.Unsuccessful) + Environment.NewLine + getFinalMessage(responses));
            }


            // When at least one response has Data true, the client gets the success result and the
            // re-rendered partial HTML.
            var successResult = base.SuccessResult(firstSuccessMessage + Environment.NewLine + getFinalMessage(responses));
            var result2 = this.PartialView("OfficialClockChangeTimesPartial", setSelectedDeviceNumbersInOfficialClockChangeTimesViewModel);

            var output = new { Result = successResult, Html = result2.ToHtmlString() };

            return Json(output);
        }

        [HttpPost]
        [AjaxOnly]
        public ActionResult DeviceGetClockUserInfos(int Emp_No, int? Device_No = null)
        {
            try
            {

                // Returns the clock user info for Emp_No, optionally for one device. On an
                // exception, the messages go into ModelState and the errors are returned as JSON,
                // so the client receives JSON either way.
                var employeeDevices = deviceService.DeviceGetClockUserInfos(Emp_No, Device_No);
                return Json(employeeDevices);
            }
            catch (Exception exc)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(exc, base.ModelState);
                return Json(GetModelStateErrors(base.ModelState));
            }
        }


    }
}
