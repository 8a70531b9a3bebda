/*
 * Sends one employee an attendance-problems notice by email or SMS and reports the outcome as a
 * JSON object for that employee. Both actions load the employee by number and return success=false
 * early when the employee or the needed contact field is missing, then call the utility service. A
 * failure in the send call is caught by an inner handler and returned with the employee's
 * identifying fields and the joined exception messages. Any other exception reaches an outer
 * handler that returns a generic model-error object without those fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Common.Predicate;
using Stimulsoft.Report.Export;
using Dalnoro.Web.Properties;
using ZetaLongPaths;
using System.Dynamic;
using Dalnoro.Common;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        /// <summary>
        /// The month selects the subject line's month name, but the year is always the current
        /// Persian year.
        /// </summary>
        public async Task<JsonResult> SendEmail(int empno, int month, string messageBody)
        {
            // The email-server check uses the current Persian year and month, not the month
            // argument, so it runs before the employee is loaded.
            if (!StaticAssets.HasEmailServer(PersianDateTime.Now.Year, PersianDateTime.Now.Month))
            {

                // In this response and the not-found one below, the text goes in the name field
                // and id is the raw number, unlike later responses, which use message and a
                // culture-formatted id.
                return Json(new { id = empno.ToString(), success = false, name = "مشخصات سرور ایمیل وارد نشده است." });
            }

            try
            {
                // Day 26 only makes a valid date for the given month and the current year. The
                // value is used only to format the subject with the month name and year.
                var Now = new PersianDateTime(PersianDateTime.Now.Year, month, 26);
                var currentEmployee = await employeeService.EmployeeGetEmployeeByIdAsync(empno);

                if (currentEmployee == null)
                    return Json(new { id = empno.ToString(), success = false, name = "کاربر مورد نظر یافت نشد." });

                if (currentEmployee.Email.IsNullOrEmpty())
                    return Json(
                        new
                        {
                            id = currentEmployee.Emp_No.ToCurrentCultureNumber(),
                            name = currentEmployee.FamilyName,
                            grpname = currentEmployee.Section?.Title,
                            section = currentEmployee.Group?.Title,
                            success = false,
                            message = "ایمیل کاربر ثبت نشده است."
                        }
                        );

                try
                {
                    // The subject is the resource format string filled with the month name and the
                    // culture-formatted year, and the caller's body is sent unchanged.
                    await utilityService.SendMailAsync(currentEmployee.Email, string.Format(Resources.AttendanceProblemsStringFormat, Now.MonthName, Now.Year.ToCurrentCultureNumber()), messageBody);
                }
                catch (Exception ex)
                {
                    // Catching here keeps a send failure tied to this employee's row instead of
                    // falling to the generic outer handler.
                    return Json(
                        new
                        {
                            id = currentEmployee.Emp_No.ToCurrentCultureNumber(),
                            name = currentEmployee.FamilyName,
                            grpname = currentEmployee.Section?.Title,
                            section = currentEmployee.Group?.Title,
                            success = false,
                            message = WebExceptionHelper.GetAllExceptionMessageAsString(ex)
                        }
                        );
                }

                return Json(
                    new
                    {
                        id = currentEmployee.Emp_No.ToCurrentCultureNumber(),
                        name = currentEmployee.FamilyName,
                        grpname = currentEmployee.Section?.Title,
                        section = currentEmployee.Group?.Title,
                        success = true,
                        message = ""
                    }
                );
            }
            catch (Exception exception)
            {
                // This runs for any exception outside the send call, including the employee lookup
                // and the date construction.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }
        public async Task<JsonResult> SendSMS(int empno, int year, int month, string absentCount, string incompleteTrafficCount, string kasrKarTime, string messageBody)
        {
            try
            {
                var currentEmployee = await employeeService.EmployeeGetEmployeeByIdAsync(empno);

                if (currentEmployee == null)
                    return Json(new { id = empno.ToString(), success = false, name = "کاربر مورد نظر یافت نشد." });

                if (currentEmployee.MobileNumber.IsNullOrEmpty())
                    return Json(
                        new
                        {
                            id = currentEmployee.Emp_No.ToCurrentCultureNumber(),
                            name = currentEmployee.FamilyName,
                            grpname = currentEmployee.Section?.Title,
                            section = currentEmployee.Group?.Title,
                            success = false,
                            message = "شماره موبایل کاربر ثبت نشده است."
                        }
                        );

                // The message names its recipient by employee number. The mobile-number check
                // above only decides whether sending is attempted.
                var dtoShortMessage = new DtoShortMessageContent
                {
                    IdentifyItemsList = new List<string> { empno.ToString() },
                    MessageBody = messageBody,
                    Subject = "اطلاع رسانی مشکلات حضور و غیاب",
                    SendSms = true
                };

                try
                {
                    // The service takes a list, and this call wraps the single message in one.
                    await utilityService.SendSms(new List<DtoShortMessageContent> { dtoShortMessage });
                    // On success, section is sent as an empty string, while the failure responses
                    // fill it from the employee's group title.
                    return Json(new { id = currentEmployee.Emp_No.ToCurrentCultureNumber(), name = currentEmployee.FamilyName, grpname = currentEmployee.Section?.Title, section = "", success = true, message = "" });
                }
                catch (Exception exception)
                {
                    // As in the email action, a send failure returns the employee fields with
                    // every nested exception message joined.
                    return Json(
                        new
                        {
                            id = currentEmployee.Emp_No.ToCurrentCultureNumber(),
                            name = currentEmployee.FamilyName,
                            grpname = currentEmployee.Section?.Title,
                            section = currentEmployee.Group?.Title,
                            success = false,
                            message = WebExceptionHelper.GetAllExceptionMessageAsString(exception)
                        }
                    );
                }
            }
            catch (Exception exception)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }

        }
    }
}
