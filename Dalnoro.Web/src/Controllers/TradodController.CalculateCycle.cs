/*
 * Exposes two JSON actions. CalculateCycle converts Persian-calendar integer dates to DateTime
 * values, asks the group service for the group's work program over those dates, and attaches one
 * readable cycle error drawn from the per-day operation statuses. GetDataFileChanges fetches one
 * page of a data file's change log, rewrites its date and time fields for display, and groups the
 * rows by formatted day. Both actions catch every exception and return it as a JSON error model
 * instead of failing the request.
 */
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceWorkReference = Dalnoro.ServiceProxy.TaskManagementService.WorkService;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System.Xml.XPath;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        /// <summary>
        /// Calculate cycle
        /// </summary>
        /// <param name="grpNo">group number</param>
        /// <param name="calculationDates">list of dates</param>
        public async Task<JsonResult> CalculateCycle(short grpNo, int[] calculationDates)
        {
            try
            {
                // A non-positive group number is rejected by throwing, which the catch below turns
                // into a JSON error before the service is ever called.
                if (grpNo <= 0)
                    throw new Exception("Wrong Group Number");

                var dates = new List<DateTime>();
                // Each integer is parsed as a Persian date and converted to a DateTime, keeping
                // the caller's order; a null array or an unparsable value ends up in the catch
                // block.
                dates.AddRange(calculationDates.Select(PersianDateTime.Parse).Select(e => e.ToDateTime()));

                var tradod = await groupService.GrpShiftGetGroupWorkProgram(grpNo, dates);

                //error handeling
                var operationResults = tradod.DailyInformation.Where(e => e.OperationResults != null)
                    .SelectMany(e => e.OperationResults.OperationStatus).ToList();

                var errorMessage = "";

                // Only the first matching status across all days is reported. When none of the
                // three occurs, FirstOrDefault yields the enum's zero value, which the test below
                // treats as no cycle error.
                var cycleErrorStatus = operationResults.FirstOrDefault(e =>
                    e == OperationResultStatus.WrongCycleStartDate ||
                    e == OperationResultStatus.CycleIsNotDifferedForGroup ||
                    e == OperationResultStatus.CycleIsNotDifferedForEmployee
                );

                if (cycleErrorStatus > 0)
                {
                    switch (cycleErrorStatus)
                    {
                        case OperationResultStatus.WrongCycleStartDate:
                            errorMessage = string.Format(Resources.CycleStartDateErrorMessage,
                                Resources.Group
                            );
                            break;

                        // Both statuses for an undefined cycle share one message.
                        case OperationResultStatus.CycleIsNotDifferedForEmployee:
                        case OperationResultStatus.CycleIsNotDifferedForGroup:
                            errorMessage = string.Format(Resources.CycleProgramIsNotDefinedErrorMessage
                                , Resources.Group);
                            break;
                    }

                    // Digits are converted for the current culture only after the resource string
                    // has been formatted.
                    errorMessage = errorMessage.ToCurrentCultureNumber();
                }

                // This is assigned even when the message is empty, so whatever the service put in
                // this field is always replaced.
                tradod.SystemLevelErrorsMessages = errorMessage;
                return Json(tradod);
            }

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        /// <summary>
        /// Get changes of data file grouped by day
        /// </summary>
        /// <param name="fileId">data file identifier</param>
        /// <param name="skip">number of records to skip</param>
        /// <param name="take">number of records to take</param>
        public async Task<JsonResult> GetDataFileChanges(int fileId, int skip, int take)
        {
            try
            {
                var logFiles = await dataFileService.DataFileGetChangesAsync(fileId, skip, take);

                foreach (var file in logFiles)
                {
                    // The text holds only the weekday name, month and day, and it becomes the
                    // grouping key below, so rows are grouped by those parts alone.
                    file.IoDateFormatted = PersianDateTime.Parse(file.IoDate).ToString("dddd    MM/dd", null);
                    file.NewTimeFormatted = file.NewTimeFormatted.ToCurrentCultureNumber();
                    file.OldTimeFormatted = file.OldTimeFormatted.ToCurrentCultureNumber();
                    file.OldDurationTimeFormatted = file.OldDurationTimeFormatted.ToCurrentCultureNumber();
                    file.NewDurationTimeFormatted = file.NewDurationTimeFormatted.ToCurrentCultureNumber();
                }

                // Skip and take are applied by the service before grouping, so one day's rows can
                // be split across pages. Groups appear in the order their first row arrives.
                var groupedFiles = logFiles.GroupBy(e => e.IoDateFormatted).ToList();
                return Json(groupedFiles);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }
    }
}
