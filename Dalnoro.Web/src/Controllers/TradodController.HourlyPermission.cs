/*
 * Exposes two async JSON actions that pass requests to dataFileService. One deserializes a JSON
 * list of data-file status changes, drops duplicates, caps the count, saves the list and reports
 * success or the ModelState errors. The other parses a Persian-calendar date string and returns
 * the service's items for the given id and date.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {

        public async System.Threading.Tasks.Task<JsonResult> ModifyHourlyPermissionAsync(ModifyHourlyPermissionModel model)
        {
            // Empty or blank input throws before the try, so it propagates rather than becoming
            // ModelState errors.
            if (string.IsNullOrWhiteSpace(model.ChangedPermissionsInJsonFormat))
                throw new Exception(Properties.Resources.ErrorMessageInputDataIsNotValid);


            //-------------------------- Remove Duplacate --------------------------

            var changedPermissions = JsonConvert.DeserializeObject<List<DtoDataFileAndStatus>>(model.ChangedPermissionsInJsonFormat).Distinct().ToList();

            // The cap applies after deduplication: 999 entries pass, 1000 throw.
            if (changedPermissions.Count > 999)
                throw new Exception(Properties.Resources.ErrorMessageInputDataIsNotValid);

            try
            {
                //---------------------- Save Changed Permissions ----------------------
                await dataFileService.DataFileSaveStatusAndDurationAsync(changedPermissions);

                return Json(new { Result = true, Data = Properties.Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                // Save failures are turned into ModelState errors, so the caller gets the error
                // JSON below instead of an exception.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }


        [HttpPost]
        public async System.Threading.Tasks.Task<JsonResult> GetItemsForEmployeeInIntervalAsync(int id, string date)
        {
            try
            {
                return Json(await dataFileService.DataFileGetListForEmployeesInIntervalAsync(id, PersianDateTime.Parse(date, "\\/|-")));
            }
            catch (Exception ex)
            {
                // Only the extracted message is kept in a new Exception.
                throw new Exception(ExceptionHelper.GetExceptionMessage(ex));
            }
        }
    }
}
