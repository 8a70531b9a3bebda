/*
 * An ASP.NET MVC controller for maintaining the section hierarchy, delegating all data work to
 * injected section, shift, employee, workflow and param-file services. The GET Index fills a
 * SectionManagementModel through LoadSectionManagement. The POST Index chooses its work from a
 * command string ("submit" saves a section, "merge" joins two sections) and gathers validation
 * failures in ModelState. On success it returns JSON holding a message and tree HTML re-rendered
 * by GetTreeViewHtml; otherwise it returns the collected errors. The remaining AJAX actions are
 * thin lookups or saves that return service results as JSON.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class SectionController : BaseController
    {
        private readonly AutoMapper.IMapper _mapper;
        private readonly EmployeeService _employeeService;
        private readonly SectionService _sectionService;
        private readonly RaddehService _raddehService;
        private readonly ShiftService _shiftService;
        private readonly WorkflowWCFService _workflowWCFService;
        private readonly ParamFileService _paramFileService;
        /// <summary>
        /// Keeps each injected service in a readonly field; raddehService defaults to null when the
        /// container does not supply it.
        /// </summary>
        public SectionController(ShiftService shiftService, SectionService sectionService, EmployeeService employeeService, ParamFileService paramFileService, WorkflowWCFService workflowWCFService, AutoMapper.IMapper mapper, RaddehService raddehService = null)
        {
            _shiftService = shiftService;
            _sectionService = sectionService;
            _employeeService = employeeService;
            _mapper = mapper;
            _raddehService = raddehService;
            _paramFileService = paramFileService;
            _workflowWCFService = workflowWCFService;
        }

        /// <summary>
        /// Walks the tree depth-first and sets ParentSection to null on every node, so each node
        /// refers only down to its Childrens. For example, a root with two children that each have
        /// one child ends with all five nodes parentless. Null or empty lists stop the recursion.
        /// </summary>
        private static void FixSectionModelChildreens(IReadOnlyCollection<SectionModel> list)
        {
            if (list == null || list.Count <= 0) return;
            foreach (var item in list)
            {
                item.ParentSection = null;
                FixSectionModelChildreens(item.Childrens);
            }
        }
        /// <summary>
        /// Loads the full hierarchy, strips parent links, then renders TreeViewPartial to a string.
        /// setManager goes to ViewBag.ShowSelectSubTreesCheckbox and setConferment to
        /// ViewBag.IsEditor, and both are set before the render.
        /// </summary>
        private async Task<string> GetTreeViewHtml(bool setManager, bool setConferment)
        {
            var sections = await _sectionService.GetAllHierarchicalSectionsAsync(containsHourlyContract: true, onlyHourlyContract: false, SectionNo: -1);

            ViewBag.ShowSelectSubTreesCheckbox = setManager;
            FixSectionModelChildreens(sections);

            ViewBag.IsEditor = setConferment;
            var sectionHtmlTreeHtml = RenderRazorViewToString("~/Views/Section/TreeViewPartial.cshtml", sections);

            return sectionHtmlTreeHtml;
        }
        /// <summary>
        /// Fills the sections and shift summaries that the management page needs, and also the
        /// Radeh list. The sections are parent-stripped right after loading, in the same way as in
        /// GetTreeViewHtml.
        /// </summary>
        private async Task LoadSectionManagement(SectionManagementModel model)
        {
            model.Sections = await _sectionService.GetAllHierarchicalSectionsAsync(containsHourlyContract: true, onlyHourlyContract: false, SectionNo: -1);
            model.Shifts = await _shiftService.GetAllShiftsSummaryInformationsAsync();
            FixSectionModelChildreens(model.Sections);

            // A blank new-section form carrying the next free section number is built only when
            // ViewBag.IsPostBack is false. Otherwise model.Section is left as it is.
            if (!ViewBag.IsPostBack)
            {
                model.Section = new SectionModel() { IsNewForm = true, Sec_No = await _sectionService.SectionGetNextIdAsync() };
            }
            model.Radeh = await _raddehService.RadehGetList(null);
        }
        [AuthorizeUser(Permissions = new int[] { 1613 })]
        public async Task<ActionResult> Index()
        {
            var _sectionModel = new SectionManagementModel();
            await LoadSectionManagement(_sectionModel);
            return View(_sectionModel);
        }
        [HttpPost, AjaxOnly, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new int[] { 1613 }, NeedAjaxWrittenPermission = true)]
        public async Task<ActionResult> Index(SectionManagementModel model, string command)
        {
            DtoSection _dtoSection = new DtoSection();
            if (string.Equals(command, "submit"))
            {
                var isNewForm = model.Section.IsNewForm;
                if (isNewForm)
                {
                    // The duplicate-number check applies only to new sections. An edit keeps its
                    // existing Sec_No.
                    var idExists = await _sectionService.SectionCheckIdExistentAsync(model.Section.Sec_No);
                    if (idExists) ModelState.AddModelError("", string.Format(Resources.DuplicateErrorMessage, Resources.SectionCode));
                }
                // Both branches produce a DtoSection from model.Section: a new form maps to a
                // fresh instance, and an edit maps onto the empty one created above.
                if (model.Section.IsNewForm) _dtoSection = _mapper.Map<SectionModel, DtoSection>(model.Section);
                else _dtoSection = _mapper.Map(model.Section, _dtoSection);
                // Validation is checked only after mapping, so binding errors and a
                // duplicate-number error are both returned here together.
                if (ModelState.IsValid == false) return Json(GetModelStateErrors(ModelState));
                // Non-positive numbers become null before saving. For example, ManagerEmp_No 0 or
                // TFather -1 are saved as null.
                if (_dtoSection.ManagerEmp_No <= 0) _dtoSection.ManagerEmp_No = null;
                if (_dtoSection.TFather <= 0) _dtoSection.TFather = null;
                try
                {
                    // The second argument is true for an edit and false for a new section.
                    await _sectionService.SectionSaveAsync(_dtoSection, !model.Section.IsNewForm);
                    var successMessage = string.Format(Resources.SuccessSaveMessage, model.Section.Title);
                    var renderPartialTreeReport = await GetTreeViewHtml(setManager: true, setConferment: true);
                    return Json(new
                    {
                        IsRefresh = false,
                        Message = successMessage,
                        Section = renderPartialTreeReport
                    });

                }
                catch (Exception exp)
                {
                    // The exception text goes into ModelState or TempData, and control then falls
                    // through to the error response at the end of the action.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);

                }

            }

            else if (string.Equals(command, "merge"))
            {
                if (!model.SectionMerging.SourceSectionNo.HasValue || model.SectionMerging.SourceSectionNo <= 0)
                    ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.SourceSection));
                if (!model.SectionMerging.DestinationSectionNo.HasValue || model.SectionMerging.DestinationSectionNo <= 0)
                    ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.DestinationSection));

                // Nullable equality also holds when both values are null. In that case this error
                // is added on top of the two required-field errors; 5 and 5 likewise fail here.
                if (model.SectionMerging.SourceSectionNo == model.SectionMerging.DestinationSectionNo) ModelState.AddModelError("", Resources.SourceAndDestinationNotBeEqual);

                // The HasValue tests repeat the earlier checks so that the .Value reads below
                // cannot throw.
                if (ModelState.IsValid == false || !model.SectionMerging.DestinationSectionNo.HasValue || !model.SectionMerging.SourceSectionNo.HasValue)
                {
                    return Json(GetModelStateErrors(ModelState));
                }
                try
                {
                    await _sectionService.SectionMergeAsync(model.SectionMerging.SourceSectionNo.Value, model.SectionMerging.DestinationSectionNo.Value);
                    var successMessage = Resources.SuccessOperationMessage;
                    var renderPartialTreeReport = await GetTreeViewHtml(setManager: true, setConferment: true);
                    return Json(new
                    {
                        IsRefresh = false,
                        Message = successMessage,
                        Section = renderPartialTreeReport
                    });

                }
                catch (Exception exp)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);

                }
            }
            // Reached for an unrecognised command, or after either try block caught an exception.
            return Json(GetModelStateErrors(ModelState));
        }
        #region ActionMethods
        [HttpPost, AjaxOnly, AuthorizeUser(Permissions = new int[] { 1613 })]
        public async Task<ActionResult> SectionGetNextId()
        {
            return Json(await _sectionService.SectionGetNextIdAsync());
        }
        [HttpPost, AjaxOnly]
        public async Task<ActionResult> SectionCheckIdExist(int sectionId)
        {
            return Json(await _sectionService.SectionCheckIdExistentAsync(sectionId));
        }

        /// <summary>
        /// PARTIAL VIEW OF SEARCH IN SECTIONS
        /// </summary>
        [ChildActionOnly]
        public ActionResult SearchSections(bool containsHourlyContract = default, bool onlyHourlyContract = default, bool allEmployees = default)
        {
            // This is a child action, rendered from inside another view, and it uses the
            // synchronous hierarchy query with the caller's three filter flags.
            var sections = _sectionService.GetAllHierarchicalSections(containsHourlyContract, onlyHourlyContract, allEmployees);
            return View("~/Views/Section/SearchSectionsModal.cshtml", sections);
        }

        [ChildActionOnly]
        public ActionResult SearchSelectableSections(bool containsHourlyContract = default, bool onlyHourlyContract = default, bool allEmployees = default)
        {
            // Same query as SearchSections, rendered with the selectable-sections modal instead.
            var sections = _sectionService.GetAllHierarchicalSections(containsHourlyContract, onlyHourlyContract, allEmployees);
            return View("~/Views/Section/SelectableSectionsModal.cshtml", sections);
        }
        [HttpPost, AjaxOnly]
        public async Task<ActionResult> GetSectionBySecNo(int id)
        {
            // Asks the hierarchy query for the requested section only. An empty result is answered
            // with a "nothing found" ModelError as JSON.
            var dtoSectionModelList = await _sectionService.GetAllHierarchicalSectionsAsync(containsHourlyContract: true, onlyHourlyContract: false, SectionNo: id);
            if (dtoSectionModelList.FirstOrDefault() == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            if (dtoSectionModelList[0].ManagerEmp_No.HasValue)
                ViewBag.CheckManager = true;

            var sectionModel = dtoSectionModelList[0];
            sectionModel.IsNewForm = false;
            // A one-element list holding the section number, passed below to the shift summary
            // lookup.
            var dtoAllEmployeeList = new List<int>() { id };
            var section = await _sectionService.GetSectionByIdAsync(id);
            var sectionInfo = section;
            sectionModel.ParentSectionTitle = sectionInfo.ParentSection?.Title;
            // The nullable flags are compared with true, so null becomes false. WF_SetNiabati and
            // ShiftAccess are copied unchanged.
            sectionModel.WF_SetManager = sectionInfo.WF_SetManager == true;
            sectionModel.WF_SetConferment = sectionInfo.WF_SetConferment == true;
            sectionModel.WF_SetNiabati = sectionInfo.WF_SetNiabati;
            sectionModel.ShiftAccess = sectionInfo.ShiftAccess;
            sectionModel.PrintAccess = sectionInfo.PrintAccess == true;
            var lstShiftSummary = await _shiftService.ShiftSummaryInformationGetListForSectionAsync(dtoAllEmployeeList);
            // ShiftCodes becomes the Shift_No of each shift summary linked to the section.
            sectionModel.ShiftCodes = lstShiftSummary.Select(p => p.Shift_No).ToList();
            return Json(sectionModel);
        }

        [HttpPost, AjaxOnly]
        public ActionResult GetManagerNotExecuteRequestCount(int sec_No)
        {
            // Synchronous workflow-service call; its count is returned as JSON unchanged.
            var requestCount = _workflowWCFService.GetManagerNotExecuteRequestCount(sec_No);
            return Json(requestCount);
        }

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetUpdatedTreeViewHtml()
        {
            var successMessage = await GetTreeViewHtml(setManager: true, setConferment: true);
            return Json(successMessage);
        }
        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetSectionEmployees(int sec_No)
        {
            var lstEmployee = new List<DtoEmployeeSummaryInformation>();
            // Starts from empty grid criteria with default paging, then narrows it to employees
            // whose Sec_No equals the argument.
            var predicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>("", "", default(int), default(int), new List<string>());

            predicateBuilder.Criteria = predicateBuilder.Criteria.And(q => q.Sec_No, OperatorEnum.Equal, sec_No);
            // Sorts by Emp_No only when the helper has not already set a sort.
            predicateBuilder.SortCondition ??= SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Emp_No);
            lstEmployee = _employeeService.EmployeeGetListSummaryInformation(predicateBuilder);
            return Json(lstEmployee);

        }
        #region Substitute


        [HttpPost, AjaxOnly]
        public async Task<JsonResult> DeleteSectionSubstitute(int id)
        {
            // The workflow service's delete result is serialised as the response.
            return Json(_workflowWCFService.DeleteSubstitute(id));
        }

        /// <summary>
        /// A plain pair of a success flag and a message.
        /// </summary>
        public class ResultSubstitute
        {
            public bool Status { get; set; }
            public string Message { get; set; }
        }
        #endregion Substitute

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> SaveSectionShiftAccess(List<int> sec_NoList, List<short> shiftCode)
        {
            try
            {
                // On success the action returns null, which MVC sends as an empty response. A
                // failure instead returns the exception's model error as JSON.
                await _sectionService.SectionSaveShifts(sec_NoList, shiftCode);
                return null;
            }
            catch (Exception exp)
            {
                var model = WebExceptionHelper.GetModelErrorOfExceptionForJson(exp);
                return Json(model);
            }
        }

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetValidEmployeesForLicens(int ManagerEmp_No)
        {
            // Asks for employees holding role id 62, leaving out the manager passed in.
            WorkflowEmployeeRoleFilter workflowEmployeeRoleFilter = new()
            {
                ExcludedEmployeeNumbers = new() { ManagerEmp_No },
                RoleIds = new List<int>() { 62 }
            };
            List<DtoWFEmployeeRole> col =
                    _workflowWCFService.GetWithManagerNameEmployeeRole(workflowEmployeeRoleFilter);
            return Json(col);
        }
        [HttpPost, AjaxOnly]
        public async Task<JsonResult> DeleteConferment(int id)
        {
            // Like DeleteSectionSubstitute, returns the service's delete result as JSON.
            return Json(_workflowWCFService.DeleteConferment(id));
        }

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> SaveCardTypesForSection(List<DtoWorkflowCardType> model)
        {
            try
            {
                // Each card type is updated in turn and each result is discarded. Any exception
                // makes the response false, and items updated before the failing one are not
                // undone here.
                foreach (var item in model)
                {
                    var result = _workflowWCFService.UpdateWorkflowCardType(item);
                }
                return Json(true);
            }
            catch (Exception exp)
            {
                return Json(false);
            }
        }

        #endregion ActionMethods
    }

}
