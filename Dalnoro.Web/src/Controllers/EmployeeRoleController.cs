/*
 * Serves the workflow pages that manage employee roles: it lists a role's employee-role records,
 * opens one for editing, and assigns or removes employees and sections for a role. Each action
 * calls WorkflowWCFService and, where a view model is needed, uses AutoMapper to turn the returned
 * DTOs into the models the views bind to. The free and unfree lookups share two private helpers
 * that build a filter from the role and employee-role ids. The insert and delete posts pass the
 * client's key-pair list straight to the service and reply with a fixed Result = true.
 * GetRoleTitle supplies the role caption for the index, list and edit views.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System.Web.Mvc;
using System.Linq;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeRoleController : BaseController
    {
        private readonly IMapper _mapper;
        private readonly WorkflowWCFService _workflowWCFService;
        private readonly EmployeeService _employeeService;

        #region Constructor

        /// <summary>
        /// Only stores the injected services; every action relies on these three fields.
        /// </summary>
        public EmployeeRoleController(WorkflowWCFService workflowWCFService, IMapper mapper, EmployeeService employeeService)
        {
            _workflowWCFService = workflowWCFService;
            _mapper = mapper;
            _employeeService = employeeService;
        }
        #endregion Constructor

        public ActionResult Index(int roleId)
        {
            ViewBag.RoleId = roleId;
            ViewBag.RoleText = GetRoleTitle(roleId);
            // The date range defaults to today through four months ahead, both as PersianDateTime
            // values.
            ViewBag.StartDate = PersianDateTime.Now;
            ViewBag.EndDate = PersianDateTime.Now.AddMonths(4);
            return View();
        }

        public ActionResult ListEmployeeRole(int roleId)
        {
            // Asks the service for employee-role records of this one role, maps the list to view
            // models and orders them by Id from highest to lowest.
            var viewModel = _mapper.Map<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole>,
                System.Collections.Generic.List<WorkflowEmployeeRoleViewModel>>(_workflowWCFService.GetAllEmployeeRole(
                new WorkflowEmployeeRoleFilter { RoleIds = new System.Collections.Generic.List<int> { roleId } })).OrderByDescending(c => c.Id);
            foreach (var item in viewModel)
            {
                // Counts only the actions marked selected; a record with three actions, two
                // selected, shows CountPermissions = 2.
                item.CountPermissions = item.Actions.Where(c => c.IsSelected).Count();
                // This is overwritten on each pass, so after the loop it holds the Id of the last
                // item in the descending order, which is the lowest Id; with an empty list it is
                // never set.
                ViewBag.EmployeeRoleId = item.Id;
            }

            ViewBag.RoleId = roleId;
            ViewBag.RoleText = GetRoleTitle(roleId);
            return View(viewModel);

        }

        public ActionResult EmployeeRoleRegister(int roleId)
        {
            ViewBag.RoleId = roleId;
            return View();
        }

        public ActionResult EmployeeRoleEdit(int id, int roleId)
        {
            // Filters on both the record id and the role id and takes the first match.
            var dtoWorkflowEmployeeRole = _workflowWCFService.GetAllEmployeeRole(new WorkflowEmployeeRoleFilter()
            {
                Ids = new System.Collections.Generic.List<int>() { id },
                RoleIds = new System.Collections.Generic.List<int>() { roleId }
            }).FirstOrDefault();
            // A null limit-manager list is replaced with an empty one, then only entries with
            // WF_CardType == 1 are kept, so the edit form never sees other card types.
            dtoWorkflowEmployeeRole.WorkflowLimitManager = (dtoWorkflowEmployeeRole.WorkflowLimitManager ?? new System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager>()).Where(c => c.WF_CardType == 1).ToList();

            var viewModel = _mapper.Map<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole, WorkflowEmployeeRoleViewModel>(dtoWorkflowEmployeeRole);

            // The caption comes from the mapped model's RoleId, not from the roleId argument.
            ViewBag.RoleText = GetRoleTitle(viewModel.RoleId);
            return PartialView("_EditEmployeeRole", viewModel);
        }

        /// <summary>
        /// The service removes the employee's role together with its related objects; the JSON
        /// echoes empNo and roleId back, and AllowGet lets the call be made by GET.
        /// </summary>
        public JsonResult DeleteEmployeeRole(int empNo, RoleEnumeration roleId)
        {
            _workflowWCFService.DeleteWithOtherRelatedObjectsEmployeeRole(empNo, roleId);

            return Json(new { Result = true, Data = new { empNo = empNo, roleId = roleId } }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult EmployeeModal()
        {
            return PartialView("_EmployeeModal");
        }
        public ActionResult GetFreeEmpRoleEmployee(int? role, int? empRoleId)
        {
            var result = GetData(role, empRoleId, true);
            return PartialView("_AvailableEmployee", result);
        }

        public ActionResult GetUnFreeEmpRoleEmployee(int? role, int? empRoleId)
        {
            var result = GetData(role, empRoleId, false);
            // With no view name, MVC renders the partial named after this action.
            return PartialView(result);
        }

        /// <summary>
        /// A null role or empRoleId becomes 0. GetFree decides whether the service returns
        /// employees available for the role or those already in it. For example, role null,
        /// empRoleId 7 and getFree true give a filter { GetFree = true, EmployeeRoleIds = [7] } and
        /// roleId (RoleEnumeration)0.
        /// </summary>
        private System.Collections.Generic.List<WorkflowEmployeeInfoWithRoleViewModel> GetData(int? role, int? empRoleId, bool getFree)
        {
            int roleEx = empRoleId.GetValueOrDefault();
            role = role.GetValueOrDefault(); RoleEnumeration roleId = (RoleEnumeration)role;

            var filter = new FreeAndUnfreeEmployeeRoleFilter
            {
                GetFree = getFree,
                EmployeeRoleIds = new System.Collections.Generic.List<int> { roleEx }
            };

            var result = _workflowWCFService.GetFreeAndUnFreeEmpRoleEmployee(filter, roleId);
            var viewModel = _mapper.Map<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>, System.Collections.Generic.List<WorkflowEmployeeInfoWithRoleViewModel>>(result);
            return viewModel;
        }

        [HttpPost]
        public ActionResult InsertEmployeeForEmpRole(System.Collections.Generic.List<DtoGeneralKeyPairValue> keyPairValue)
        {
            // The key-pair list goes to the service unchanged; the response does not carry the
            // service's result.
            var result = _workflowWCFService.InsertEmployeeForEmpRole(keyPairValue);
            return Json(new { Result = true });
        }

        [HttpPost]
        public ActionResult DeleteEmployeeForEmpRole(System.Collections.Generic.List<DtoGeneralKeyPairValue> keyPairValue)
        {
            // Like the insert, the reply is always Result = true.
            var result = _workflowWCFService.DeleteEmployeeForEmpRole(keyPairValue);
            return Json(new { Result = true });
        }

        public ActionResult SectionModal()
        {
            return PartialView("_SectionModal");
        }
        public ActionResult GetFreeEmpRoleSection(int? role, int? empRoleId)
        {
            var result = GetSectionData(role, empRoleId, true);
            return PartialView("_AvailableSections", result);
        }

        public ActionResult GetUnFreeEmpRoleSection(int? role, int? empRoleId)
        {
            var result = GetSectionData(role, empRoleId, false);
            return PartialView(result);
        }

        /// <summary>
        /// Works like GetData, but with a section filter, and maps DtoSection results to
        /// SectionViewModel.
        /// </summary>
        private System.Collections.Generic.List<SectionViewModel> GetSectionData(int? role, int? empRoleId, bool getFree)
        {
            int roleEx = empRoleId.GetValueOrDefault();
            role = role.GetValueOrDefault(); RoleEnumeration roleId = (RoleEnumeration)role;

            var filter = new FreeAndUnfreeSectionRoleFilter
            {
                GetFree = getFree,
                EmployeeRoleIds = new System.Collections.Generic.List<int> { roleEx }
            };

            var result = _workflowWCFService.GetFreeAndUnFreeEmpRoleSection(filter, roleId);
            var viewModel = _mapper.Map<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>, System.Collections.Generic.List<SectionViewModel>>(result);
            return viewModel;
        }

        [HttpPost]
        public ActionResult InsertSectionForEmpRole(System.Collections.Generic.List<DtoGeneralKeyPairValue> keyPairValue)
        {
            // Sections are added through the same key-pair shape used for employees.
            var result = _workflowWCFService.InsertEmpRoleSection(keyPairValue);
            return Json(new { Result = true });
        }

        [HttpPost]
        public ActionResult DeleteSectionForEmpRole(System.Collections.Generic.List<DtoGeneralKeyPairValue> keyPairValue)
        {
            var result = _workflowWCFService.DeleteSectionForEmpRole(keyPairValue);
            return Json(new { Result = true });
        }

        /// <summary>
        /// With no query values this asks for employee role 0 with isShowAll true; the service
        /// result goes to the view without mapping.
        /// </summary>
        public ActionResult GetActionInfoEmpRole(int employeeRoleId = 0, bool isShowAll = true)
        {
            var result = _workflowWCFService.GetActionInfoEmpRoleAction(employeeRoleId, isShowAll);
            return PartialView(result);
        }

        public ActionResult WorkflowCardTypeGetAll()
        {
            // Keeps permission card types with code at most 101. OrderByDescending on a bool puts
            // true first, so names starting with "R" lead; ThenBy puts false first, so names
            // starting with "S" come after the rest; ties sort by numeric code. For example,
            // Rb(9), Ra(4), Ax(2), Sy(1) order as Ra, Rb, Ax, Sy.
            var result = _workflowWCFService.WorkflowCardTypeGetAll().Where(c => c.IsPermission && c.CardTypeCode <= 101)
                .OrderByDescending(c => c.CardTypeCodeEnum.ToString().StartsWith("R"))
                .ThenBy(c => c.CardTypeCodeEnum.ToString().StartsWith("S"))
                .ThenBy(c => c.CardTypeCode)
                .ToList();
            return PartialView(result);
        }

        /// <summary>
        /// Any int is cast to RoleEnumeration, and a value outside the listed cases, including
        /// undefined numbers, falls to the Unknown resource. Because it is public on a controller,
        /// MVC can also reach it as an action that returns the text.
        /// </summary>
        public string GetRoleTitle(int roleId)
        {
            var roleEnumeration = (RoleEnumeration)roleId;
            switch (roleEnumeration)
            {
                case RoleEnumeration.SystemManager:
                    return Dalnoro.Web.Properties.Resources.SystemManager;
                case RoleEnumeration.Administrator:
                    return Dalnoro.Web.Properties.Resources.Administrator;
                case RoleEnumeration.SpecialKartabl:
                    return Dalnoro.Web.Properties.Resources.SpecialKartabl;
                case RoleEnumeration.Conferment:
                    return Dalnoro.Web.Properties.Resources.Conferment;
                case RoleEnumeration.Inspector:
                    return Dalnoro.Web.Properties.Resources.Inspector;
                case RoleEnumeration.ResponsibleForPrintingOfRulings:
                    return Dalnoro.Web.Properties.Resources.ResponsibleForPrintingOfRulings;
                case RoleEnumeration.OfficeWorker:
                    return Dalnoro.Web.Properties.Resources.OfficeWorker;
                case RoleEnumeration.Substitute:
                    return Dalnoro.Web.Properties.Resources.Substitute;
                case RoleEnumeration.ParallelKartabl:
                    return Dalnoro.Web.Properties.Resources.ParallelKartabl;
                case RoleEnumeration.ParallelSectionKartabl:
                    return Dalnoro.Web.Properties.Resources.ParallelSectionKartabl;
                case RoleEnumeration.Superseded:
                    return Dalnoro.Web.Properties.Resources.Superseded;
                default:
                    return Dalnoro.Web.Properties.Resources.Unknown;
            }
        }

    }
}
