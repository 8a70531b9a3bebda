/*
 * Saves overtime limit values for employees in one of two modes, chosen by the posted command
 * string. In the apply-to-all mode it builds grid criteria from the posted filter and sends a bulk
 * service call. That call carries only the fields the user flagged as changed, as property-name
 * and value pairs. Otherwise it reads the edited grid rows from JSON, converts each formatted
 * duration to an integer, and saves them as a list. Both paths answer with JSON: a success object,
 * or the model-state errors when validation or the service call fails.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Web.Configuration;
using System.Web;
using System.ServiceModel;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        #region OverLimit Operations
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> OversLimitationEmployees(OversLimitationEmployeesManagementModel model, string command)
        {
            // Validation errors return at once, before any service call.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // The command is compared without regard to case against the localized resource text.
            // Any other value, null included, takes the per-row branch.
            if (string.Equals(command, Resources.SubmitForAll, StringComparison.OrdinalIgnoreCase))
            {
                // Page 1 with a page size of 1000000 makes the criteria cover every row matching
                // the filter, not just the visible page. No sort expression and an empty list are
                // passed.
                var gridViewCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.GridViewFilteringString, "", 1, 1000000, new List<string>());
                // Names are taken from lambdas, so the keys sent to the service follow any rename
                // of the DtoEmployee properties.
                var _Prev_BNOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.Prev_BNOver);
                var _After_BNOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.After_BNOver);
                var _Bain_BNOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.Bain_BNOver);
                var _Holiday_BNOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.Holiday_BNOver);
                var _MinHolidOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.MinHolidOver);
                var _MaxHolidOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.MaxHolidOver);
                var _MaxDayOverPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.MaxDayOver);
                // The posted apply-to-all values are mapped once to the DTO, and each value added
                // below is read from this mapped copy.
                var DtoEmployeeOversLimitationModel = this.mapper.Map<EmployeeOversLimitationModel, DtoEmployeeOversLimitation>(model.EmployeeOversLimitationForAll);
                var PropertyValuePair = new List<KeyValuePair<string, object>>();
                // A pair is added only for a field whose changed flag is set. If no flag is set
                // the list stays empty and the service is still called with it.
                if (model.EmployeeOversLimitationForAll.PrevBnOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_Prev_BNOverPropertyName, DtoEmployeeOversLimitationModel.Prev_BNOver));
                if (model.EmployeeOversLimitationForAll.BainBnOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_Bain_BNOverPropertyName, DtoEmployeeOversLimitationModel.Bain_BNOver));
                if (model.EmployeeOversLimitationForAll.AfterBnOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_After_BNOverPropertyName, DtoEmployeeOversLimitationModel.After_BNOver));
                if (model.EmployeeOversLimitationForAll.HolidayBnOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_Holiday_BNOverPropertyName, DtoEmployeeOversLimitationModel.Holiday_BNOver));
                if (model.EmployeeOversLimitationForAll.MinHolidOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_MinHolidOverPropertyName, DtoEmployeeOversLimitationModel.MinHolidOver));
                if (model.EmployeeOversLimitationForAll.MaxHolidOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_MaxHolidOverPropertyName, DtoEmployeeOversLimitationModel.MaxHolidOver));
                if (model.EmployeeOversLimitationForAll.MaxDayOverChanged)
                    PropertyValuePair.Add(new KeyValuePair<string, object>(_MaxDayOverPropertyName, DtoEmployeeOversLimitationModel.MaxDayOver));

                try
                {
                    // The service gets the filter criteria and the pairs, not a list of employees.
                    await employeeService.SaveForOversLimitationAsync(gridViewCriteria, PropertyValuePair);
                    return Json(new { Result = true, ActionResultMessages = Resources.SuccessOperationMessage });
                }
                catch (Exception ex)
                {
                    // Exception messages are moved into ModelState, so control falls through to
                    // the error response at the end.
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }
            else
            {
                // In this branch the apply-to-all section is replaced by a new empty instance, and
                // its posted values are not used.
                model.EmployeeOversLimitationForAll = new EmployeeOversLimitationModel();
                IList<OversLimitationModel> oversLimitationModelList = new List<OversLimitationModel>();
                // With empty or whitespace JSON the list stays empty, and an empty list is passed
                // to the save call. Distinct drops duplicates as judged by OversLimitationModel's
                // equality.
                if (string.IsNullOrWhiteSpace(model.ChangedDataInJsonFormat) == false)
                    oversLimitationModelList = JsonConvert.DeserializeObject<List<OversLimitationModel>>(model.ChangedDataInJsonFormat).Distinct().ToList();

                var dtoEmployeeOversLimitationList = new List<DtoEmployeeOversLimitation>();
                foreach (var oversLimitationModel in oversLimitationModelList)
                {
                    // Each formatted duration becomes a nullable int. A null result is stored as 0
                    // in the DTO below, so a blank cell saves as zero rather than being skipped.
                    var after_BnOverInDbFormat = oversLimitationModel.AfterBnOverFormatted.ConvertTimeDurationStringToInt();
                    var prev_BnOverInDbFormat = oversLimitationModel.PrevBnOverFormatted.ConvertTimeDurationStringToInt();
                    var bain_BnOverInDbFormat = oversLimitationModel.BainBnOverFormatted.ConvertTimeDurationStringToInt();
                    var holiday_BnOverInDbFormat = oversLimitationModel.HolidayBnOverFormatted.ConvertTimeDurationStringToInt();
                    var maxInDbFormat = oversLimitationModel.MaxHolidOverFormatted.ConvertTimeDurationStringToInt();
                    var minInDbFormat = oversLimitationModel.MinHolidOverFormatted.ConvertTimeDurationStringToInt();
                    var maxDayInDbFormat = oversLimitationModel.MaxDayOverFormatted.ConvertTimeDurationStringToInt();

                    // Every limit field is always set, so the whole row is sent, not just the
                    // edited cells.
                    var dtoEmployee = new DtoEmployeeOversLimitation
                    {
                        Emp_No = oversLimitationModel.EmpNo,
                        After_BNOver = after_BnOverInDbFormat.HasValue ? after_BnOverInDbFormat.Value : 0,
                        Prev_BNOver = prev_BnOverInDbFormat.HasValue ? prev_BnOverInDbFormat.Value : 0,
                        Bain_BNOver = bain_BnOverInDbFormat.HasValue ? bain_BnOverInDbFormat.Value : 0,
                        Holiday_BNOver = holiday_BnOverInDbFormat.HasValue ? holiday_BnOverInDbFormat.Value : 0,
                        MaxHolidOver = maxInDbFormat.HasValue ? maxInDbFormat.Value : 0,
                        MinHolidOver = minInDbFormat.HasValue ? minInDbFormat.Value : 0,
                        MaxDayOver = maxDayInDbFormat.HasValue ? maxDayInDbFormat.Value : 0
                    };
                    dtoEmployeeOversLimitationList.Add(dtoEmployee);
                }

                try
                {
                    // The DTOs are built in the order of the deduplicated list and are passed as
                    // one list.
                    await employeeService.SaveForOversLimitationListAsync(dtoEmployeeOversLimitationList);
                    return Json(new { Result = true, ActionResultMessages = Resources.SuccessOperationMessage });
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }
            // This is reached only after a service call threw. The JSON then holds the messages
            // placed in ModelState by the catch block.
            return Json(GetModelStateErrors(ModelState));
        }
        #endregion
    }
}
