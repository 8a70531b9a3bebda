/*
 * Two MVC controllers, both behind the AuthorizeUser filter, serve a selectable search modal and
 * its paged grid data: one for workflow actions and one for EzReasons. Each modal action renders
 * its Razor view with a grid model from SetMdsKnockoutGridViewModel for page 0 and empty criteria.
 * Later requests post page, search and sort strings to the matching grid-data action, which builds
 * the same kind of model and returns it as JSON.
 */
using Support;
using AutoMapper;
using MD.PersianDateTime;
using System.Web.Mvc;
using System.Web.UI;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// CONTROLLER
    /// </summary>
    [Dalnoro.Web.Filters.AuthorizeUser]
    public partial class WorkflowActionController : BaseController
    {
        #region Fields

        private readonly Dalnoro.Web.Assets.ClientsServices.WorkflowActionService _ezReasonService;
        private readonly Dalnoro.Web.Assets.ClientsServices.UserProfileService _userProfileService;

        #endregion


        #region Constructor

        /// <summary>
        /// The services arrive through the constructor and are kept in readonly fields for the
        /// controller's lifetime.
        /// </summary>
        public WorkflowActionController(Dalnoro.Web.Assets.ClientsServices.WorkflowActionService ezReasonService,
            Dalnoro.Web.Assets.ClientsServices.UserProfileService userProfileService)
        {
            _ezReasonService = ezReasonService;
            _userProfileService = userProfileService;
        }

        #endregion


        #region View Actions

        public ActionResult SelectableAction()
        {
            // The first render asks for page 0 with empty search and sort strings, without the
            // page adjustment the grid-data action applies.
            var vm = SetMdsKnockoutGridViewModel(0, "", "");
            return View("~/Views/WorkflowAction/SelectableSearchActionsModal.cshtml", vm);
        }

        #endregion

        #region Ajax GridViewData

        [HttpPost]
        public JsonResult SelectableActionGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Any page of zero or below is sent as 1, so a post with page 0 or -3 gets the first
            // page, while page 4 passes through unchanged.
            var vm = SetMdsKnockoutGridViewModel(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(vm);
        }

        #endregion
    }

    /// <summary>
    /// CONTROLLER
    /// </summary>
    [Dalnoro.Web.Filters.AuthorizeUser]
    public partial class EzReasonsController : BaseController
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly Dalnoro.Web.Assets.ClientsServices.EzReasonService _ezReasonService;
        private readonly Dalnoro.Web.Assets.ClientsServices.UserProfileService _userProfileService;

        #endregion


        #region Constructor

        public EzReasonsController(Dalnoro.Web.Assets.ClientsServices.EzReasonService ezReasonService, IMapper mapper
            , Dalnoro.Web.Assets.ClientsServices.UserProfileService userProfileService)
        {
            _ezReasonService = ezReasonService;
            _mapper = mapper;
            _userProfileService = userProfileService;
        }

        #endregion


        #region View Actions

        public ActionResult SelectableEzReasons()
        {
            var vm = SetMdsKnockoutGridViewModel(0, "", "");
            return View("~/Views/EzReasons/SelectableSearchEzReasonsModal.cshtml", vm);
        }

        #endregion

        #region Ajax GridViewData

        [HttpPost]
        public JsonResult SelectableEzReasonsGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // This uses the same page rule as the workflow action grid: a non-positive page, such
            // as 0 or -1, is requested as page 1.
            var vm = SetMdsKnockoutGridViewModel(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(vm);
        }

        #endregion

    }
}
