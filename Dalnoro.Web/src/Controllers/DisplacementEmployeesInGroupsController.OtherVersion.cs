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
    // Stays out of the build: these actions ask for PermissionType.DisplacementEmployeesInGroups, a
    // permission (user-function id of the database) that no part holds. The GET Index and its
    // ExtractingInformation are of that version too: they read EmpGrpsModel.FullName, GroupTitle,
    // DisplacementDate and Group, which the site's EmpGrpsModel does not have, and an
    // EmpGrpsGetListExtendedInfoAsync by employee number that returns those models.
    public partial class DisplacementEmployeesInGroupsController
    {
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { PermissionType.DisplacementEmployeesInGroups })]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Index(DisplacementEmployeesInGroupsModel model)
        {
            // A new group number of zero or less only records an error here; mapping and the
            // day-count switch still run, and the ModelState check below then skips the save.
            if (model.EmpGrps.NewGrp_No <= 0)
                ModelState.AddModelError("", string.Format(Resources.PleaseSelectRightErrorMessage, Resources.NewGroup));

            var dtoEmployeeGroup = _mapper.Map<EmpGrpsModel, DtoEmpGrp>(model.EmpGrps);

            // DurationInNewGroup picks the stored DayCount: 0 stores 0, 1 keeps the posted
            // DayCount, and every other value, negative ones included, stores 10000.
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
                    // Exception messages land in ModelState, so a failed save comes back through
                    // the same error JSON as a validation failure.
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
            // Each group's EmpGrps collection is cleared before serializing, so the JSON does not
            // walk from a group back into its entries.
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

    
        private async Task ExtractingInformation(DisplacementEmployeesInGroupsModel model)
        {
            // Starting from an empty list keeps KoAllDisplacements non-null when no employee
            // number is given.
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

            // Defaults apply only on first display, so a posted duration and date are not
            // overwritten.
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

            // Ids of zero or less leave Emp_No at 0, which makes ExtractingInformation skip the
            // employee lookup.
            if (id > 0)
                model.EmpGrps.Emp_No = id;

            await ExtractingInformation(model);
            return View(model);
        }

}
}
