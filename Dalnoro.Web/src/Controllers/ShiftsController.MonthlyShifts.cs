/*
 * Shows and saves one month of shift assignments. MonthlyShifts builds the view model for a year
 * and month and runs ApplyMonthlyTimeShift alongside the grid fetch.
 * SaveMonthlyShiftFromUnsubmittedTimeSheets turns save rows into DTOs stamped with the period, the
 * current user and a Persian-calendar timestamp. It then saves them section by section through
 * ServiceClient and redisplays the same view. Both actions read ViewBag.SelectedSectionNumbers and
 * send it to the view as a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async Task<ActionResult> MonthlyShifts(int year, int month)
        {
            var monthlyTimeShiftViewModel = new MonthlyTimeShiftViewModel
            {
                Year = year,
                Month = month,
                SelectedSectionNumbersInJsonFormat = "",
            };

            // The apply task starts before the grid request is awaited, so the two calls overlap.
            var applyTask = ApplyMonthlyTimeShift(monthlyTimeShiftViewModel, false);
            monthlyTimeShiftViewModel.GridViewModel = await GetMonthlyTimeShiftGrid(monthlyTimeShiftViewModel.Year, monthlyTimeShiftViewModel.Month, 0, "", "", false);
            // The task is awaited before ViewBag.SelectedSectionNumbers is read, so anything it
            // writes there is visible on the next line.
            await applyTask;
            // A null value becomes the literal "[]" so the view still receives a JSON array;
            // otherwise the value is serialized, for example ["3","7"].
            monthlyTimeShiftViewModel.SelectedSectionNumbersInJsonFormat = (ViewBag.SelectedSectionNumbers == null ? "[]" : JsonConvert.SerializeObject(ViewBag.SelectedSectionNumbers));
            return View(monthlyTimeShiftViewModel);
        }

        public async Task<ActionResult> SaveMonthlyShiftFromUnsubmittedTimeSheets(MonthlyTimeShiftViewModel monthlyTimeShiftViewModel)
        {
            try
            {
                List<MonthlyTimeShiftSaveModel> monthlyTimeShiftSaveViewModels = null;

                var dtoEmpShiftStandardFormats = new List<DtoEmpShiftStandardFormat>();
                foreach (var monthlyTimeShiftSaveModel in monthlyTimeShiftSaveViewModels)
                {
                    var dtoEmpShiftStandardFormat = new DtoEmpShiftStandardFormat
                    {
                        Year = (short)monthlyTimeShiftViewModel.Year,
                        Month = (byte)monthlyTimeShiftViewModel.Month
                    };

                    // int.Parse throws FormatException on a non-numeric code, which the catch
                    // below handles; in an unchecked context values above 255 wrap when cast to
                    // byte, so 300 becomes 44.
                    var repository = int.Parse(monthlyTimeShiftSaveModel.RepositoryPersonnelCode);
                    dtoEmpShiftStandardFormat.RepositoryPersonnelCode = (byte)repository;

                    var jobRepository = int.Parse(monthlyTimeShiftSaveModel.JobRepositoryCode);
                    dtoEmpShiftStandardFormat.JobRepositoryCode = (byte)jobRepository;

                    // The update time comes from the current UTC instant, converted to the Persian
                    // calendar, then to a decimal and truncated to int.
                    var persian = new MD.PersianDateTime.PersianDateTime(System.DateTime.UtcNow);
                    dtoEmpShiftStandardFormat.UpdateTime = (int)persian.ToDecimalValue();
                    dtoEmpShiftStandardFormat.Accepted = (byte)(monthlyTimeShiftViewModel.Accepted ? 1 : 0);
                    dtoEmpShiftStandardFormat.PersonnelCode = HttpContext.User.PersonnelCode;
                    dtoEmpShiftStandardFormat.UserName = HttpContext.User.UserName1;

                    dtoEmpShiftStandardFormat.PersonnelNo = monthlyTimeShiftSaveModel.PersonnelNo;
                    dtoEmpShiftStandardFormat.ShiftType = monthlyTimeShiftSaveModel.ShiftType;
                    dtoEmpShiftStandardFormat.ShiftCode = monthlyTimeShiftSaveModel.ShiftCode;

                    dtoEmpShiftStandardFormats.Add(dtoEmpShiftStandardFormat);
                }

                if (ViewBag.SelectedSectionNumbers.ToString() != string.Empty)
                {
                    foreach (string selectedSectionNumberText in ViewBag.SelectedSectionNumbers)
                    {
                        var selectedSectionNumberNumber = int.Parse(selectedSectionNumberText);
                        // FindAll returns a new list of the rows whose SectionNumber matches; when
                        // none match, an empty list is still passed to SaveMonthlyShifts.
                        var monthlyTimeShifts = dtoEmpShiftStandardFormats.FindAll(q => q.SectionNumber == selectedSectionNumberNumber);
                        await ServiceClient.SaveMonthlyShifts(monthlyTimeShifts, getSecondaryContext: true);

                        // The grid is fetched again after each section is saved, so the returned
                        // model holds the grid read after the last save.
                        monthlyTimeShiftViewModel.GridViewModel = await GetMonthlyTimeShiftGrid(monthlyTimeShiftViewModel.Year, monthlyTimeShiftViewModel.Month, 0, "", "", false);
                        monthlyTimeShiftViewModel.SelectedSectionNumbersInJsonFormat = (ViewBag.SelectedSectionNumbers == null ? "[]" : JsonConvert.SerializeObject(ViewBag.SelectedSectionNumbers));
                    }
                }

                return View("MonthlyShifts", monthlyTimeShiftViewModel);
            }
            catch (Exception e)
            {
                // Any exception, including parse failures, ends here; the message goes to
                // ViewBag.Error and the posted model is shown again unchanged.
                ViewBag.Error = "تنظیم شیفت ماهانه موفقیت آمیز نبود";
                return View("MonthlyShifts", monthlyTimeShiftViewModel);
            }
        }
    }
}
