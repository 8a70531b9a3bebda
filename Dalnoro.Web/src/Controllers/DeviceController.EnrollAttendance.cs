/*
 * Exposes device operations as JSON actions: changing a device password, saving attendance
 * records, and enrolling one or many employees from the database. Each action awaits the matching
 * deviceService call and turns the returned result codes into localized, HTML-formatted messages
 * from the resource helpers. Any exception is caught and returned as a JSON error model instead of
 * propagating. The actions keep no state of their own beyond the shared deviceService.
 */
using Autofac;
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Helpers;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Security;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        public async Task<JsonResult> DeviceChangePasswordAsync(int empCode, string newPassword, string confirmPassword)
        {
            try
            {
                var result = (await deviceService.DeviceChangePasswordAsync(empCode, newPassword, confirmPassword));

                // Codes above 10002 are treated as failures and get a resource error message; any
                // code up to 10002 gets the fixed success text.
                if ((int)result.Result > 10002)
                {
                    result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                    // The service's extra info is appended unless it is non-blank and equals the
                    // message after trimming, ignoring case, so the same text is not shown twice.
                    if (!(!string.IsNullOrWhiteSpace(result.AdditionInfo) && result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase)))
                        result.ResultMessage += "<br /> " + result.AdditionInfo;
                }
                else
                    result.ResultMessage = Resources.ChangePasswordDoneSuccessfulMessage;

                // Json without JsonRequestBehavior.AllowGet is refused by MVC on GET requests, so
                // callers must post to this action.
                return Json(result);
            }

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        public async Task<JsonResult> DeviceSaveAttendance(int AtGroup = 0)
        {
            try
            {
                // An AtGroup of 0, the default, selects the parameterless service overload; any
                // other value is passed on as the group.
                DtoClockAttentanceRecordsCount result =
                    (AtGroup == 0) ? await deviceService.DeviceSaveAttendanceAsync() :
            await deviceService.DeviceSaveAttendanceAsync(AtGroup);
                if ((int)result.Result > 10002)
                {
                    result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                    if (!(!string.IsNullOrWhiteSpace(result.AdditionInfo) && result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase)))
                        result.ResultMessage += "<br /> " + result.AdditionInfo;
                    // On failure the numeric code is added after the message, e.g. code 10005 is
                    // shown as its text followed by the code 10005.
                    result.ResultMessage += $"<br /> {Resources.Code} {Resources.Error}: {(int)result.Result}";
                }
                else
                {
                    result.ResultMessage =
                          string.Format("{0}: {1}<br />", Resources.CountOfAllRecords, result.CountOfRecords) +
                          string.Format("{0}: {1}<br />", Resources.CountOfSuccessfulRecords, result.CountOfSuccessfulRecords) +
                          string.Format("{0}: {1}<br />", Resources.CountOfAlreadyExistRecords, result.CountOfAlreadyExistRecords) +
                          string.Format("{0}: {1}", Resources.CountOfFailedRecords, result.CountOfFailedRecords);
                    // The conversion is applied once to the whole built text, so every count in it
                    // passes through ToCurrentCultureNumber.
                    result.ResultMessage = result.ResultMessage.ToCurrentCultureNumber();
                }
                return Json(result);
            }

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        public async Task<JsonResult> DeviceEnrollUserFromDatabase(int devId, int empCode)
        {
            try
            {
                var result = (await deviceService.DeviceEnrollUserFromDatabaseAsync(devId, empCode));
                // Only code 10000 is returned unchanged, with no ResultMessage filled in here;
                // every other code gets a resource message.
                if ((int)result.Result == 10000)
                {
                    return Json(result);
                }
                result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                if (!(!string.IsNullOrWhiteSpace(result.AdditionInfo) && result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase)))
                    result.ResultMessage += "\n " + result.AdditionInfo;

                return Json(result);
            }

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        public async Task<JsonResult> DeviceEnrollUsersFromDatabase(int devId, List<int> empCode)
        {
            try
            {
                // The service takes the employee list first and the device id second, the reverse
                // of this action's parameters.
                List<DtoClockEmployeeOperationResult> result =
                   await deviceService.DeviceEnrollUsersFromDatabaseAsync(empCode, devId);
                List<DtoClockEmployeeOperationResult> errResult = new List<DtoClockEmployeeOperationResult>();

                int countSecceded = 0;
                int countFailed = 0;
                // The total is taken from the requested list, not from the number of results
                // returned.
                string ss = $"{Resources.CountOfAllRecords} : {empCode.Count} <br/>";
                for (int i = 0; i < result.Count; i++)
                {
                    if ((int)result[i].Result != 10000)
                    {

                        // The code is wrapped in an ltr span so the number keeps left-to-right
                        // order whatever the surrounding text direction.
                        result[i].ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result[i].Result) +
                        $" , {Resources.Code} {Resources.Error}: <span dir=\"ltr\">{result[i].Result}</span>";

                        errResult.Add(result[i]);
                        countFailed++;

                        // countFailed is incremented before this check, so only failures 1 to 99
                        // are listed; with 150 failures, 99 lines appear.
                        if (countFailed < 100)
                        {
                            ss += $"{Resources.Code} {result[i].EmpCode} { Resources.Or} {result[i].EmplPerID } { Resources.IdEnrolled } { Resources.Field } {result[i].ResultMessage }<br / > ";
                        }

                    }
                    else
                    {
                        countSecceded++;
                    }

                }

                // The truncation note is added only when more than 100 failures occurred.
                if (countFailed > 100)
                {
                    ss += $" {Resources.But} {Resources.IgnoreShow} .<br/>";

                }
                ss += $"{Resources.CountOfSuccessfulRecords} : {countSecceded} <br/>";

                ss += $"<br />{Resources.CountOfFailedRecords} : {countFailed}";
                // 10000 is returned only when no item failed; a single failure makes the whole
                // response 99999, even if others succeeded.
                if (countFailed == 0)
                {
                    return Json(new { Result = 10000, ResultMessage = ss });
                }

                return Json(new { Result = 99999, ResultMessage = ss });
            }

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

    }
}
