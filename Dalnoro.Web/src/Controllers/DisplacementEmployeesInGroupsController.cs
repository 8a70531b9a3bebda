/*
 * Two AJAX POST endpoints look up the group held by one employee or by a list of employees on a
 * Persian calendar date, and return JSON with full name, group title, group number and that number
 * formatted for the current culture. Both query the group service with the same instant as the
 * start and end of the interval. When no group row comes back, they fall back to the employee
 * service for the name. The security flag sent to the group service always comes from
 * StaticAssets.IsChangShiftForWall, not from the request.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Threading.Tasks;
using Dalnoro.Common;

namespace Dalnoro.Web.Controllers
{
    public partial class DisplacementEmployeesInGroupsController : BaseController
    {
        private readonly IMapper _mapper;
        private readonly EmpGrpsService _empGrpsService;
        private readonly EmployeeService _employeeService;

        public DisplacementEmployeesInGroupsController(EmployeeService employeeService, EmpGrpsService empGrpsService,
            IMapper mapper)
        {
            _employeeService = employeeService;
            _empGrpsService = empGrpsService;
            _mapper = mapper;
        }


        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetEmployeeGroup(int id, string date = null, bool checkSecurity = true)
        {
            // Non-positive numbers are rejected before any service call, and the number is
            // formatted into the error message.
            if (id <= 0)
                return Json(new ModelError(string.Format(Resources.EmployeeNotFoundValidationErrorMessage, id).ToCurrentCultureNumber()));


            // Started before the group query but awaited only when no group row is found, so the
            // name lookup can overlap the group query.
            var getEmployeeByEmpNoTask = _employeeService.GetEmployeeByEmpNoAsync(id);

            PersianDateTime p;
            // A blank or missing date means the current Persian date and time.
            if (string.IsNullOrWhiteSpace(date))
                p = PersianDateTime.Now;
            else
                p = PersianDateTime.Parse(date, "\\/|-");

            checkSecurity = !StaticAssets.IsChangShiftForWall;

            string fullname = "", groupTitle = "";
            // 20 is returned when the employee has no group row on the date.
            int empNewGrpNo = 20;

            var t = await _empGrpsService.EmpGrpsGetInIntervalAsync(new List<int> { id }, p.ToDateTime(), p.ToDateTime(), checkSecurity);
            if (t.Any())
            {
                // If several rows match, the last one returned is used.
                var dtoEmployeeGroup = t.Last();
                fullname = $"{dtoEmployeeGroup.FirstName} {dtoEmployeeGroup.LastName}";
                groupTitle = dtoEmployeeGroup.GroupTitle;
                empNewGrpNo = dtoEmployeeGroup.NewGrp_No;
            }
            else
            {
                //fill full name while employee is not in any group, however employee is in working organization
                var dtoEmployee = await getEmployeeByEmpNoTask;
                fullname = dtoEmployee.NameFamily;
            }

            return Json(new { fullname, groupTitle, empNewGrpNo, empstr = empNewGrpNo.ToCurrentCultureNumber() });
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetEmployeesGroup(List<int> id, string date = null, bool checkSecurity = true)
        {
            // Catches both a null list and an empty list.
            if (id.IsCollectionNullOrEmpty())
                return Json(new ModelError(Resources.EmployeeNotFoundValidationErrorMessage));

            var dtoEmployees = _employeeService.GetEmployeesByEmpNos(id);

            PersianDateTime p;
            if (string.IsNullOrWhiteSpace(date))
                p = PersianDateTime.Now;
            else
                p = PersianDateTime.Parse(date, "\\/|-");

            checkSecurity = !StaticAssets.IsChangShiftForWall;

            var t = await _empGrpsService.EmpGrpsGetInIntervalAsync(id, p.ToDateTime(), p.ToDateTime(), checkSecurity);

            var empInfo = new Dictionary<int, object>();

            if (t.Any())
            {
                // A later row for the same Emp_No overwrites an earlier one, so the last row wins,
                // as in the single-employee endpoint.
                foreach (var dtoEmployeeGroup in t)
                    empInfo[dtoEmployeeGroup.Emp_No] = new
                    {
                        fullname = $"{dtoEmployeeGroup.FirstName} {dtoEmployeeGroup.LastName}",
                        groupTitle = dtoEmployeeGroup.GroupTitle,
                        empNewGrpNo = dtoEmployeeGroup.NewGrp_No,
                        empstr = dtoEmployeeGroup.NewGrp_No.ToCurrentCultureNumber()
                    };
            }

            //fill full name while employee is not in any group, however employee is in working organization
            foreach (var dtoEmployee in dtoEmployees)
                if (!empInfo.ContainsKey(dtoEmployee.Emp_No))
                    empInfo[dtoEmployee.Emp_No] = new { fullname = dtoEmployee.NameFamily, groupTitle = string.Empty, empNewGrpNo = 20, empstr = "0" };

            // Results follow the requested order, so ids [5, 9] with 9 unknown give [info for 5,
            // null]; a repeated id repeats its entry.
            var list = id.Select(x => empInfo.ContainsKey(x) ? empInfo[x] : null).ToList();
            return Json(list);
        }
    }
}
