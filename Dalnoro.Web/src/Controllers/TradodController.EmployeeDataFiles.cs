/*
 * Fetches, through the data file service, the data file records for one employee between two
 * Persian-calendar dates given as strings, and returns them as JSON.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController
    {
        public async Task<JsonResult> DataFileGetListForEmployee(int employeeId, string fromDate, string toDate)
        {
            try
            {
                List<DataFileModel> acceptedList = await dataFileService.DataFileGetListForEmployeesAsync(employeeId, PersianDateTime.Parse(fromDate, "\\/|-"), PersianDateTime.Parse(toDate, "\\/|-"));
                return Json(acceptedList);
            }
            catch (Exception ex)
            {
                // Any failure, from parsing either date or from the service call, is rethrown as a
                // plain Exception carrying only the helper's message, without the original
                // exception as inner exception.
                throw new Exception(ExceptionHelper.GetExceptionMessage(ex));
            }
        }
    }
}
