/*
 * Handles the posted special-calendar employee form by one of three paths: an invalid ModelState
 * re-renders the view; the "for all" submit bulk-saves selected field values to every employee
 * matched by the grid filter; any other submit saves per-employee edits sent as JSON. A successful
 * save redirects back to the GET action with a success message in TempData. A failed save stores
 * its exception messages in ModelState or TempData and then re-renders the view. Every re-render
 * rebuilds the grid first.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region Methods 

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SpecialCalendarEmployees(SpecialCalendarEmployeesManagementModel model, string submit, string removeFilteringIndex)
        {
            if (!ModelState.IsValid)
            {
                // The grid is recreated here so the returned view has grid data whatever the post
                // carried.
                model.GridViewModel = await BuildEmployeeGridAsync(1, "", "");

                return View(model);
            }
            else if (string.Equals(submit, Resources.SubmitForAll, StringComparison.Ordinal))
            {
                // Only the filter string shapes these criteria, as the other arguments are empty
                // or zero, so the bulk save targets the rows the current grid filter selects.
                var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.GridViewFilteringString, "", 0, 0, new List<string>());

                // @ Specefic PropertyName
                var Ez_Type_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Ez_Type);

                var Kasr_EsthType_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Kasr_EsthType);

                var Mazad_Time_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Mazad_Time);

                var Mazad_TimeR_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Mazad_TimeR);

                var Kasr_Esth_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Kasr_Esth);

                var Holiday_KasrEsth_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Holiday_KasrEsth);

                var Holiday_KasrBh_Property = GenericReflectionHelper<DtoEmployee>.GetPropertyName(x => x.Holiday_KasrBh);

                // The values written below are read from this mapped DTO, not from the posted
                // model.
                var specialCalendarEmployee = mapper.Map<EmployeeMazadAndKasrEsthModel, DtoEmployeeMazadAndKasrEsth>(model.SpecialCalendarEmployeesDataForAll);

                // Only fields whose matching Changed flag is set get a name/value pair, so
                // unflagged fields are left out of the bulk save.
                var listDefaultData = new List<KeyValuePair<string, object>>();

                if (model.SpecialCalendarEmployeesDataForAll.EzTypeChanged)
                {
                    // Mazadi also sends Mazad_TimeR and Manati sends Mazad_Time, while any other
                    // value sends neither; Ez_Type itself is added after the switch in every case.
                    var ezType = (EzTypeEmployeeEnumeration)specialCalendarEmployee.Ez_Type;

                    switch (ezType)
                    {
                        case EzTypeEmployeeEnumeration.Mazadi:
                            listDefaultData.Add(new KeyValuePair<string, object>(Mazad_TimeR_Property, specialCalendarEmployee.Mazad_TimeR));
                            break;

                        case EzTypeEmployeeEnumeration.Manati:
                            listDefaultData.Add(new KeyValuePair<string, object>(Mazad_Time_Property, specialCalendarEmployee.Mazad_Time));
                            break;

                        default:
                            break;
                    }

                    listDefaultData.Add(new KeyValuePair<string, object>(Ez_Type_Property, specialCalendarEmployee.Ez_Type));
                }

                if (model.SpecialCalendarEmployeesDataForAll.KasrEsthTypeChanged)
                {
                    // Motalagh is the only type that also sends Kasr_Esth. For example, with only
                    // KasrEsthTypeChanged set and Motalagh chosen, the list is Kasr_Esth followed
                    // by Kasr_EsthType.
                    var kasrEsthType = (KasrEsthTypeEnumeration)specialCalendarEmployee.Kasr_EsthType;

                    switch (kasrEsthType)
                    {
                        case KasrEsthTypeEnumeration.Bdoun:
                        case KasrEsthTypeEnumeration.Mostamar:
                        case KasrEsthTypeEnumeration.ZaribEdafe:
                            break;

                        case KasrEsthTypeEnumeration.Motalagh:
                            listDefaultData.Add(new KeyValuePair<string, object>(Kasr_Esth_Property, specialCalendarEmployee.Kasr_Esth));
                            break;

                        default:
                            break;
                    }

                    listDefaultData.Add(new KeyValuePair<string, object>(Kasr_EsthType_Property, specialCalendarEmployee.Kasr_EsthType));
                }

                // The two holiday fields are checked independently of each other and of the type
                // flags.
                if (model.SpecialCalendarEmployeesDataForAll.HolidayKasrEsthChanged)
                    listDefaultData.Add(new KeyValuePair<string, object>(Holiday_KasrEsth_Property, specialCalendarEmployee.Holiday_KasrEsth));

                if (model.SpecialCalendarEmployeesDataForAll.HolidayKasrBhChanged)
                    listDefaultData.Add(new KeyValuePair<string, object>(Holiday_KasrBh_Property, specialCalendarEmployee.Holiday_KasrBh));

                try
                {
                    // If no Changed flag was set, the list is empty and the call is still made.
                    await employeeClient.EmployeeBulkSaveForMazadAndKasrEsthAsync(criteria, listDefaultData);

                    TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);

                    // Redirecting after success keeps a browser refresh from reposting; TempData
                    // carries the message across the redirect.
                    return RedirectToAction("SpecialCalendarEmployees");
                }
                catch (Exception ex)
                {
                    // After a failure, execution falls through to the shared re-render at the end
                    // of the method.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
                }
            }
            else
            {
                // The bulk-edit section is reset so the re-rendered view does not show stale "for
                // all" values.
                model.SpecialCalendarEmployeesDataForAll = new EmployeeMazadAndKasrEsthModel();

                var employeeChangesList = new List<EmployeeMazadAndKasrEsthModel>();

                // Blank or whitespace JSON leaves the list empty, so an empty list is sent to the
                // save call. Distinct removes duplicates according to the model's equality.
                if ((string.IsNullOrWhiteSpace(model.ChangedDataInJsonFormat) == false))
                    employeeChangesList = JsonConvert.DeserializeObject<List<EmployeeMazadAndKasrEsthModel>>(
                                          model.ChangedDataInJsonFormat).Distinct().ToList();

                var listEmployeeChanges = mapper.Map<List<EmployeeMazadAndKasrEsthModel>, List<DtoEmployeeMazadAndKasrEsth>>(employeeChangesList);

                try
                {
                    await employeeClient.EmployeeSaveForMazadAndKasrEsthAsync(listEmployeeChanges);

                    TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);

                    return RedirectToAction("SpecialCalendarEmployees");
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
                }
            }

            // This line is reached only when one of the two saves threw.
            model.GridViewModel = await BuildEmployeeGridAsync(1, "", "");

            return View(model);
        }

        #endregion Methods
    }
}
