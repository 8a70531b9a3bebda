/*
 * Serves daily troubleshooting results for one employee, date and shift as JSON, and builds the
 * text that shows how a payable duration was calculated. The async action awaits dataFileService
 * and passes any exception to WebExceptionHelper, so the caller always gets a JSON result. The
 * private helper only writes model.ReportCalculationTypeString, and the text it builds depends on
 * the model's Ez_Type.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Configuration;
using global::System.Globalization;
using global::System.IO;
using global::System.Linq;
using global::System.ServiceModel;
using global::System.Threading.Tasks;
using global::System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using HtmlAgilityPack;
using System.Net.Http;
using Dalnoro.ServiceProxy;
using System.Web;
using Support;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        public async Task<JsonResult> KarkerdDailyTroubleshootingAsync(int employeeNo, int kartimeDate, int shiftNo)
        {
            try
            {
                // The employee number, date and shift are passed unchanged to the data service,
                // and its list is returned as it is.
                List<DtoCalculationDailyTrubleshooting> calculationDailyTroubleshootings =
                    await dataFileService.KarkerdDailyTroubleshootingAsync(employeeNo, kartimeDate, shiftNo);

                return Json(calculationDailyTroubleshootings);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so an error reaches the client as a JSON error
                // model inside a normal response.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }

        }

        /// <summary>
        /// Resets ReportCalculationTypeString first, so a type that no case handles leaves it empty
        /// apart from the prefix step at the end.
        /// </summary>
        private void ApplyReportCalculationType(CalculationOneEmployeeKarkardModel model)
        {
            model.ReportCalculationTypeString = "";

            var ezType = (EzTypeEmployeeEnumeration)model.Ez_Type;
            // The cases are offsets of Ez_Type from a constant read at run time, so an Ez_Type
            // outside those three offsets sets no text here.
            switch ((int)ezType - EmbeddedDataReader.GetConstant(69412))
            {
                case 0:
                    break;
                case 1:
                    int normalDayMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(model.Mazad_TimeR);
                    // For example, a per-day duration of 480 minutes over 20 normal days gives
                    // totalMinutes = 9600.
                    int totalMinutes = model.CalenNormalDaysCount * normalDayMinutes;
                    // The Ramezan term is added only when its day count is above the constant read
                    // here; otherwise only the normal-days product is shown.
                    if (model.CalenRamezanDaysCount > EmbeddedDataReader.GetConstant(69416))
                    {
                        int ramezanDayMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(model.Mazad_TimeRz);
                        totalMinutes += model.CalenRamezanDaysCount * ramezanDayMinutes;
                        model.ReportCalculationTypeString = ExtensionMethods.ToCurrentCultureNumber(string.Format(
                            "{0} = ({1}×{2}) + ({3}×{4})",
                            DalnoroDateAndTimeMethods.ConvertMinutesToHourMinuteString(totalMinutes),
                            model.MazadTimeRFormatted,
                            model.CalenNormalDaysCount,
                            model.MazadTimeRzFormatted,
                            model.CalenRamezanDaysCount));
                    }
                    else
                    {
                        model.ReportCalculationTypeString = ExtensionMethods.ToCurrentCultureNumber(string.Format(
                            "{0} = ({1}×{2})",
                            DalnoroDateAndTimeMethods.ConvertMinutesToHourMinuteString(totalMinutes),
                            model.MazadTimeRFormatted,
                            model.CalenNormalDaysCount));
                    }
                    break;
                case 2:
                    // This case shows the formatted duration as it is, with no day-count product.
                    model.ReportCalculationTypeString = model.MazadTimeFormatted;
                    break;
            }

            // The resource prefix is added only when the emptiness flag (1 for blank, 0 otherwise)
            // equals the constant read here.
            if ((string.IsNullOrWhiteSpace(model.ReportCalculationTypeString) ? 1 : 0) == EmbeddedDataReader.GetConstant(69444))
            {
                model.ReportCalculationTypeString = string.Concat(
                    Properties.Resources.PayableOverWorkCalculatedWithOverPlusWay, " ", model.ReportCalculationTypeString);
            }
        }
    }

}
