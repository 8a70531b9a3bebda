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
    public class DisplacementEmployeesInGroupsController : BaseController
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

        private async Task ExtractingInformation(DisplacementEmployeesInGroupsModel model)
        {
            model.KoAllDisplacements = new List<EmpGrpsModel>();

            if (model.EmpGrps.Emp_No > 0)
            {
                var dtoEmployee =
                    await _employeeService.GetEmployeeByEmpNoAsync(model.EmpGrps.Emp_No);
                model.EmpGrps.FullName = $"{dtoEmployee.Name} {dtoEmployee.Family}";
                model.EmpGrps.GroupTitle = dtoEmployee.GroupTitle;

                model.KoAllDisplacements = await _empGrpsService.EmpGrpsGetListExtendedInfoAsync(model.EmpGrps.Emp_No);

                foreach (var displacement in model.KoAllDisplacements)
                    displacement.Group.EmpGrps = null;
            }

            if (!ViewBag.IsPostBack)
            {
                model.DurationInNewGroup = 1;
                model.EmpGrps.DisplacementDate = PersianDateTime.Now.ToShortDateString();
            }
        }

        public async Task<ActionResult> Index(int id = 0)
        {
            var model = new DisplacementEmployeesInGroupsModel
            {
                EmpGrps = new EmpGrpsModel()
            };

            if (id > 0)
                model.EmpGrps.Emp_No = id;

            await ExtractingInformation(model);
            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { PermissionType.DisplacementEmployeesInGroups })]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Index(DisplacementEmployeesInGroupsModel model)
        {
            if (model.EmpGrps.NewGrp_No <= 0)
                ModelState.AddModelError("", string.Format(Resources.PleaseSelectRightErrorMessage, Resources.NewGroup));

            var dtoEmployeeGroup = _mapper.Map<EmpGrpsModel, DtoEmpGrp>(model.EmpGrps);

            switch (model.DurationInNewGroup)
            {
                case 0:
                    dtoEmployeeGroup.DayCount = 0;
                    break;
                case 1:
                    dtoEmployeeGroup.DayCount = model.EmpGrps.DayCount;
                    break;
                default:
                    dtoEmployeeGroup.DayCount = 10000;
                    break;
            }

            if (ModelState.IsValid)
            {
                try
                {
                    await _empGrpsService.SubmitNewAsync(dtoEmployeeGroup);
                    return
                        Json(new
                        {
                            result = true,
                            message = string.Format(Resources.SuccessSaveMessage, Resources.Displacement)
                        });
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }

            return Json(GetModelStateErrors(ModelState));
        }


        [HttpPost]
        [AuthorizeUser(Permissions = new[] { PermissionType.DisplacementEmployeesInGroups })]
        public async Task<JsonResult> GetDisplacementsByEmpNo(int empno)
        {
            var model = await _empGrpsService.EmpGrpsGetListExtendedInfoAsync(empno);
            foreach (var item in model)
                item.Group.EmpGrps = null;
            return Json(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { PermissionType.DisplacementEmployeesInGroups })]
        public async Task<JsonResult> DeleteDisplacements(int id)
        {
            await _empGrpsService.EmpGrpDeleteAsync(id);
            return Json(true);
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetEmployeeGroup(int id, string date = null, bool checkSecurity = true)
        {
            if (id <= 0)
                return Json(new ModelError(string.Format(Resources.EmployeeNotFoundValidationErrorMessage, id).ToCurrentCultureNumber()));


            var getEmployeeByEmpNoTask = _employeeService.GetEmployeeByEmpNoAsync(id);

            PersianDateTime p;
            if (string.IsNullOrWhiteSpace(date))
                p = PersianDateTime.Now;
            else
                p = PersianDateTime.Parse(date, "\\/|-");

            if (StaticAssets.IsChangShiftForWall)
                checkSecurity = false;

            string fullname = "", groupTitle = "";
            int empNewGrpNo = 20;

            var t = await _empGrpsService.EmpGrpsGetInIntervalAsync(new List<int> { id }, p.ToDateTime(), p.ToDateTime(), checkSecurity);
            if (t.Any())
            {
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
            if (id.IsCollectionNullOrEmpty())
                return Json(new ModelError(Resources.EmployeeNotFoundValidationErrorMessage));

            var dtoEmployees = _employeeService.GetEmployeesByEmpNos(id);

            PersianDateTime p;
            if (string.IsNullOrWhiteSpace(date))
                p = PersianDateTime.Now;
            else
                p = PersianDateTime.Parse(date, "\\/|-");

            if (StaticAssets.IsChangShiftForWall)
                checkSecurity = false;

            var t = await _empGrpsService.EmpGrpsGetInIntervalAsync(id, p.ToDateTime(), p.ToDateTime(), checkSecurity);

            var empInfo = new Dictionary<int, object>();

            if (t.Any())
            {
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

            var list = id.Select(x => empInfo.ContainsKey(x) ? empInfo[x] : null).ToList();
            return Json(list);
        }
    }
}
