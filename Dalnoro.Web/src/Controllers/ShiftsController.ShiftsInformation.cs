/*
 * Fetches shift summaries for the given shift numbers from the shifts service, maps them to view
 * models and returns them as JSON.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async System.Threading.Tasks.Task<JsonResult> GetShiftsInformation(List<int> shiftNumbers)
        {
            IMapper tmapper = mapper;
            var shiftsInformation = await shifts.GetShiftsByNumbersAsync(shiftNumbers);
            var result = tmapper.Map<List<DtoShiftSummaryInformation>, List<ShiftSummaryInformationModel>>(shiftsInformation);
            // Without JsonRequestBehavior.AllowGet, MVC refuses this JSON response to GET
            // requests, so callers must use POST.
            return Json(result);
        }
    }
}
