/*
 * Serves two JSON endpoints: one returns a page of the employee grid, the other parses the
 * selected employee numbers and asks the employee client to move their shifts from a source year
 * to the next year.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.UI;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using MD.PersianDateTime;
using Dalnoro.Web.Models.ViewModels;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        public async Task<JsonResult> GetEmployee(int page, string sortBy, string direction)
        {
            // Pages at or below zero fall back to page 1.
            var model = await BuildEmployeeGridAsync(page <= 0 ? 1 : page, sortBy, direction);
            return Json(model);
        }

        public async Task<JsonResult> EmpShiftMoveToNextYear(EmpShiftMoveToNextYearViewModel model)
        {
            // Expects semicolon-separated numbers such as "12;40"; int.Parse throws on an empty or
            // non-numeric entry, for example the one after a trailing semicolon.
            var EmployeeNumbers = model.EmployeeNumbers.Split(';').Select(int.Parse).ToList();
            var dtoEmpShiftMoveToNextYear = new DtoEmpShiftMoveToNextYear
            {
                SourceYear = model.SourceYear,
                MoveFromFirstSaturday = model.MoveFromFirstSaturday,
                EmployeeNumbers = EmployeeNumbers
            };
            var result = await employeeClient.EmpShiftMoveToNextYearAsync(dtoEmpShiftMoveToNextYear);
            return Json(result);
        }
    }
}
